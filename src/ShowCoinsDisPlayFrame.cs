using UnityEngine;

public class ShowCoinsDisPlayFrame : MonoBehaviour {
    /// <summary>
    /// Holds the most recently started instance and stays null until one starts.
    /// </summary>
    public static ShowCoinsDisPlayFrame SharedInstance = null;

    public UILabel CurrentCoinsLabel;
	// Use this for initialization
	void Start () {
        SharedInstance = this;
        refreshCoinsDisPlayFrame();
	}

    public void refreshCoinsDisPlayFrame(){
        print("refreshCoinsDisPlayFrame");
        // Shows the saved amount, so the label changes only when this method is called again.
        CurrentCoinsLabel.text = string.Empty + Gameinfo.m_gameinfo.LoadMoney();
    }
	// Update is called once per frame
	void Update () {
	}
}
