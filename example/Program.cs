/*
 * Drives the scene from text: it loads the scene and runs one frame, then reads standard input a
 * line at a time, splits each line on spaces into a command word and its arguments, and dispatches
 * it to a scene script or to the frame loop. A screen summary line is printed after every input
 * line, even one that failed. A bad number or a missing argument prints the command list instead
 * of ending the program. The loop ends at the end of input or once Application.Quit has set
 * quitRequested.
 */
using System;
using System.Linq;
using UnityEngine;

// The host's part: loads the scene, runs a first frame, then one command a line from standard input.
const float frame = 1f / 30f;
const string commands = "commands: buy CODE, getcoins, close, show, hide, restart, play, over, segment N, pickup, clear, reset, frames N [up|touch], back, load, speed RATE";

Load();
string line;
// quitRequested is tested before reading, so a command that quits stops the loop without waiting
// for another line.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        // An empty line gives a null command, which falls to the default case and prints the
        // command list.
        Run(words.FirstOrDefault(), words.Skip(1).ToArray());
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
    {
        // Only these three exception types are caught; for example, "buy" with no argument throws
        // IndexOutOfRangeException on args[0]. Any other exception ends the program.
        Console.WriteLine(commands);
    }
    Console.WriteLine(Screen());
}
// "quit" is printed only when a script asked to quit, not at the end of input.
if (Application.quitRequested)
    Console.WriteLine("quit");

void Load()
{
    Scene.Load();
    // The frame after the load is what runs Start on the new scripts, so commands meet a started
    // scene.
    Engine.Frame(frame);
}

void Run(string command, string[] args)
{
    switch (command)
    {
        case "buy": Global.Instance.GetProps(int.Parse(args[0])); break;
        case "getcoins": Scene.Dialog.GetCoinsButton(); break;
        case "close": Scene.Dialog.CloseCoinsDisPlayFrameBackground(); break;
        case "show": Scene.Dialog.ShowDisPlayFrame(); break;
        case "hide": Scene.Dialog.HideDisPlayFrame(); break;
        case "restart": gamePause.m_gamepause.Button_Restart(); break;
        case "play": JoyEvent.m_joyevent.Setmytransform(); break;
        case "over": JoyEvent.m_joyevent.Clearmytransform(); break;
        case "segment": JoyEvent.m_joyevent.InstantiateGoldAndManget(int.Parse(args[0])); break;
        case "pickup": JoyEvent.m_joyevent.Recordgold(); break;
        case "clear": JoyEvent.m_joyevent.DestroyAnything(); break;
        case "reset": JoyEvent.m_joyevent.Reset(); break;
        case "frames":
            int count = int.Parse(args[0]);
            string held = args.ElementAtOrDefault(1);
            // A second argument other than "up" or "touch" is rejected through the same catch, so
            // it prints the command list.
            if (held != null && held != "up" && held != "touch")
                throw new FormatException();
            Input.vertical = held == "up" ? 1f : 0f;
            Input.touchCount = held == "touch" ? 1 : 0;
            // The held input stays set for all N frames and is cleared afterwards; the loop also
            // stops early if a script quits.
            for (int i = 0; i < count && !Application.quitRequested; i++)
                Engine.Frame(frame);
            Input.vertical = 0f;
            Input.touchCount = 0;
            break;
        case "back":
            // Escape is set for exactly one frame, so GetKeyDown reports it once.
            Input.keyDown = KeyCode.Escape;
            Engine.Frame(frame);
            Input.keyDown = KeyCode.None;
            break;
        case "load": Load(); break;
        case "speed": NcEffectBehaviour.AdjustSpeedRuntime(GameObject.Find("Effect"), float.Parse(args[0])); break;
        default: Console.WriteLine(commands); break;
    }
}

string Screen()
{
    // Every value is read through Scene's static references. The tag counts include only objects
    // in the scene, so prefabs made by Engine.Asset are never counted, only their clones.
    return $"screen: coins={Scene.Coins.text} gold={Scene.Gold.text} hud={Scene.Hud.text} frame={Shown(Scene.Dialog.gameObject)} label=\"{Scene.Label.text}\""
        + $" background={Scene.Background.spriteName} button={Scene.Button.spriteName}/{Scene.Button.GetComponent<UIButton>().normalSprite}"
        + $" fog={On(Scene.Fog)} magnet={On(Scene.Magnet)} shield={On(Scene.Shield)} alpha={Scene.Singer.GetFloat("_alpha")} random={Scene.Singer.GetFloat("_randomValue")}"
        + $" global={Shader.GetGlobalFloat("_GlobalAlpha")} golds={Count("goldroot")} magnets={Count("citie")} cars={Count("Car")} effect={Scene.Link.effectSpeed}";
}

static string Shown(GameObject o) => o.activeSelf ? "shown" : "hidden";
static string On(GameObject o) => o.activeSelf ? "on" : "off";
static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;
