/*
 * Builds the game's scene in code. Load hands Build to Engine.LoadScene, which holds back Awake
 * while the objects are created and wired, so every script wakes only after the fields set here
 * are filled in. The static fields keep the labels, sprites and objects that the host's screen
 * line and the tests read. Objects made with Hidden start inactive, so their components do not
 * wake until something activates them.
 */
using UnityEngine;

/// <summary>
/// The game's scene as the Inspector would wire it, and what the host reads off it for the screen.
/// </summary>
public static class Scene
{
    public static UILabel Coins, Gold, Hud, Label;
    public static UISprite Background, Button;
    public static DisPlayFrame Dialog;
    public static UIManeger Manager;
    public static GameObject Fog, Magnet, Shield;
    public static Material Singer;
    public static EffectScriptSample Link;

    public static void Load()
    {
        Engine.LoadScene(Build);
    }

    static void Build()
    {
        // The ADManager stub sends its pay replies to the object named "Global", so this name must
        // stay as it is.
        new GameObject("Global").AddComponent<Global>();

        var car = new GameObject("PlayerCar") { tag = "Player" };
        Shield = Hidden("Sheild");
        car.AddComponent<CarControl>()._sheild = Shield;
        // The purchase tests count exactly these two Car-tagged objects, and the thunder purchase
        // is expected to remove them.
        new GameObject("Car") { tag = "Car" };
        new GameObject("Car") { tag = "Car" };

        var game = new GameObject("Game");
        game.AddComponent<Gameinfo>();
        game.AddComponent<gamePause>();
        var ui = game.AddComponent<UIEvent>();
        ui._TargetCar = car;
        ui.GoldLabel = Gold = new GameObject("GoldLabel").AddComponent<UILabel>();

        var hud = new GameObject("UIHUD").AddComponent<UIHUD>();
        hud.CoinsLabel = Hud = new GameObject("HUDCoins").AddComponent<UILabel>();
        hud.FogLight = Fog = Hidden("FogLight");
        hud.MagNet = Magnet = Hidden("MagNet");

        var joy = new GameObject("JoyEvent").AddComponent<JoyEvent>();
        for (int i = 0; i < joy.goldsarr.Length; i++)
            joy.goldsarr[i] = Engine.Asset("gold" + i, "goldroot").transform;
        joy._Magnet = Engine.Asset("magnet", "citie").transform;

        // The dialog is built inactive; the tests expect UIManeger to activate it through the
        // DisPlayFrame reference given below.
        Dialog = Hidden("DisPlayFrame").AddComponent<DisPlayFrame>();
        // The background sprite and the label sit on the dialog's own object, so they are hidden
        // and shown together with it.
        Dialog.DisPlayFrameBackground = Background = Dialog.gameObject.AddComponent<UISprite>();
        Dialog.DisPlayFrameBackgroundLabel = Label = Dialog.gameObject.AddComponent<UILabel>();
        var button = new GameObject("GetButton");
        button.AddComponent<UIButton>();
        Dialog.CloseCoinsDisPlayFrameBackground1 = Button = button.AddComponent<UISprite>();
        var display = Hidden("ShowCoinsDisPlayFrame").AddComponent<ShowCoinsDisPlayFrame>();
        display.CurrentCoinsLabel = Coins = display.gameObject.AddComponent<UILabel>();
        Manager = new GameObject("UIManeger").AddComponent<UIManeger>();
        Manager.DisPlayFrame = Dialog;
        Manager.ShowCoinsDisPlayFrame = display;

        var singer = new GameObject("SpeedLine");
        // The screen line reads _alpha and _randomValue from this material.
        Singer = singer.AddComponent<Renderer>().material;
        singer.AddComponent<speedlinectrl>().m_type = speedlinectrl.mytype.singer;
        new GameObject("SpeedLineGlobal").AddComponent<speedlinectrl>().m_type = speedlinectrl.mytype.global;

        Link = new GameObject("EffectLink").AddComponent<EffectScriptSample>();
        // The tests expect a runtime speed change on the object named "Effect" to reach Link.
        NcDetachObject.Create(new GameObject("Effect"), Link.gameObject);
        new GameObject("DontActive").AddComponent<NcDontActive>();
    }

    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
