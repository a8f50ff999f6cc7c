using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The Waterfall's timed choice about the crest, played through the example's scene.</summary>
public class ChoiceTests
{
    /// <summary>Plays the Waterfall to its choice: the crest's item get, then the choice line.</summary>
    static void ToTheChoice()
    {
        NewSave();
        EnterArea("Waterfall");
        Run("press Continue", "wait 0.5", "press Close", "wait 0.2");
        Next(2);
    }

    [Fact]
    public void Job17ChoicesShowByPriorityAndAClickGoesToItsBlockWithItsCase()
    {
        ToTheChoice();
        Assert.Equal(GameState.States.Choice, GameState.state);
        Assert.Equal(new[] { "Throw it into the falls", "Walk on" }, ShownChoices());   // the climb needs the Rope
        Choose("Throw it into the falls");
        Run("wait 1.5");
        Assert.Equal("The crest sinks into the falls.", Text("mainText"));
        Assert.Empty(ShownChoices());
        Assert.False(DataContainer.ItemsDictionary[Items.WaterCrest]);
        Assert.DoesNotContain(Engine.AllObjects(), g => g.name == "ItemObject(Clone)");
        Run("wait 6");   // the countdown was stopped by the click
        Assert.Equal("The crest sinks into the falls.", Text("mainText"));
    }

    [Fact]
    public void TheChoiceTimerRunningOutTakesTheFallback()
    {
        ToTheChoice();
        Run("wait 4.5");
        Assert.Equal(GameState.States.Choice, GameState.state);
        Run("wait 2.5");
        Assert.Equal("The roar grows louder, and Mira freezes.", Text("mainText"));
        Assert.Empty(ShownChoices());
        Assert.True(DataContainer.ItemsDictionary[Items.WaterCrest]);
    }
}
