using System;
using System.Linq;
using ObmeRia.BookOfRegrets.Minigames.Furnace;
using ObmeRia.BookOfRegrets.Minigames.Labyrinth;
using ObmeRia.VisualNovel.Dialogues;
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneBuilders
{
    /// <summary>
    /// The Furnace's quick-time minigame: its canvas with a QTE location for each input area and
    /// the QTE button prefab; its result blocks lead on to the next block.
    /// </summary>
    static GameObject FurnaceMinigamePrefab(DialogueBlock next)
    {
        var game = new GameObject("FurnaceMinigame").AsPrefab().AddComponent<FurnaceMinigame>();
        game.dialogueBlockSuccess = Result("FurnaceEscaped", "* slams the furnace door on the creature.", next);
        game.dialogueBlockFailure = Result("FurnaceBurned", "The creature's claws rake *'s back.", next);
        game.dialogueBlockHitByMonsterFailure = Result("FurnaceCaught", "The creature catches * yet again.", next);
        game.NumQTEs = 3;
        game.MinQTETime = 1.5f;
        game.MaxQTETime = 3f;
        var canvas = game.FurnaceMinigameCanvas = Make("FurnaceMinigameCanvas", game.gameObject);
        var refs = canvas.AddComponent<FurnaceMinigameRefs>();
        refs.QTEPanelLocations = Enum.GetValues<QTELocationInfo.InputArea>().Select(area =>
        {
            var location = Make(area.ToString(), canvas, typeof(QTELocationInfo));
            location.GetComponent<QTELocationInfo>().inputArea = area;
            return location;
        }).ToList();
        var button = new GameObject("QTEButtonObject").AsPrefab().AddComponent<QTEButtonObject>();
        Place(button, Place(button, button.gameObject, "QTEInputPanel")[0], "QTEInputImage");
        refs.QTEButtonPrefab = button.gameObject;
        return game.gameObject;
    }

    /// <summary>The Labyrinth's meter minigame: its canvas with the arrow and the area prefabs.</summary>
    static GameObject LabyrinthMinigamePrefab(DialogueBlock next)
    {
        var game = new GameObject("LabyrinthMinigame").AsPrefab().AddComponent<LabyrinthMinigame>();
        game.dialogueBlockSuccess = Result("LabyrinthLanded", "* lands on the far side.", next);
        game.dialogueBlockFailure = Result("LabyrinthFell", "* falls short and hits the ground hard.", next);
        game.MeterArrowSpeed = LabyrinthMinigame.MeterSpeed.Fast;
        game.MeterDifficultySetting = LabyrinthMinigame.MeterDifficulty.Easy;
        var canvas = game.LabyrinthMinigameCanvas = Make("LabyrinthMinigameCanvas", game.gameObject);
        var refs = canvas.AddComponent<LabyrinthMinigameRefs>();
        refs.MeterArrowsTransform = (RectTransform)Make("MeterArrowsTransform", canvas, typeof(Animator)).transform;
        refs.GreenAreaPrefab = Make("GreenArea", null, typeof(Image)).AsPrefab();
        refs.RedAreaPrefab = Make("RedArea", null, typeof(Image)).AsPrefab();
        return game.gameObject;
    }

    static GameObject Result(string id, string text, DialogueBlock next)
        => Block(id, (text, d => d.nextDialogueBlock = next.gameObject)).gameObject;
}
