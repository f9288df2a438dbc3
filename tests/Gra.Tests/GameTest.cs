using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets fresh data and server folders, the start's scenes and a reset engine.
public abstract class GameTest : IDisposable
{
    protected readonly string DataDir;
    protected readonly string ServerDir;

    protected GameTest()
    {
        string root = Path.Combine(Path.GetTempPath(), "gra-tests-" + Guid.NewGuid().ToString("N"));
        DataDir = Path.Combine(root, "data");
        ServerDir = Path.Combine(root, "server");
        Directory.CreateDirectory(DataDir);
        Directory.CreateDirectory(ServerDir);
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
        Environment.SetEnvironmentVariable("GAME_SERVER_DIR", ServerDir);
        Engine.Reset();
        Program.RegisterScenes();
    }

    // The server's reply to a script, e.g. Reply("NickIstniejeFabryka.php", "nie").
    protected void Reply(string script, string text)
    {
        File.WriteAllText(Path.Combine(ServerDir, script), text);
    }

    // The requests the game sent, one line each.
    protected string[] Requests()
    {
        string log = Path.Combine(ServerDir, "requests.log");
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    // Loads a scene and runs frames in it.
    protected void Load(string scene, int frames = 10)
    {
        SceneManager.LoadScene(scene);
        Frames(frames);
    }

    protected static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Step();
        }
    }

    // The player opens a dropdown, taps option `index`, and its list closes.
    protected static void Pick(UnityEngine.UI.Dropdown dropdown, int index)
    {
        dropdown.Show();
        Frames(1);
        dropdown.value = index;
        dropdown.Hide();
        Frames(2);
    }

    public void Dispose()
    {
        Engine.Reset();
        Directory.Delete(Path.GetDirectoryName(DataDir), true);
    }
}
