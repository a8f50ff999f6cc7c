using System;
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using Xunit;

/// <summary>The title scene as the example builds it, played with the example's commands.</summary>
public class TitleTests
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

    public TitleTests()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefsFile);
        PlayerPrefs.Reload();
        Engine.QuitRequested = false;
        Host.RealTime = false;
    }

    static string Play(params string[] commands)
    {
        var output = new StringWriter();
        foreach (var command in commands) Host.Run(command, output);
        return output.ToString();
    }

    static bool Active(string name) => Play("show " + name).Contains(name + ": active");

    void SaveWithName(string name)
    {
        DataContainer.RetrieveSavedData();
        DataContainer.PlayerName = name;
        DataContainer.SaveGame(true);
    }

    [Fact]
    public void TitleShowsPressToBeginAndFadesTheMusicIn()
    {
        GameSettings.controlType = ControlTypes.TouchMode;
        Host.Start();
        Assert.Contains("PressAnywhereToBeginText: Press Anywhere to Begin", Play("wait 0.1", "show"));
        string audio = Play("call TitleLoadingAndSetUp EndTitleLoading", "wait 1.5", "show AreaAudio");
        Assert.Contains($"volume {DataContainer.BGMVolume:0.##}, playing", audio);
    }

    [Fact]
    public void FirstTimeSetupChecksTheNameAndWritesTheSave()
    {
        Host.Start();
        Play("call TitleLoadingAndSetUp EndTitleLoading", "press Submit", "wait 2");
        Assert.True(Active("ChooseLanguageAtStartUpPanel"));

        Play("set StartUpLanguageFrenchToggle true");
        Assert.Equal(Languages.French, GameSettings.language);
        Play("set StartUpLanguageEnglishToggle true", "call TitleScreenAnimatorFunctions ConfirmLanguageAtStartUp");
        Assert.Equal(Languages.English, DataContainer.Language);
        Assert.True(Active("EnterNamePanel"));

        Play("set PlayerNameInputField  ", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        Assert.True(Active("PleaseEnterAName"));
        Play("set PlayerNameInputField A@b", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        Assert.True(Active("PleaseDontEnter"));
        Assert.False(Active("PremiumUpgradePanel"));

        Play("set PlayerNameInputField Mira", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        Assert.True(Active("PremiumUpgradePanel"));
        string shown = Play("call TitleScreenAnimatorFunctions ClosePopUp", "show", "show PlayerNameStat");
        Assert.Contains("ContinueButtonText: New Game", shown);
        Assert.Contains("Text: Mira", shown);
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(prefsFile));
    }

    [Fact]
    public void StatsAreReadFromTheSave()
    {
        DataContainer.RetrieveSavedData();
        DataContainer.TotalPlayTime = 3725;
        DataContainer.FastestClear = 200;
        DataContainer.Deaths = 4;
        DataContainer.PermanentItemsDictionary[ObmeRia.BookOfRegrets.ItemData.PermanentItems.PermBloodstainedMap] = true;
        DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetC] = true;
        DataContainer.SaveGame(true);
        PlayerPrefs.Reload();

        Host.Start();
        string stats = Play("call TitleScreenAnimatorFunctions OpenPopUp StatsPanel", "show");
        Assert.Contains("PlayTimeStat: 01:02:05", stats);
        Assert.Contains("FastestClearStat: 00:03:20", stats);
        Assert.Contains("DeathsStat: 4", stats);
        Assert.Contains("ItemsFoundStat: 1", stats);
        Assert.Contains("JournalEntriesStat: 1", stats);
    }

    [Fact]
    public void ChangeNameRefusesSymbolsAndSavesAGoodName()
    {
        SaveWithName("Mira");
        Host.Start();
        Play("call TitleScreenAnimatorFunctions OpenChangeNamePanel", "set ChangePlayerNameInputField X-1", "call TitleScreenAnimatorFunctions ChangePlayerName");
        Assert.True(Active("ChangePleaseDontEnter"));
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(prefsFile));

        Play("set ChangePlayerNameInputField Nova", "call TitleScreenAnimatorFunctions ChangePlayerName");
        Assert.False(Active("ChangeNamePanel"));
        Assert.Contains("Text: Nova", Play("show PlayerNameStat"));
        Assert.Contains("\"playername\": \"Nova\"", File.ReadAllText(prefsFile));
    }

    [Fact]
    public void QuitGameEndsTheProgram()
    {
        SaveWithName("Mira");
        Host.Start();
        Assert.False(Host.Run("call TitleScreenAnimatorFunctions QuitGame", new StringWriter()));
    }
}
