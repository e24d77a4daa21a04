using UnityEngine;
using Xunit;

// The engine stand-in's scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on the example's scene, loaded afresh and shown for one frame.</summary>
public abstract class SceneTest
{
    protected const float Frame = 1f / 30f;

    protected SceneTest()
    {
        com.Motorcycle.selledor.ADManager.answersPaid = false;
        Application.quitRequested = false;
        Input.vertical = 0f;
        Input.keyDown = KeyCode.None;
        Scene.Load();
        Engine.Frame(Frame);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(Frame);
    }

    protected static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    protected static int Money => Gameinfo.m_gameinfo.LoadMoney();
}
