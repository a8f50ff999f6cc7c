/*
 * Builds two minigame prefabs the same way: a new prefab object carries the minigame component and
 * its settings, and its canvas child carries a refs component that holds the UI pieces. The
 * furnace builder also makes one QTE location per input area under the canvas and a separate
 * button prefab. It wires its caught-by-monster failure block to lead on to the block it is given.
 */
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
    /// the QTE button prefab; its hit-by-monster block leads on to the next block.
    /// </summary>
    static FurnaceMinigame FurnaceMinigamePrefab(DialogueBlock next)
    {
        var game = new GameObject("FurnaceMinigame").AsPrefab().AddComponent<FurnaceMinigame>();
        game.dialogueBlockHitByMonsterFailure = Result("FurnaceCaught", "The creature catches * yet again.", next);
        game.NumQTEs = 3;
        game.MinQTETime = 1.5f;
        game.MaxQTETime = 3f;
        var canvas = game.FurnaceMinigameCanvas = Make("FurnaceMinigameCanvas", game.gameObject);
        var refs = canvas.AddComponent<FurnaceMinigameRefs>();
        // One location object per value of the InputArea enum, in enum order, each named after its
        // value and holding that same value as its inputArea.
        refs.QTEPanelLocations = Enum.GetValues<QTELocationInfo.InputArea>().Select(area =>
        {
            var location = Make(area.ToString(), canvas, typeof(QTELocationInfo));
            location.GetComponent<QTELocationInfo>().inputArea = area;
            return location;
        }).ToList();
        var button = new GameObject("QTEButtonObject").AsPrefab().AddComponent<QTEButtonObject>();
        // The inner Place runs first: it fills QTEInputPanel with a child of the button and
        // returns it. The outer Place then puts QTEInputImage under that panel, so the image sits
        // in the panel, which sits in the button.
        Place(button, Place(button, button.gameObject, "QTEInputPanel")[0], "QTEInputImage");
        refs.QTEButtonPrefab = button.gameObject;
        return game;
    }

    /// <summary>The Labyrinth's meter minigame: its canvas with the arrow and the area prefabs.</summary>
    static LabyrinthMinigame LabyrinthMinigamePrefab()
    {
        var game = new GameObject("LabyrinthMinigame").AsPrefab().AddComponent<LabyrinthMinigame>();
        game.MeterArrowSpeed = LabyrinthMinigame.MeterSpeed.Fast;
        game.MeterDifficultySetting = LabyrinthMinigame.MeterDifficulty.Easy;
        var canvas = game.LabyrinthMinigameCanvas = Make("LabyrinthMinigameCanvas", game.gameObject);
        var refs = canvas.AddComponent<LabyrinthMinigameRefs>();
        // The cast throws unless the new object's transform is a RectTransform.
        refs.MeterArrowsTransform = (RectTransform)Make("MeterArrowsTransform", canvas, typeof(Animator)).transform;
        // The area prefabs get no parent, so they stand apart from the canvas.
        refs.GreenAreaPrefab = Make("GreenArea", null, typeof(Image)).AsPrefab();
        refs.RedAreaPrefab = Make("RedArea", null, typeof(Image)).AsPrefab();
        return game;
    }
}
