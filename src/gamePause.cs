/*
 * Restart first turns the power-ups off with JoyEvent.Reset and then clears the road with
 * DestroyAnything, through the JoyEvent instance that woke last.
 */
using UnityEngine;

public class gamePause : MonoBehaviour
{
    public static gamePause m_gamepause = null;

    void Awake()
    {
        m_gamepause = this;
    }

    //重新开始:道具复位,清空路面
    public void Button_Restart()
    {
        JoyEvent.m_joyevent.Reset();
        JoyEvent.m_joyevent.DestroyAnything();
    }
}
