using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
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

    protected static GameObject Named(string name) { return PlayerLoop.Objects.First(o => o.name == name); }

    /// <summary>The text on the object or its label.</summary>
    protected static string TextOf(string name) { return Named(name).GetComponentInChildren<Text>().text; }

    protected static float Fill(string name) { return Named(name).GetComponent<Image>().fillAmount; }

    protected static object Parameter(string name, string parameter) { return Named(name).GetComponent<Animator>().parameters[parameter]; }

    protected static void OpenQuiz()
    {
        Program.Start();
        Program.Tap("LoadScene Quiz");
    }

    protected static IEnumerable<string> Terms()
    {
        return Trivia().SelectMany(d => d.Keys);
    }

    protected static string Clue(string term) { return Trivia().First(d => d.ContainsKey(term.ToLower()))[term.ToLower()]; }

    protected static string Definition(string term)
    {
        NewDictionary d = new NewDictionary();
        return new[] { d.One_Dictionary(), d.Two_Dictionary(), d.Three_Dictionary(), d.Four_Dictionary(), d.Five_Dictionary() }
            .First(x => x.ContainsKey(term.ToLower()))[term.ToLower()];
    }

    /// <summary>The name of the choice whose term the question asks for.</summary>
    protected static string RightChoice() { return Choices.First(c => Clue(TextOf(c)) == TextOf("Question")); }

    protected static readonly string[] Choices = { "Choice1", "Choice2", "Choice3", "Choice4" };

    static Dictionary<string, string>[] Trivia()
    {
        a_dictionary t = new a_dictionary();
        return new[] { t.One_Dictionary(), t.Two_Dictionary(), t.Three_Dictionary(), t.Four_Dictionary(), t.Five_Dictionary() };
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
        Directory.Delete(Application.persistentDataPath, true);
    }
}
