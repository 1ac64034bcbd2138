using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, empty PlayerPrefs and a new temporary folder for save
/// files, and builds its scenes with the program's own scene building.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter stdout = Console.Out;

    protected GameTest()
    {
        PlayerLoop.Reset();
        PlayerPrefs.DeleteAll();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Application.persistentDataPath);
        Console.SetOut(console);
    }

    /// <summary>What the game printed: banners, opened addresses, the on-screen log.</summary>
    protected string Printed { get { return console.ToString(); } }

    public void Dispose()
    {
        Console.SetOut(stdout);
        Directory.Delete(Application.persistentDataPath, true);
    }
}
