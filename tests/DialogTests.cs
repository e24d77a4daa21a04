/*
 * Checks the coins dialog on the scene that Scene builds, using Money and Frames from the
 * SceneTest base. With paid answers, the get button adds 1000 coins and returns the dialog to its
 * get-coins look. Escape switches the dialog to exit mode, where closing it changes the button and
 * the get button quits without charging. Other tests check that the coin display changes only when
 * refreshed, and that UIManeger activates only the panels it still references.
 */
using com.Motorcycle.selledor;
using UnityEngine;
using Xunit;

public class DialogTests : SceneTest
{
    [Fact]
    public void GetButtonBuysCoinsAndResetsTheDialog()
    {
        // isExit is static, so an earlier test could leave the dialog in exit mode and turn the
        // get button into a quit.
        UIEvent.isExit = false;
        ADManager.answersPaid = true;
        int money = Money;

        Scene.Dialog.GetCoinsButton();

        Assert.Equal(money + 1000, Money);
        Assert.Equal((money + 1000).ToString(), Scene.Coins.text);
        Assert.False(Scene.Dialog.gameObject.activeSelf);
        Assert.Equal("DisPlayFrame", Scene.Background.spriteName);
        Assert.Equal("get", Scene.Button.spriteName);
        Assert.Equal("get", Scene.Button.GetComponent<UIButton>().normalSprite);
        Assert.Equal("Get Gold Coins?", Scene.Label.text);

        Scene.Dialog.ShowDisPlayFrame();
        Scene.Dialog.CloseCoinsDisPlayFrameBackground();
        Assert.False(Scene.Dialog.gameObject.activeSelf);
        // After the dialog closes outside exit mode, the button must not show the exit sprite.
        Assert.NotEqual("yes", Scene.Button.spriteName);
    }

    [Fact]
    public void BackKeyTurnsTheDialogIntoTheExitDialog()
    {
        UIEvent.isExit = false;
        Scene.Dialog.HideDisPlayFrame();
        // Escape is held for exactly one frame, as the host's "back" command does.
        Input.keyDown = KeyCode.Escape;
        Frames(1);
        Input.keyDown = KeyCode.None;
        Assert.True(UIEvent.isExit);
        Assert.True(Scene.Dialog.gameObject.activeSelf);

        Scene.Dialog.CloseCoinsDisPlayFrameBackground();
        Assert.Equal("yes", Scene.Button.spriteName);
        Assert.False(Scene.Dialog.gameObject.activeSelf);

        ADManager.answersPaid = true;
        int money = Money;
        Scene.Dialog.GetCoinsButton();
        // In exit mode the get button quits and buys nothing, so the money is unchanged.
        Assert.True(Application.quitRequested);
        Assert.Equal(money, Money);
    }

    [Fact]
    public void CoinDisplayShowsTheSavedCoinsWhenRefreshed()
    {
        Assert.Equal(Money.ToString(), Scene.Coins.text);

        Gameinfo.m_gameinfo.SaveMoney(7);
        // SaveMoney does not update the display: Money is now 7 higher, so the label still shows
        // the old total.
        Assert.Equal((Money - 7).ToString(), Scene.Coins.text);

        ShowCoinsDisPlayFrame.SharedInstance.refreshCoinsDisPlayFrame();
        Assert.Equal(Money.ToString(), Scene.Coins.text);
    }

    [Fact]
    public void UIManegerActivatesThePanelsItHolds()
    {
        // Both panels are built inactive, so being shown here means something activated them after
        // the build.
        Assert.True(Scene.Dialog.gameObject.activeSelf);
        Assert.True(Scene.Coins.gameObject.activeSelf);

        Scene.Load();
        // The reference is cleared after the load has run Awake but before the frame, so the
        // manager has no dialog to activate in that frame.
        Scene.Manager.DisPlayFrame = null;
        Frames(1);

        Assert.False(Scene.Dialog.gameObject.activeSelf);
        Assert.True(Scene.Coins.gameObject.activeSelf);
    }
}
