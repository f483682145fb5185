/*
 * xUnit builds a new test-class instance for each test, so the GameTest constructor resets the
 * static engine and registers the scenes before every test. FlowTests then loads a scene, runs
 * frames and checks which scene is active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the engine afresh, with example/'s scenes registered.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        Scenes.Register();
    }

    /// <summary>
    /// First throws when no object has that name, and it finds inactive objects too.
    /// </summary>
    protected static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
}

public class FlowTests : GameTest
{
    [Fact]
    public void Splash_brings_the_cutscene_after_one_second()
    {
        Engine.Load("Splash");
        // 0.98 s is 49 frames; the test expects the switch on the 50th frame, at 1 s.
        Engine.Run(0.98f);
        Assert.Equal("Splash", Engine.sceneName);
        Engine.Step();
        Assert.Equal("CutsceneBegin", Engine.sceneName);
    }

    [Fact]
    public void Cutscene_brings_the_menu_eleven_seconds_in_or_at_once_on_skip()
    {
        Engine.Load("CutsceneBegin");
        Engine.Run(10.98f);
        Assert.Equal("CutsceneBegin", Engine.sceneName);
        Engine.Step();
        Assert.Equal("Menu", Engine.sceneName);

        Engine.Load("CutsceneBegin");
        Engine.Step();
        Program.Press("buttonSkip");
        Engine.Step();
        Assert.Equal("Menu", Engine.sceneName);
    }
}
