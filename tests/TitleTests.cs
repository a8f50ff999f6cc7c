/*
 * Plays the title scene from either no save or a freshly written one. It covers the opening prompt
 * and music, first-time language and name setup, stats read from the save, renaming and quitting.
 * Checks read the texts of shown objects. Where a name must persist, they also read the JSON of
 * the test's own save file.
 */
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using Xunit;
using static SceneHelper;

/// <summary>The title scene as the example builds it, played with the example's commands.</summary>
public class TitleTests
{
    [Fact]
    public void TitleShowsPressToBeginAndFadesTheMusicIn()
    {
        // Set before NoSave starts the host, because FreshStart leaves the control type as it is.
        GameSettings.controlType = ControlTypes.TouchMode;
        NoSave();
        Assert.Contains("PressAnywhereToBeginText: Press Anywhere to Begin", Run("wait 0.1", "show"));
        string audio = Run("call TitleLoadingAndSetUp EndTitleLoading", "wait 1.5", "show AreaAudio");
        // The music is expected at the saved BGM volume, formatted to at most two decimals to
        // match the show output.
        Assert.Contains($"volume {DataContainer.BGMVolume:0.##}, playing", audio);
    }

    [Fact]
    public void FirstTimeSetupChecksTheNameAndWritesTheSave()
    {
        string file = NoSave();
        // With no save, Submit on the title opens the language choice that begins first-time
        // setup.
        Run("call TitleLoadingAndSetUp EndTitleLoading", "press Submit", "wait 2");
        Assert.True(Active("ChooseLanguageAtStartUpPanel"));

        Run("set StartUpLanguageFrenchToggle true");
        // The French toggle changes GameSettings.language at once, before the choice is confirmed.
        Assert.Equal(Languages.French, GameSettings.language);
        Run("set StartUpLanguageEnglishToggle true", "call TitleScreenAnimatorFunctions ConfirmLanguageAtStartUp");
        Assert.Equal(Languages.English, DataContainer.Language);
        Assert.True(Active("EnterNamePanel"));

        // A name of whitespace only is refused with the enter-a-name warning. A name with a symbol
        // gets the other warning. Neither opens the premium panel.
        Run("set PlayerNameInputField  ", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        Assert.True(Active("PleaseEnterAName"));
        Run("set PlayerNameInputField A@b", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        Assert.True(Active("PleaseDontEnter"));
        Assert.False(Active("PremiumUpgradePanel"));

        Run("set PlayerNameInputField Mira", "call TitleScreenAnimatorFunctions ConfirmPlayerName");
        // Only an accepted name moves setup on to the premium offer. Closing it shows New Game and
        // the name, and the file already holds that name.
        Assert.True(Active("PremiumUpgradePanel"));
        string shown = Run("call TitleScreenAnimatorFunctions ClosePopUp", "show", "show PlayerNameStat");
        Assert.Contains("ContinueButtonText: New Game", shown);
        Assert.Contains("Text: Mira", shown);
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(file));
    }

    [Fact]
    public void StatsAreReadFromTheSave()
    {
        NewSave(change: () =>
        {
            // 3725 seconds is 1 h 2 min 5 s, shown as 01:02:05. 200 seconds shows as 00:03:20.
            DataContainer.TotalPlayTime = 3725;
            DataContainer.FastestClear = 200;
            DataContainer.Deaths = 4;
            // One permanent item and one journal set each give a count of 1.
            DataContainer.PermanentItemsDictionary[ObmeRia.BookOfRegrets.ItemData.PermanentItems.PermBloodstainedMap] = true;
            DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetC] = true;
        });
        string stats = Run("call TitleScreenAnimatorFunctions OpenPopUp StatsPanel", "show");
        Assert.Contains("PlayTimeStat: 01:02:05", stats);
        Assert.Contains("FastestClearStat: 00:03:20", stats);
        Assert.Contains("DeathsStat: 4", stats);
        Assert.Contains("ItemsFoundStat: 1", stats);
        Assert.Contains("JournalEntriesStat: 1", stats);
    }

    [Fact]
    public void ChangeNameRefusesSymbolsAndSavesAGoodName()
    {
        string file = NewSave();
        // X-1 contains a symbol, so the rename is refused and the file still holds Mira.
        Run("call TitleScreenAnimatorFunctions OpenChangeNamePanel", "set ChangePlayerNameInputField X-1", "call TitleScreenAnimatorFunctions ChangePlayerName");
        Assert.True(Active("ChangePleaseDontEnter"));
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(file));

        Run("set ChangePlayerNameInputField Nova", "call TitleScreenAnimatorFunctions ChangePlayerName");
        Assert.False(Active("ChangeNamePanel"));
        Assert.Contains("Text: Nova", Run("show PlayerNameStat"));
        Assert.Contains("\"playername\": \"Nova\"", File.ReadAllText(file));
    }

    [Fact]
    public void QuitGameEndsTheProgram()
    {
        NewSave();
        // Host.Run returns false for QuitGame, which the test takes as the program ending.
        Assert.False(Host.Run("call TitleScreenAnimatorFunctions QuitGame", new StringWriter()));
    }
}
