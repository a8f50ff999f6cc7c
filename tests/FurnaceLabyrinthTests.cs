using System.Linq;
using System.Threading;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Minigames.Furnace;
using ObmeRia.BookOfRegrets.Minigames.Labyrinth;
using ObmeRia.VisualNovel.TextProgression;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static SceneHelper;

/// <summary>The Furnace quick-time and the Labyrinth meter, played from their areas' dialogue.</summary>
public class FurnaceLabyrinthTests
{
    /// <summary>
    /// Starts the Furnace minigame and plays it to its end: each prompt to press is answered with
    /// the input of its area (upper Y, left X, right B, lower A), or left to run out; a prompt not
    /// to press is always left. The result line then types out with no Continue.
    /// </summary>
    static void PlayFurnace(bool answer)
    {
        Run("press Continue", "wait 0.1");
        Assert.Equal(GameState.States.Minigame, GameState.state);
        while (GameState.state == GameState.States.Minigame)
        {
            Run("wait 0.1");
            var prompt = GameObject.Find("QTEButtonObject(Clone)")?.GetComponent<QTEButtonObject>();
            if (answer && prompt != null && prompt.QTEPressText.text == "PRESS")
                Run("press " + "YXBA"[(int)prompt.QTEInputArea]);
        }
        Run("wait 1.5");
    }

    [Fact]
    public void Job25FurnaceAnsweredLeadsToTheSuccessLine()
    {
        NewSave();
        EnterArea("Furnace");
        PlayFurnace(answer: true);
        Assert.Equal("Mira slams the furnace door on the creature.", Text("mainText"));
        Assert.Equal(0, DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.furnaceFails]);
    }

    [Fact]
    public void FurnaceMissedCountsTheHitAndPicksTheFailureBlock()
    {
        foreach (var (hits, line) in new[] { (0, "The creature's claws rake Mira's back."), (4, "The creature catches Mira yet again.") })
        {
            NewSave(change: () => DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.hitByMonsterAmount] = hits);
            EnterArea("Furnace");
            PlayFurnace(answer: false);
            Assert.Equal(line, Text("mainText"));
            Assert.Equal(hits - 1, DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.hitByMonsterAmount]);
            Assert.Equal(1, DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.furnaceFails]);
            Assert.Equal("trigger", Get<Animator>("screenEffectAnimator").parameters["TakeDamage"]);
        }
    }

    [Fact]
    public void FurnacePromptAfterAnAnsweredOneStaysUpItsWholeTime()
    {
        NewSave();
        EnterArea("Furnace");
        var game = TextProgressor.currentDialogue.minigame.GetComponent<FurnaceMinigame>();
        game.NumQTEs = 10;
        game.MinQTETime = game.MaxQTETime = 8;   // longer than any wait between prompts
        Run("press Continue");
        QTEButtonObject prompt;
        while ((prompt = NextPrompt()).QTEPressText.text != "PRESS")
            while (prompt) Run("wait 0.02");
        Run("press " + "YXBA"[(int)prompt.QTEInputArea], "wait 0.02");   // answered at once: its countdown outlives it
        prompt = NextPrompt();
        float shown = Time.time;
        while (prompt) Run("wait 0.02");
        Assert.InRange(Time.time - shown, 7.9f, 8.1f);
    }

    static QTEButtonObject NextPrompt()
    {
        GameObject prompt;
        while ((prompt = GameObject.Find("QTEButtonObject(Clone)")) == null) Run("wait 0.02");
        return prompt.GetComponent<QTEButtonObject>();
    }

    /// <summary>Starts the Labyrinth minigame; returns its meter and the green run's bounds as drawn from the meter's start.</summary>
    static (LabyrinthMinigameRefs refs, float start, float end) StartMeter()
    {
        NewSave();
        EnterArea("Labyrinth");
        Run("press Continue", "wait 0.1");
        var refs = Get<LabyrinthMinigameRefs>("LabyrinthMinigameCanvas(Clone)");
        var areas = refs.MeterAndAreas.GetComponentsInChildren<Image>().Select(i => i.name).ToList();
        float width = (LabyrinthMinigame.END_POSITION - LabyrinthMinigame.START_POSITION) / (float)areas.Count;
        int first = areas.IndexOf("GreenArea(Clone)");
        return (refs, LabyrinthMinigame.START_POSITION + width * first, LabyrinthMinigame.START_POSITION + width * (first + areas.Count(n => n == "GreenArea(Clone)")));
    }

    /// <summary>The arrow's middle, which the green check compares.</summary>
    static float Middle(LabyrinthMinigameRefs refs) => refs.MeterArrowsTransform.anchoredPosition.x + 40.5f;

    [Fact]
    public void Job26LabyrinthStoppedInsideTheGreenWins()
    {
        var (refs, start, end) = StartMeter();
        Run("wait 1");   // the meter starts; the arrow moves on its own wall-clock timer
        while (Middle(refs) < (start + end) / 2)
        {
            Thread.Sleep(5);
            Run("wait 0.02");
        }
        Run("press Submit", "wait 2", "wait 1.5");
        Assert.Equal("Mira lands on the far side.", Text("mainText"));
    }

    [Fact]
    public void LabyrinthStoppedOutsideLosesAndFastGivesLeeway()
    {
        foreach (var (past, line) in new[] { (3.5f, "Mira lands on the far side."), (10.5f, "Mira falls short and hits the ground hard.") })
        {
            var (refs, _, end) = StartMeter();
            // The arrow is held still just past the green run's end, at the example's Fast speed.
            refs.SetUpMeter(LabyrinthMinigame.START_POSITION, LabyrinthMinigame.END_POSITION, (int)(end + past - 40.5f), 0);
            Run("wait 1", "press Submit", "wait 2", "wait 1.5");
            Assert.Equal(line, Text("mainText"));
        }
    }
}
