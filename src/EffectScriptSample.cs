using UnityEngine;

/// <summary>
/// Every Unity message handler here is empty, so attaching this component adds no behaviour.
/// </summary>
[AddComponentMenu("NGUI/Examples/EffectSampleS.cs")]
public class EffectScriptSample : NcEffectBehaviour
{
    /// <summary>
    /// Called when an object starts.
    /// </summary>

    void Awake()
    {
    }

    /// <summary>
    /// Called before the first frame.
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Called every frame.
    /// </summary>

    void Update()
    {
    }

    void FixedUpdate()
    {
    }

    /// <summary>
    /// アップデート直後に呼ばれる.
    /// </summary>
    public void LateUpdate()
    {
    }

    /// <summary>
    /// Draws gizmos in the editor.
    /// </summary>

    void OnDrawGizmos()
    {
    }
}
