/*
 * Runs the credits scene both from the title and by loading it directly. It checks the slide texts
 * and background on their timers, the return to StartScene, and the "seencredits" value written to
 * the save. The skip panel is gated by SeenCredits and only appears once the scene has finished
 * loading.
 */
using System.IO;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static SceneHelper;

/// <summary>The credits scene as the example builds it, from the title.</summary>
public class CreditsTests
{
    [Fact]
    public void Job9And32CreditsRollWithTheUnlockedSlidesThenSaveAndReturnToTheTitle()
    {
        // PermAT_visited and a Japanese language setting are saved; the test then expects the
        // attic background and the English-named voice slide.
        string file = NewSave(change: () => { DataContainer.PermanentVariablesDictionary[PermanentVariables.PermAT_visited] = true; DataContainer.Language = Languages.Japanese; });
        Run("call LevelLoader ViewCreditsFromTitle", "wait 10");
        Assert.Equal("Credits", Application.loadedLevelName);
        Assert.Contains("CreatedByText: Created By", Host.Show());
        Run("wait 9");
        Assert.Contains("VoiceActorsText: Voice Actors", Host.Show());
        Assert.Contains("AngelOfDeathVoiceText: Angel of Death", Host.Show());   // not the Spanish names
        Assert.DoesNotContain("CreatedByText", Host.Show());
        Assert.Equal("attic", Get<Image>("BackgroundImage").sprite.name);
        Run("wait 14");
        Assert.Equal("StartScene", Application.loadedLevelName);
        // After rolling to the end, the save file records the credits as seen.
        Assert.Contains("\"seencredits\": 1", File.ReadAllText(file));
    }

    [Fact]
    public void CreditsSkipOnlyOnceSeenOnTheSecondPressAfterLoading()
    {
        // With SeenCredits false, Cancel shows no skip panel even after the 7.5 s load.
        NewSave(change: () => DataContainer.SeenCredits = false);
        Run("load Credits", "wait 7.5", "press Cancel", "wait 0.1");
        Assert.False(Active("SkipInfoPanel"));

        NewSave(change: () => DataContainer.SeenCredits = true);
        Run("load Credits", "press Cancel", "wait 0.1");
        Assert.False(Active("SkipInfoPanel"));   // not loaded yet
        Run("wait 7.5", "press Cancel", "wait 0.1");
        Assert.Contains("SkipText: Skip", Host.Show());
        // A second Cancel while the skip panel is up leaves to StartScene within 2.1 s.
        Run("press Cancel", "wait 2.1");
        Assert.Equal("StartScene", Application.loadedLevelName);
    }
}
