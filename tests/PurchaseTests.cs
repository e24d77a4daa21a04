/*
 * Checks purchases through Global and the ADManager stub, which answers every request by sending a
 * success or failure message back to the object named Global. Unpaid purchases must leave the
 * money, the cars and the power-up flags unchanged. Paid codes 0 to 5 map in order to coins,
 * thunder, fog light, shield, magnet and resurrecting. A failed resurrection is expected to
 * restart the run, and Global is expected to survive scene loads until it is destroyed.
 */
using com.Motorcycle.selledor;
using UnityEngine;
using Xunit;

public class PurchaseTests : SceneTest
{
    [Fact]
    public void UnpaidPurchasesGrantNothing()
    {
        // These flags are static and outlive scene loads, so they are cleared first to start from
        // a known state.
        JoyEvent.UseFogLight = JoyEvent.UseSheild = JoyEvent.isadd = false;
        int money = Money;

        Global.Instance.GetTenKCoins();
        Global.Instance.GetThunder();
        Global.Instance.GetFogLight();
        Global.Instance.GetShield();
        Global.Instance.GetMagnet();

        Assert.Equal(money, Money);
        Assert.Equal(2, Count("Car"));
        Assert.False(JoyEvent.UseFogLight || JoyEvent.UseSheild || JoyEvent.isadd);
    }

    [Fact]
    public void PaidPurchasesGrantWhatWasBought()
    {
        JoyEvent.UseFogLight = JoyEvent.UseSheild = JoyEvent.isadd = false;
        ADManager.answersPaid = true;
        int money = Money;

        // 9 is outside the stub's six products, so the stub sends a plain failure and nothing is
        // granted.
        Global.Instance.GetProps(9);
        Assert.Equal(money, Money);
        Assert.Equal(2, Count("Car"));
        Assert.False(JoyEvent.UseFogLight || JoyEvent.UseSheild || JoyEvent.isadd);

        // Code 0 gives 1000 coins, and both the gold label and the coin display show the new
        // total.
        Global.Instance.GetProps(0);
        Assert.Equal(money + 1000, Money);
        Assert.Equal((money + 1000).ToString(), Scene.Gold.text);
        Assert.Equal((money + 1000).ToString(), Scene.Coins.text);

        // Code 1 (thunder) removes both Car-tagged objects that Scene builds.
        Global.Instance.GetProps(1);
        Assert.Equal(0, Count("Car"));

        Global.Instance.GetProps(2);
        Global.Instance.GetProps(3);
        Global.Instance.GetProps(4);
        Assert.True(JoyEvent.UseFogLight && JoyEvent.UseSheild && JoyEvent.isadd);

        // Code 5 (resurrecting) leaves the money where code 0 put it.
        Global.Instance.GetProps(5);
        Assert.Equal(money + 1000, Money);
    }

    [Fact]
    public void FailedResurrectionRestartsTheRun()
    {
        JoyEvent.UseFogLight = JoyEvent.UseSheild = JoyEvent.isadd = true;
        // Spawns gold and magnet clones so there is something on the road to clear.
        JoyEvent.m_joyevent.InstantiateGoldAndManget(1);
        // One frame lets UIHUD's Update apply the flags, so the shield is already shown.
        Frames(1);
        Assert.True(Scene.Shield.activeSelf);

        Global.Instance.GetResurrecting();

        Assert.False(JoyEvent.UseFogLight || JoyEvent.UseSheild || JoyEvent.isadd);
        Assert.False(Scene.Shield.activeSelf || Scene.Magnet.activeSelf || Scene.Fog.activeSelf);
        // The restart must leave no gold clones, magnet clones or cars in the scene.
        Assert.Equal(0, Count("goldroot") + Count("citie") + Count("Car"));
    }

    [Fact]
    public void OneGlobalAcrossScenes()
    {
        Global first = Global.Instance;

        Scene.Load();

        // A reload must keep the same Global instance instead of building a second one.
        Assert.Same(first, Global.Instance);
        Assert.True(first);
        Object.Destroy(first.gameObject);
        // The stub's Destroy removes the object at once, so Find already returns null here.
        Assert.False(GameObject.Find("Global"));

        Scene.Load();
        // With the old one gone, the next load builds a new Global.
        Assert.NotSame(first, Global.Instance);
    }
}
