using ObmeRia.BookOfRegrets.BORAchievements;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The achievement line of an area's dialogue (Health Nut at full health), and the title's list.</summary>
public class AchievementTests
{
    [Fact]
    public void AnUnlockWhoseConditionHoldsPopsInIsReportedAndCountedOnTheTitleAfterASave()
    {
        NewSave();
        EnterArea();
        string shown = Run("press Continue", "wait 1.5", "show");
        Assert.Contains("AchievementUnlockedTitleText: Health Nut", shown);
        Assert.Contains("Social: progress 100 reported for ACHIEVEMENT_ID_HEALTH_NUT", shown);
        Assert.Equal("trigger", Get<Animator>("AchievementUnlockedPopInAnimator").parameters["EnterPopIn"]);

        // The exit to the title goes back to the last save, so the count comes from the save.
        Run("press Menu", "wait 0.1", "call SettingsHandler SaveGame", "call SettingsHandler ExitToMainMenu", "wait 2.5");
        string list = Run("call TitleScreenAnimatorFunctions OpenPopUp AchievementsPanel", "show");
        Assert.Contains("AchievementsUnlockedCountText: 1/40", list);
        Assert.Contains("AchievementDescriptionText: Be at full health when it counts.", list);
        Assert.Contains("AchievementNameText: ???", list);
    }

    [Fact]
    public void AnUnlockWhoseConditionFailsShowsAndSetsNothing()
    {
        NewSave(change: () => DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.health] = 9);
        EnterArea();
        string shown = Run("press Continue", "wait 1.5", "show");
        Assert.Contains("mainText: At last you wake, Mira.", shown);
        Assert.DoesNotContain("AchievementUnlockedTitleText", shown);
        Assert.False(DataContainer.AchievementsDictionary[AchievementTitles.AchHealthNut]);
    }
}
