/*
 * Runs the power-up timers each frame. Update passes each duration and its JoyEvent flag to
 * JoyEvent's timing methods. For the magnet, it keeps the icon shown while the flag is set, and
 * once the remaining time reaches zero or less it resets the magnet and hides the icon.
 * refreshCoins keeps its own count of picked-up coins, separate from the saved money.
 */
using UnityEngine;

public class UIHUD : MonoBehaviour
{
    public static UIHUD _UIHUD = null;
    public UILabel CoinsLabel;
    public GameObject FogLight;
    public GameObject MagNet;
    /// <summary>
    /// 10 seconds; at the host's 30 frames a second that is 300 frames.
    /// </summary>
    public float FogLightDuration = 10f;
    public float SheildDuration = 10f;
    public float MagnetDuration = 10f;
    int coins;

    void Awake()
    {
        _UIHUD = this;
    }

    //每帧驱动道具计时
    void Update()
    {
        JoyEvent.m_joyevent.FogLightEvent(FogLightDuration, JoyEvent.UseFogLight);
        JoyEvent.m_joyevent.SheildEvent(SheildDuration, JoyEvent.UseSheild);
        JoyEvent.m_joyevent.GetMagnet(MagnetDuration, JoyEvent.isadd);
        if (JoyEvent.isadd)
        {
            MagNet.SetActive(true);
            // This check runs after GetMagnet in the same Update, so it sees this frame's
            // remaining time.
            if (JoyEvent.m_joyevent.GetMagnet_time(MagnetDuration) <= 0)
            {
                JoyEvent.m_joyevent.resetMagnet();
                hideMagNet();
            }
        }
    }

    public void refreshCoins(int n)
    {
        // The count starts at 0 on each new component, so a scene reload starts it again from
        // zero.
        coins += n;
        CoinsLabel.text = string.Empty + coins;
    }

    public void showFog()
    {
        FogLight.SetActive(true);
    }

    public void clearFog()
    {
        FogLight.SetActive(false);
    }

    public void hideMagNet()
    {
        MagNet.SetActive(false);
    }
}
