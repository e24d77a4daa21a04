/*
 * Checks the timed power-ups and the JoyEvent bookkeeping around them. Each flag is set by hand
 * and frames are run, checking that the visible object and the remaining time follow the 10 second
 * durations. A remaining time of 4.9 to 5.1 seconds after 150 frames shows that each test frame
 * counts about 1/30 second. Other tests check Reset, coin pickup on the HUD, and tracking of the
 * player's transform.
 */
using UnityEngine;
using Xunit;

public class PowerUpTests : SceneTest
{
    [Fact]
    public void FogLightShowsUntilItsDurationIsReached()
    {
        JoyEvent.UseFogLight = true;
        Frames(150);
        Assert.True(Scene.Fog.activeSelf);

        // 305 frames in all is just past 10 seconds, which leaves a margin for float error at the
        // cut-off.
        Frames(155);
        Assert.False(Scene.Fog.activeSelf);
        Assert.False(JoyEvent.UseFogLight);
    }

    [Fact]
    public void ShieldShowsThenHidesAsItsTimeRunsDown()
    {
        JoyEvent.UseSheild = true;
        Frames(150);
        Assert.True(Scene.Shield.activeSelf);
        Assert.InRange(JoyEvent.m_joyevent.Get_ShieldTime(10f), 4.9f, 5.1f);

        Frames(155);
        Assert.False(Scene.Shield.activeSelf);
        Assert.False(JoyEvent.UseSheild);
        // Once the shield has ended, its remaining time is back at the full duration.
        Assert.Equal(10f, JoyEvent.m_joyevent.Get_ShieldTime(10f));

        JoyEvent.UseSheild = true;
        Frames(30);
        // Resetting mid-run, after 30 frames, must clear the flag and refill the time at once.
        JoyEvent.m_joyevent.resetSheild();
        Assert.False(JoyEvent.UseSheild);
        Assert.Equal(10f, JoyEvent.m_joyevent.Get_ShieldTime(10f));
    }

    [Fact]
    public void MagnetRunsDownThenEndsAndHidesTheIcon()
    {
        JoyEvent.isadd = true;
        Frames(150);
        Assert.True(Scene.Magnet.activeSelf);
        Assert.InRange(JoyEvent.m_joyevent.GetMagnet_time(10f), 4.9f, 5.1f);

        Frames(155);
        Assert.False(Scene.Magnet.activeSelf);
        Assert.False(JoyEvent.isadd);
        Assert.Equal(10f, JoyEvent.m_joyevent.GetMagnet_time(10f));
    }

    [Fact]
    public void ResetTurnsEveryPowerUpOff()
    {
        // 30 frames later all three power-ups are running when Reset is called.
        JoyEvent.UseFogLight = JoyEvent.UseSheild = JoyEvent.isadd = true;
        Frames(30);

        JoyEvent.m_joyevent.Reset();

        Assert.False(JoyEvent.UseFogLight || JoyEvent.UseSheild || JoyEvent.isadd);
        Assert.False(Scene.Shield.activeSelf);
        Assert.Equal(10f, JoyEvent.m_joyevent.Get_ShieldTime(10f));
        Assert.Equal(10f, JoyEvent.m_joyevent.GetMagnet_time(10f));
    }

    [Fact]
    public void PickedUpCoinsCountOnTheHud()
    {
        JoyEvent.m_joyevent.Recordgold();
        JoyEvent.m_joyevent.Recordgold();

        // Two pickups give "2", because the HUD count starts from 0 on a freshly loaded scene.
        Assert.Equal("2", Scene.Hud.text);
    }

    [Fact]
    public void TracksThePlayerUntilGameOver()
    {
        Transform player = JoyEvent.m_joyevent.Setmytransform();
        Assert.Same(GameObject.Find("PlayerCar").transform, player);

        JoyEvent.m_joyevent.Clearmytransform();
        // Reads the private static field mytransform by name, so renaming that field breaks this
        // test.
        Assert.Null(typeof(JoyEvent).GetField("mytransform", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null));
    }
}
