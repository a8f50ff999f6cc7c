using System.IO;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Minigames.General;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The Attic's illusion and the Church's drag-and-drop puzzle, played through the example's scenes.</summary>
public class AtticChurchTests : System.IDisposable
{
    /// <summary>The settings a test saves stay in the game's statics: back to the defaults for the next test.</summary>
    public void Dispose()
    {
        DataContainer.ControlType = GameSettings.controlType = ControlTypes.TouchMode;
        DataContainer.SFXVolume = 1;
    }

    [Fact]
    public void Job27AtticIllusionSavesIllusionModeAndReloadsDarkDungeon()
    {
        string file = NewSave();
        EnterArea("Attic");
        Run("press Continue", "wait 8.1");   // the crash sound, then the fake screen counts up
        Assert.False(Get<AudioSource>("AreaAudio").isPlaying);
        Assert.EndsWith("disk: 0%", Text("AndroidIllusionText"));
        Run("wait 8.5");
        Assert.EndsWith("disk: 100%", Text("AndroidIllusionText"));
        Assert.Contains("\"illusionMode\": 1", File.ReadAllText(file));
        Assert.Contains("\"area\": \"DarkDungeon\"", File.ReadAllText(file));
        Assert.Equal("Attic", Application.loadedLevelName);
        Run("wait 1");
        Assert.Equal("DarkDungeon", Application.loadedLevelName);
    }

    [Fact]
    public void Job30APieceOnItsOwnAreaIsCorrectAndOnAnotherWrong()
    {
        NewSave();
        EnterArea("Church");
        Run("press Continue", "wait 0.1", "click Piece1(Clone)", "click Area2(Clone)");
        Assert.True(Active("Piece1Cross"));
        Assert.Equal(DragAndDropArea.AreaState.Wrong, Get<DragAndDropArea>("Area2(Clone)").ThisAreaState);
        Run("click Piece1(Clone)", "click Area1(Clone)");
        Assert.True(Active("Piece1Checkmark"));
        Assert.False(Active("Piece1Cross"));
        Assert.True(Get<DragAndDropArea>("Area1(Clone)").IsComplete());
        Assert.True(Get<DragAndDropArea>("Area2(Clone)").IsEmpty());   // the piece has left the wrong area
        Assert.Equal(GameState.States.Minigame, GameState.state);
    }

    [Fact]
    public void Job30AllPiecesPlacedWinIntoTheSuccessBlockUnderTheKeyboardCursor()
    {
        NewSave(change: () => DataContainer.ControlType = ControlTypes.Keyboard);
        EnterArea("Church");
        Run("press Continue", "wait 0.1");
        // The cursor starts in the middle; a second at full tilt moves it 550.
        Cursor(-1, -1, "0.5");
        Cursor(0, 1, "1");   // Piece1 onto Area1
        Cursor(1, -1, "1");
        Cursor(0, 1, "1");   // Piece2 onto Area2
        Assert.Equal("trigger", Get<Animator>("PuzzleCompleteAnimator").parameters["Complete"]);
        Run("wait 3", "wait 1.5");
        Assert.Equal("The window is whole again, and light falls on the altar.", Text("mainText"));
    }

    [Fact]
    public void Job30LeavingAndConfirmingFailsWithTheSoundsAtTheSavedVolume()
    {
        NewSave(change: () => DataContainer.SFXVolume = 0.5f);
        EnterArea("Church");
        Run("press Continue", "wait 0.1");
        Assert.Equal(0.5f, Get<AudioSource>("MGBackOutAudio").volume);
        Run("click LeaveButton", "click YesReturnButton", "wait 1.5");
        Assert.Equal("Mira leaves the shards where they lie.", Text("mainText"));
        Assert.Null(GameObject.Find("DragAndDropMinigameCanvas(Clone)"));
    }

    /// <summary>Moves the cursor for that long, then presses Submit where it stops.</summary>
    static void Cursor(int x, int y, string seconds)
        => Run("axis Horizontal " + x, "axis Vertical " + y, "wait " + seconds, "axis Horizontal 0", "axis Vertical 0", "press Submit", "wait 0.1");
}
