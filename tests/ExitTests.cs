/*
 * Plays the dialogue lines that leave an area and checks what each one writes to the save file
 * before the scene changes. A scene change stores the next area and the visit counters. An ending
 * sets its permanent flag and adds a clear only once per playthrough. A game over restores the
 * saved data, adds a death, and returns to the title after a delay.
 */
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The lines that leave an area: a scene change, an ending and a game over.</summary>
public class ExitTests
{
    [Fact]
    public void Job19SceneChangeSavesTheVisitAndOpensTheNextArea()
    {
        string file = NewSave(change: () => DataContainer.Area = Scenes.TortureChamber);
        EnterArea("TortureChamber");
        Next();
        Run("press Close", "wait 0.1");
        // After the Close and three more lines the scene change has run; one second later
        // HiddenRoom is loaded, and the save names it with the visit fields written.
        Next(3);
        Run("wait 1");
        Assert.Equal("HiddenRoom", Application.loadedLevelName);
        string save = File.ReadAllText(file);
        Assert.Contains("\"area\": \"HiddenRoom\"", save);
        Assert.Contains("\"last_area\": 1", save);
        Assert.Contains("\"total_visits\": 1", save);
        PlayArea();
        Assert.Equal("The passage ends at a deep pit in the Hidden Room.", Text("mainText"));
    }

    [Fact]
    public void Job19EndingRecordsItsFlagAndOneClearThenRollsTheCredits()
    {
        // With the Rope held, two lines in the Hidden Room reach the ending. Job20 enters the same
        // room without it and the same two lines reach the game over.
        string file = NewSave(change: () => { DataContainer.Area = Scenes.HiddenRoom; DataContainer.ItemsDictionary[Items.Rope] = true; });
        EnterArea("HiddenRoom");
        Next(2);
        Assert.True(DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingBOR]);
        // The ending writes the clear count to the file before the 2.5 s wait that loads the
        // credits.
        Assert.Contains("\"gameclears\": 1", File.ReadAllText(file));
        Run("wait 2.5");
        Assert.Equal("Credits", Application.loadedLevelName);
        EnterArea("HiddenRoom");   // a second ending in the same playthrough is no second clear
        Next(2);
        Assert.Equal(1, DataContainer.GameClears);
    }

    [Fact]
    public void Job20GameOverRevertsToTheSaveWithOneMoreDeathAndReturnsToTheTitle()
    {
        string file = NewSave(change: () => DataContainer.Deaths = 2);
        EnterArea("HiddenRoom");
        DataContainer.DataVariablesDictionary[DataVariables.sawVision] = true;   // not saved
        Next(2);
        Assert.Equal("trigger", Get<Animator>("screenEffectAnimator").parameters["Death"]);
        // The game over restores the saved data, so the flag set only in memory is false again,
        // and the death count goes from 2 to 3 in the file.
        Assert.False(DataContainer.DataVariablesDictionary[DataVariables.sawVision]);
        Assert.Contains("\"deaths\": 3", File.ReadAllText(file));
        // The Hidden Room stays loaded through the 5.5 s death effect, and one more second brings
        // the title.
        Run("wait 5.5");
        Assert.Equal("HiddenRoom", Application.loadedLevelName);
        Run("wait 1");
        Assert.Equal("StartScene", Application.loadedLevelName);
        Assert.Equal(3, DataContainer.Deaths);
    }
}
