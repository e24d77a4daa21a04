// Small replacement for the effects library's base class: an effect keeps its speed rate, and the effect
// manager's runtime speed change reaches every effect on the target object.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    public float effectSpeed = 1f;

    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
    {
        effectSpeed = fSpeedRate;
    }

    public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
    {
        foreach (Component part in target.components)
            (part as NcEffectBehaviour)?.OnUpdateEffectSpeed(fSpeedRate, true);
    }
}
