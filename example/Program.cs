// Plays the engine's part: builds each scene's objects, runs Start and Update, and turns the
// player's lines ("type TEXT", "click METHOD [NUMBER]") into calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps the current scene as one shared list of scripts. Main loads the first scene and shows a
/// frame, then applies each input line and shows another, until input runs out or the quit flag is
/// set. A frame builds any pending scene, runs Start and Update, and prints each active object,
/// with a blank line after the frame.
/// </summary>
public static class Program
{
    /// <summary>
    /// Creation order matters: Start and Update run in it, frames print in it, and a click goes to
    /// the first script that has a public method of that name.
    /// </summary>
    static List<MonoBehaviour> scene = new List<MonoBehaviour>();

    public static void Main()
    {
        // Reset because the flag is static, so a quit in an earlier run in the same process would
        // otherwise stop this one at once.
        Application.quitting = false;
        SceneManager.LoadScene(Loader.Scenes.MainMenu.ToString());
        Frame();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("type "))
            {
                var field = scene.OfType<InputField>().FirstOrDefault(f => f.gameObject.activeSelf);
                if (field != null)
                {
                    field.text = line.Substring(5);
                }
            }
            if (line.StartsWith("click "))
            {
                var call = line.Substring(6).Split(' ');
                var script = scene.FirstOrDefault(s => s.GetType().GetMethod(call[0]) != null);
                // Each extra word must be an integer, since int.Parse throws otherwise; with
                // "click ChangeScene 1" the first script having a public ChangeScene gets the
                // argument 1. Void methods give null, so only returned values are printed.
                var result = script?.GetType().GetMethod(call[0]).Invoke(script, call.Skip(1).Select(n => (object)int.Parse(n)).ToArray());
                if (result != null)
                {
                    Console.WriteLine(result);
                }
            }
            if (!Application.quitting)
            {
                Frame();
            }
        }
    }

    static void Frame()
    {
        // Repeats while Start or Update requests another scene, so passing through Loading on to
        // the next scene shows in one frame.
        do
        {
            if (SceneManager.sceneToLoad != null)
            {
                Build(SceneManager.sceneToLoad);
                Call("Start");
            }
            Call("Update");
        }
        while (SceneManager.sceneToLoad != null);

        foreach (var item in scene.Where(s => s.gameObject.activeSelf))
        {
            var text = item is InputField field ? field.text : (item as TextMeshProUGUI)?.text;
            Console.WriteLine(item.gameObject.name + (text == null ? "" : ": " + text));
        }
        Console.WriteLine();
    }

    static void Call(string method)
    {
        foreach (var script in scene.ToList())
        {
            // Only non-public instance methods match, so a public Start or Update would not run.
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    static void Build(string name)
    {
        Console.WriteLine("Scene " + name);
        SceneManager.sceneToLoad = null;
        scene.Clear();
        // Every scene but Loading gets MenuButtons first, and a name with no case below holds only
        // that.
        if (name != "Loading")
        {
            Add<MenuButtons>();
        }
        if (name == "MainMenu")
        {
            var manager = Add<ButtonManager>();
            manager.inputText = Add<InputField>();
            manager.screenText = Add<TextMeshProUGUI>();
        }
        if (name == "Loading")
        {
            Add<LoaderCallback>();
        }
        if (name == "MainScreen")
        {
            Add<MainScreen>().user = Add<TextMeshProUGUI>();
        }
        if (name == "Artemis")
        {
            var artemis = Add<Artemis_Script>();
            artemis.artMessages = Messages("Artemis", 6);
            artemis.playerMessages = Messages("Player", 4);
            artemis.answerButton = Add<Button>("AnswerButton");
            artemis.nextButton = Add<Button>("NextButton");
            artemis.nextButton.gameObject.SetActive(false);
        }
    }

    static List<GameObject> Messages(string who, int count)
    {
        return Enumerable.Range(1, count).Select(i => Add<MonoBehaviour>(who + i).gameObject).ToList();
    }

    static T Add<T>(string name = null) where T : MonoBehaviour, new()
    {
        var item = new T { gameObject = { name = name ?? typeof(T).Name } };
        scene.Add(item);
        return item;
    }
}
