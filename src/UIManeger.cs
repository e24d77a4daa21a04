using UnityEngine;
using AnimationOrTween;

public class UIManeger : MonoBehaviour
{
    /// <summary>
    /// Both panels are optional, and either may be left empty in the Inspector.
    /// </summary>
    public DisPlayFrame DisPlayFrame;

    public ShowCoinsDisPlayFrame ShowCoinsDisPlayFrame;

    // Use this for initialization
	void Start () {
        // Unity's bool conversion skips unassigned or destroyed references.
        if (DisPlayFrame)
            NGUITools.SetActive(DisPlayFrame.gameObject, true);

        if (ShowCoinsDisPlayFrame)
            NGUITools.SetActive(ShowCoinsDisPlayFrame.gameObject, true);

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
