/*
 * Plays the area jobs by sending scripted commands (press, wait, call, load, show, click, set)
 * through Run. Every test here begins with NewSave, which can edit DataContainer before the save
 * is written and returns the save file's path. After that, a test either enters an area or calls
 * the title screen and LevelLoader methods, and then checks the loaded level name, GameState, UI
 * texts, audio sources and animator parameters. DataContainer, GameState and PlayerPrefs are
 * static, so the values a test reads come from its own save and from the commands it runs.
 */
using System.IO;
using System.Linq;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.VisualNovel.TextProgression;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The area jobs, played through the scenes as the example builds them.</summary>
public class AreaTests
{
    [Fact]
    public void Job2ContinueLoadsTheSavedAreaAndNewGameStartsOver()
    {
        // The save names Church as the area and marks the Staff as held, so Continue must reload
        // Church and play its return-visit block.
        NewSave(change: () => { DataContainer.Area = Scenes.Church; DataContainer.ItemsDictionary[Items.StaffOfConfidence] = true; });
        // Continue sends out, then the animation event loads the saved area.
        Run("call TitleScreenAnimatorFunctions SendOut", "call LevelLoader TitleScreenLoadLevel", "wait 3");
        Assert.Equal("Church", Application.loadedLevelName);
        PlayArea();   // the area's item is held, so the return visit's block is the first
        Assert.Equal("Mira is back in the Church.", Text("mainText"));

        // Going back to StartScene and calling NewGame before SendOut makes the same load event go
        // to DarkDungeon and clears the Staff flag that was just held.
        Run("load StartScene", "call TitleScreenAnimatorFunctions NewGame", "call TitleScreenAnimatorFunctions SendOut", "call LevelLoader TitleScreenLoadLevel", "wait 3");
        Assert.Equal("DarkDungeon", Application.loadedLevelName);
        Assert.False(DataContainer.ItemsDictionary[Items.StaffOfConfidence]);
        PlayArea();
        Assert.Equal("Mira wakes up in the Dark Dungeon. Someone is watching.", Text("mainText"));
    }

    [Fact]
    public void Job5DeleteAllDataReturnsToTheTitleAsANewPlayer()
    {
        // The returned path is read later to prove the delete rewrote the file without the
        // "playername" key.
        string file = NewSave();
        EnterArea();
        Run("call SettingsHandler DeleteAllData", "wait 0.1");
        Assert.Equal("StartScene", Application.loadedLevelName);
        Assert.True(Get<TitleScreenAnimatorFunctions>("TitleScreenAnimatorFunctions").IsFirstTimePlayer());
        Assert.DoesNotContain("playername", File.ReadAllText(file));
        // With no save left, the title's load event starts in the default area.
        Run("call LevelLoader TitleScreenLoadLevel", "wait 3");
        Assert.Equal("DarkDungeon", Application.loadedLevelName);
    }

    [Fact]
    public void Job15AreaLoadsAfterTheAdsWithItsNameAndMusic()
    {
        // The saved BGM volume of 0.5 is the value the area's AudioSource must carry once the
        // music starts.
        NewSave(change: () => DataContainer.BGMVolume = 0.5f);
        // 6.9 s into the load the ad banner has been logged, but the state is still Loading and
        // the music is silent; two more seconds start the music and show the area name.
        string log = Run("load Waterfall", "wait 6.9");
        Assert.Contains("Ad banner", log);
        Assert.Equal(GameState.States.Loading, GameState.state);
        Assert.False(Get<AudioSource>("AreaAudio").isPlaying);
        Run("wait 2");
        Assert.True(Get<AudioSource>("AreaAudio").isPlaying);
        Assert.Equal(0.5f, Get<AudioSource>("AreaAudio").volume);
        Assert.Equal("Waterfall", Text("areaNameText"));
        // Disabling the area name is the step that moves the state from Loading to Normal.
        Run("call DisableObject DisableAreaName", "wait 0.2");
        Assert.Equal(GameState.States.Normal, GameState.state);
        string line = "Mira hears the roar of the Waterfall.";
        // Typing is in progress here: the text has 1 to Length-1 characters and the full line
        // starts with it, so it is a proper prefix. After 1.5 s the whole line is shown.
        Assert.InRange(Text("mainText").Length, 1, line.Length - 1);
        Assert.StartsWith(Text("mainText"), line);
        Run("wait 1.5");
        Assert.Equal(line, Text("mainText"));
    }

    [Fact]
    public void Job16DialogueStepsThroughItsCasesAndBranch()
    {
        NewSave();
        EnterArea();
        // Entering the area fires the Stranger's Appear trigger and starts the background sound
        // before any press.
        Assert.Equal("trigger", Get<Animator>("Stranger").parameters["Appear"]);
        Assert.True(Get<AudioSource>("backgroundSfx").isPlaying);
        // A pause holds the typing 0.6 s; a second press ends it, a third before it wakes does nothing.
        Run("press Continue", "wait 0.1", "call AnimatorFunctions OpenMenu", "wait 0.1", "call AnimatorFunctions CloseMenu", "wait 0.04");
        Run("press Continue", "wait 0.04", "press Continue", "wait 1");
        Assert.Equal("At last you wake, Mira.", Text("mainText"));
        Assert.Equal(1, Get<CanvasGroup>("speakerPanel").alpha);
        Next();
        // Close after this line hides the speaker panel, and its alpha is read as 0 after the next
        // line.
        Run("press Close", "wait 0.1");
        Next();
        Assert.Equal(0, Get<CanvasGroup>("speakerPanel").alpha);
        Next();   // the skippable line is passed, the showable-if line shown
        Assert.Equal("Keep it close, Mira.", Text("mainText"));
        Next(2);
        // The damage case lowers saved health to 9 and fires TakeDamage on the screen effect; this
        // lowered health is what sends the next branch to the fight.
        Assert.Equal(9, DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.health]);
        Assert.Equal("trigger", Get<Animator>("screenEffectAnimator").parameters["TakeDamage"]);
        Next();   // hurt, so the branch goes to the fight
        Assert.Equal("Mira strikes back, and the Stranger falls.", Text("mainText"));
        Assert.True(GameObject.Find("bloodSplatCloakedMan").activeSelf);
        Next(4);
        // The four lines after the fight set a data flag, a special flag and a permanent flag, and
        // stop the background sound.
        Assert.True(DataContainer.DataVariablesDictionary[DataVariables.sawVision]);
        Assert.True(DataContainer.SpecialDataVariablesDictionary[SpecialDataVariables.JokeEnding]);
        Assert.True(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetA]);
        Assert.False(Get<AudioSource>("backgroundSfx").isPlaying);
        Assert.Equal("The dripping stops.", Text("mainText"));
        Next(20);
        // After twenty more lines, the number of log entry clones equals TextProgressor.MAX_LOGS
        // rather than growing with every line.
        Assert.Equal(TextProgressor.MAX_LOGS, Engine.AllObjects().Count(g => g.name == "LogTextObject(Clone)"));
    }

    [Fact]
    public void Job18ItemGetOpensItsPanelAndTheSlotShowsTheItem()
    {
        NewSave();
        EnterArea();
        Next(2);
        // The second line is the item get, so the state becomes ItemGetScreen until Close returns
        // it to Normal.
        Assert.Equal(GameState.States.ItemGetScreen, GameState.state);
        Assert.Equal("Hatchet", Text("itemGetNameText"));
        Run("press Close", "wait 0.1");
        Assert.Null(GameObject.Find("itemGetPanel"));
        Assert.Equal(GameState.States.Normal, GameState.state);
        Run("press Menu", "wait 0.1", "call AnimatorFunctions OpenPopUp ItemsPanel");
        // The new-item marker shows until the item's button is clicked; the click also clears
        // NewHatchet in DataContainer.
        Assert.True(GameObject.Find("NewItemTextIndicator").activeSelf);
        Run("click ItemButton");
        Assert.Equal("Hatchet", Text("ItemNameText"));
        Assert.Equal("A small axe with a chipped, rusty blade.", Text("ItemDescriptionText"));
        Assert.Null(GameObject.Find("NewItemTextIndicator"));
        Assert.False(DataContainer.NewItemsDictionary[NewItems.NewHatchet]);
    }

    [Fact]
    public void Job21MenuOpensAndClosesSavesWithItsPopInAndExitsToTheTitle()
    {
        string file = NewSave(change: () =>
        {
            // Holding the map makes the "map" object present in the area, and journal set A makes
            // its pages show in the Journals panel.
            DataContainer.ItemsDictionary[Items.OtherworldlyMap] = true;
            DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetA] = true;
        });
        EnterArea();
        Assert.NotNull(GameObject.Find("map"));
        Run("press Menu", "wait 0.1");
        Assert.True(GameState.isPaused);
        Assert.True(Get<Animator>("MainCanvas").GetBool("Menu"));
        Run("press Close", "wait 0.1");
        Assert.False(GameState.isPaused);
        Assert.Equal(GameState.MenuStates.NotInMenu, GameState.menuState);
        Run("press Log", "wait 0.1");
        Assert.Contains("DialogueText: Mira wakes up", Host.Show());
        Run("press Close", "wait 0.1", "press Menu", "wait 0.1");
        // Deleting the file first means the "playername" found after SaveGame can only come from
        // that call.
        File.Delete(file);
        Run("call SettingsHandler SaveGame");
        Assert.Equal("trigger", Get<Animator>("GameSavedPopInAnimator").parameters["EnterPopIn"]);
        Assert.Contains("\"playername\": \"Mira\"", File.ReadAllText(file));
        Run("call AnimatorFunctions OpenPopUp JournalsPanel");   // only the unlocked set's pages stand
        Assert.StartsWith("Day 1:", Text("JournalEntry1"));
        Assert.False(Active("JournalEntry3"));
        Run("call AnimatorFunctions ClosePopUp");
        Run("call AnimatorFunctions OpenPopUp ReturnToMainMenuPanel", "call SettingsHandler ExitToMainMenu", "wait 2.5");
        Assert.Equal("StartScene", Application.loadedLevelName);
    }

    [Fact]
    public void Job22PlayTimeCountsOnSimulatedTimeAndIsShown()
    {
        // 3725 s is 01:02:05; after the three-second wait the display reads 01:02:07, so two
        // seconds were counted in that time.
        NewSave(change: () => DataContainer.PlayTime = 3725);
        Run("load DarkDungeon", "wait 3");
        Assert.Equal("01:02:07", Text("playtimeText"));
    }

    [Fact]
    public void TheSaveButtonKeepsThePlayTimeSoFar()
    {
        NewSave();
        Run("load DarkDungeon", "wait 3", "call SettingsHandler SaveGame");
        // The value stored by SaveGame is read back after PlayerPrefs.Reload; it is 2, the same
        // two seconds Job22 shows after a three-second wait.
        PlayerPrefs.Reload();
        Assert.Equal(2, PlayerPrefs.GetInt("playtime"));
    }
}
