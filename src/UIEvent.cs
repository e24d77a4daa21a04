/*
 * Applies purchases and handles the back key. The fog, shield and magnet buys set JoyEvent's
 * static flags, which UIHUD reads every frame. Button_BuyItem2 destroys every Car-tagged object,
 * and resurrecting takes 1000 from the saved money and refreshes the gold label. On Escape, Update
 * puts the shared dialog into exit mode and shows it.
 */
using UnityEngine;

public class UIEvent : MonoBehaviour
{
    public static UIEvent m_UIevent = null;
    //金币框当退出框用时为真
    public static bool isExit;
    public GameObject _TargetCar;
    public UILabel GoldLabel;

    void Awake()
    {
        m_UIevent = this;
    }

    void Update()
    {
        //返回键弹出退出框
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The flag is set before the dialog is shown, so the dialog already sees exit mode
            // when it opens.
            isExit = true;
            DisPlayFrame.SharedInsance.ShowDisPlayFrame();
        }
    }

    public void refreshGoldLabel()
    {
        GoldLabel.text = string.Empty + Gameinfo.m_gameinfo.LoadMoney();
    }

    public void Button_BuyFogLight()
    {
        JoyEvent.UseFogLight = true;
    }

    public void Button_BuyShield()
    {
        JoyEvent.UseSheild = true;
    }

    public void Button_BuyMagnet()
    {
        JoyEvent.isadd = true;
    }

    //雷电:清除路上的车
    public void Button_BuyItem2()
    {
        refreshCurrentDestroyCar();
    }

    //复活:花掉刚加的1000金币
    public void Button_BuyResurrecting()
    {
        Gameinfo.m_gameinfo.SaveMoney(-1000);
        refreshGoldLabel();
    }

    public void refreshCurrentDestroyCar()
    {
        // The search returns an array, so destroying cars during the loop does not change what is
        // being iterated.
        foreach (GameObject car in GameObject.FindGameObjectsWithTag("Car"))
        {
            Destroy(car);
        }
    }
}
