using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game in the Dictionary scene and takes a line of standard input at a time, to its
/// end: "type TEXT" types into the search field; "METHOD [ARG]" presses a button or toggle whose
/// handler is METHOD. After each line it prints what changed on screen.
/// </summary>
public static class Program
{
    static Dictionary<string, string> shown = new Dictionary<string, string>();

    public static void Main()
    {
        Application.persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BioDictionary");
        Directory.CreateDirectory(Application.persistentDataPath);
        Start();
        PrintChanges();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Tap(line);
            PrintChanges();
        }
    }

    /// <summary>Loads the Dictionary scene, as the game starts, and runs its first frames.</summary>
    public static void Start()
    {
        Scenes.Register();
        PlayerLoop.LoadScene("Dictionary");
        PlayerLoop.RunUntilIdle();
    }

    /// <summary>
    /// One line of input, then frames until no coroutine waits. A press calls the public method
    /// of that name on the scene's component that has it, with ARG as its string argument, or the
    /// object named ARG where it takes a GameObject, as a button's persistent listener does.
    /// </summary>
    public static void Tap(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, 2);
        string arg = words.Length > 1 ? words[1] : string.Empty;
        InputField search = Components<InputField>().FirstOrDefault();
        if (words[0] == "type" && search != null)
        {
            search.ActivateInputField();
            foreach (char c in arg) search.text += c;
        }
        else
        {
            if (search != null) search.DeactivateInputField();
            Press(words[0], arg);
        }
        PlayerLoop.RunUntilIdle();
    }

    static void Press(string method, string arg)
    {
        foreach (MonoBehaviour b in Components<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            m.Invoke(b, m.GetParameters()
                .Select(p => p.ParameterType == typeof(GameObject) ? (object)PlayerLoop.Objects.FirstOrDefault(o => o.name == arg) : arg)
                .ToArray());
            return;
        }
        Console.WriteLine("Nothing on screen calls " + method);
    }

    static IEnumerable<T> Components<T>()
    {
        return PlayerLoop.Objects.SelectMany(o => o.GetComponents<T>()).ToList();
    }

    /// <summary>Prints each visible text, image fill and animator parameter that changed, and objects shown or hidden.</summary>
    static void PrintChanges()
    {
        Dictionary<string, string> now = new Dictionary<string, string>();
        foreach (GameObject o in PlayerLoop.Objects)
        {
            string visible = o.activeInHierarchy ? " shown" : " hidden", before;
            if (shown.TryGetValue(o.name, out before) && before != visible) Console.WriteLine(o.name + visible);
            now[o.name] = visible;
            if (!o.activeInHierarchy) continue;
            foreach (Text t in o.GetComponents<Text>()) now[o.name + ": "] = t.text;
            foreach (Image i in o.GetComponents<Image>()) now[o.name + " fill: "] = i.fillAmount.ToString("0.##");
            foreach (Animator a in o.GetComponents<Animator>())
            {
                foreach (KeyValuePair<string, object> p in a.parameters) now[o.name + " " + p.Key + ": "] = p.Value.ToString();
            }
        }
        foreach (KeyValuePair<string, string> item in now.Where(i => i.Key.EndsWith(": ")))
        {
            string before;
            bool isNew = !shown.TryGetValue(item.Key, out before);
            if (isNew ? item.Value != string.Empty : before != item.Value) Console.WriteLine(item.Key + item.Value);
        }
        shown = now;
    }
}
