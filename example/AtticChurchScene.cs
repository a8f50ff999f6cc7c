using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Minigames.Attic;
using ObmeRia.BookOfRegrets.Minigames.General;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class SceneBuilders
{
    /// <summary>The Attic's illusion: the minigame holding its canvas, the fake crash screens hidden with their texts.</summary>
    static GameObject AtticIllusion()
    {
        var minigame = new GameObject("AtticMinigame").AsPrefab().AddComponent<AtticMinigame>();
        var canvas = minigame.AtticMinigameCanvas = Make("AtticMinigameCanvas", minigame.gameObject);
        var refs = canvas.AddComponent<AtticMinigameRefs>();
        foreach (string screen in new[] { "WindowsIllusion", "MacIllusion", "AndroidIllusion", "IphoneIllusion" })
        {
            var shown = Place(refs, canvas, screen)[0];
            Place(refs, shown, screen + "Text");
            Hide(shown);
        }
        Hide(Place(refs, refs.MacIllusion, "MacIllusionCover2"));
        return minigame.gameObject;
    }

    /// <summary>
    /// The Church's puzzle: the minigame holding its canvas (a cursor for keys and controllers, the leave button, the
    /// leave pop-up and its buttons), two areas with a piece each and a decoy area. The pieces lie 275 below the
    /// middle and the areas 275 above, half a second apart for the cursor at full tilt.
    /// </summary>
    static DragAndDropMinigame DragAndDropPuzzle()
    {
        var minigame = new GameObject("DragAndDropMinigame").AsPrefab().AddComponent<DragAndDropMinigame>();
        minigame.BackgroundImage = new Sprite { name = "BrokenWindow" };
        var canvas = minigame.DragAndDropMinigameCanvas = Make("DragAndDropMinigameCanvas", minigame.gameObject);
        var refs = canvas.AddComponent<DragAndDropMinigameRefs>();
        ((RectTransform)Place(refs, canvas, "ControllerCursor")[0].transform).sizeDelta = new Vector2(40, 40);
        Place(refs, Wire(Make("LeaveButton", canvas), refs.LeaveMinigame), "LeaveButtonText");
        var popUp = Place(refs, canvas, "LeavePopUp")[0];
        Place(refs, Wire(Place(refs, popUp, "LeavePopUpCancelButton")[0], refs.CancelLeaveMinigamePopUp), "CancelReturnButtonText");
        Place(refs, Wire(Make("YesReturnButton", popUp), refs.ConfirmLeaveMinigame), "YesReturnButtonText");
        Hide(popUp);
        minigame.DADAreas = new List<GameObject> { Area("Area1", 1, -275), Area("Area2", 2, 275), Area("DecoyArea", 0, 0) };
        minigame.DADPieces = new List<GameObject> { Piece("Piece1", 1, -275), Piece("Piece2", 2, 275) };
        return minigame;
    }

    static GameObject Area(string name, int number, float x)
    {
        var area = Clickable(name, DragAndDropMinigameRefs.DAD_AREA, 200).AddComponent<DragAndDropArea>();
        area.AreaNumber = number;
        area.FalseArea = number == 0;
        area.XPosition = x;
        area.YPosition = 275;
        return Wire(area.gameObject, area.InsertPiece);
    }

    static GameObject Piece(string name, int number, float x)
    {
        var go = Clickable(name, DragAndDropMinigameRefs.DAD_PIECE, 150);
        go.AddComponent<Animator>();
        go.transform.localPosition = new Vector3(x, -275, 0);
        var piece = go.AddComponent<DragAndDropPiece>();
        piece.PieceNumber = number;
        piece.PieceWidth = piece.PieceHeight = 150;
        piece.CorrectAreaSprite = new Sprite { name = name + "Glass" };
        Hide(piece.PieceCheckmark = Make(name + "Checkmark", go), piece.PieceCross = Make(name + "Cross", go));
        return Wire(go, piece.SelectPiece);
    }

    /// <summary>A prefab that the cursor can hit: an image of that size, tagged.</summary>
    static GameObject Clickable(string name, string tag, float size)
    {
        var go = new GameObject(name).AsPrefab();
        go.tag = tag;
        go.AddComponent<Image>().rectTransform.sizeDelta = new Vector2(size, size);
        return go;
    }

    /// <summary>A button on the object, calling the method as the inspector wires it.</summary>
    static GameObject Wire(GameObject go, UnityAction call)
    {
        go.AddComponent<Button>().onClick.AddPersistentListener(call);
        return go;
    }
}
