using System;
using System.IO;
using System.Linq;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the example's scenes in a test: a save written as the title setup writes it, in a file
/// of the test's own, and frames run without the wall clock.
/// </summary>
static class SceneHelper
{
    /// <summary>
    /// Starts the host on the title as a new player, with an empty save file of the test's own.
    /// Returns the save file.
    /// </summary>
    public static string NoSave()
    {
        string file = FreshStart();
        Host.Start();
        return file;
    }

    /// <summary>
    /// Writes a new player's save (the defaults, the name, and what change adds), then starts the
    /// host on the title. Returns the save file.
    /// </summary>
    public static string NewSave(string name = "Mira", Action change = null)
    {
        string file = FreshStart();
        DataContainer.RetrieveSavedData();
        DataContainer.PlayerName = name;
        change?.Invoke();
        DataContainer.SaveGame(true);
        Host.Start();
        return file;
    }

    /// <summary>The game's state as a fresh start of the program has it, with a new save file.</summary>
    static string FreshStart()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", file);
        PlayerPrefs.Reload();
        GameState.state = GameState.States.Loading;
        GameState.menuState = GameState.MenuStates.NotInMenu;
        GameState.selectingChoice = false;
        Localization.Localize(GameSettings.language = DataContainer.Language = Languages.English);
        Engine.QuitRequested = false;
        Host.RealTime = false;
        return file;
    }

    /// <summary>Runs the example's commands; returns what they and the game's log print.</summary>
    public static string Run(params string[] commands)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { foreach (string command in commands) Host.Run(command, output); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>Loads the area and plays it to its first line.</summary>
    public static void EnterArea(string area = "DarkDungeon")
    {
        Run("load " + area);
        PlayArea();
    }

    /// <summary>Plays the loaded area to its first line: the ads' wait, then the area-name event.</summary>
    public static void PlayArea() => Run("wait 7.5", "call DisableObject DisableAreaName", "wait 1.5");

    /// <summary>A Continue press, and time for the line to type out.</summary>
    public static void Next(int times = 1)
    {
        for (int i = 0; i < times; i++) Run("press Continue", "wait 1.5");
    }

    /// <summary>Whether the object of that name is active.</summary>
    public static bool Active(string name) => Run("show " + name).Contains(name + ": active");

    /// <summary>The texts of the choices shown, in their order.</summary>
    public static string[] ShownChoices() => Engine.AllObjects().Where(g => g.activeInHierarchy && g.name == "SingleChoiceText")
        .Select(g => g.GetComponent<Text>().text).ToArray();

    /// <summary>Clicks the shown choice of that text.</summary>
    public static void Choose(string text) => Run("click SingleChoiceObject(Clone) " + (Array.IndexOf(ShownChoices(), text) + 1));

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static string Text(string name) => Get<Text>(name).text;
}
