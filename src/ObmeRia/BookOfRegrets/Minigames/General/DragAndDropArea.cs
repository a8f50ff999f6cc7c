using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Minigames.General {
    #region classes

    public class DragAndDropArea : MonoBehaviour {

        #region enums

        public enum AreaState {

            Default,
            Correct,
            Wrong

        }

        #endregion enums

        #region constants

        public const string NOTHING = "Characters/nothing";

        #endregion constants

        #region inspector variables

        public Image ImageArea;     //the image object reference

        public float XPosition;     //the local pos to spawn x postion
        public float YPosition;     //the local pos to spawn y postion
        public float Width;         //the width of the area in the parents scale
        public float Height;        //the height of the area in the parents scale

        public bool FalseArea;      //this is it's a decoy area

        public int AreaNumber;      //number of this area to know which piece should go here

        [HideInInspector]
        public AreaState ThisAreaState;

        #endregion inspector variables

        #region private variables

        /// <summary>
        /// Static counters are shared by every area in the scene, so only one rebus can be tracked
        /// at a time; SetNumberOfPieces resets them for each new game.
        /// </summary>
        private static int numPieces = 0;                           //the total number of pieces in the current game, set by DragAndDropMinigameRefs
        private static int numPiecesValidated = 0;                  //the total number of pieces currently correctly inserted

        /// <summary>
        /// Only created in Awake and never filled or cleared by the areas shown here.
        /// </summary>
        public static List<DragAndDropArea> dadAreaListStatic;      //a list for the dad areas on screen at a given time

        private bool insertingPiece;
        private bool empty = true;

        #endregion private variables

        #region main methods

        private void Awake() {

            if (dadAreaListStatic == null) {

                dadAreaListStatic = new List<DragAndDropArea>();

            }

        }

        /// <summary>
        /// Call before any piece is inserted, because it zeroes the validated count; pcs should
        /// count only non-decoy areas or the win check never matches.
        /// </summary>
        public static void SetNumberOfPieces(int pcs) {

            numPieces = pcs;

            numPiecesValidated = 0;
        
        }

        /// <summary>
        /// A Correct area is locked: later sprite changes are ignored so a validated spot cannot be
        /// overwritten.
        /// </summary>
        public void ChangeImageSprite(Sprite sprt, bool complete) {
            
            if (IsComplete())
                return;

            // Sizes the inner image from the selected piece, so CurrentlySelectedPiece must be
            // non-null when this runs.
            AlterInnerImageSize();

            ImageArea.sprite = sprt;

            empty = false;

            if (complete) {

                ThisAreaState = AreaState.Correct;

            }

            else {

                ThisAreaState = AreaState.Wrong;            

            }

        }

        private void AlterInnerImageSize() {

            RectTransform rtc = ImageArea.GetComponent<RectTransform>();

            rtc.sizeDelta = new Vector2(DragAndDropPiece.CurrentlySelectedPiece.PieceWidth, DragAndDropPiece.CurrentlySelectedPiece.PieceHeight);

        }

        /// <summary>
        /// Correct areas keep their sprite; only Default or Wrong areas can be cleared back to the
        /// blank resource.
        /// </summary>
        public void SetAreaImageToEmpty() {

            if (IsComplete())
                return;

            ImageArea.sprite = (Sprite)Resources.Load(NOTHING, typeof(Sprite));

            empty = true;

        }

        public bool IsComplete() {
                                       
            if (ThisAreaState == AreaState.Correct) {

                return true;

            }

            else {

                return false;

            }

        }

        public bool IsEmpty() {

            if (empty) {

                return true;

            }

            else {

                return false;

            }

        }

        /// <summary>
        /// Does nothing with no piece selected; the piece's number must equal AreaNumber for a
        /// correct placement, so a decoy area whose number matches no piece is always wrong.
        /// </summary>
        public void InsertPiece() {

            if (DragAndDropPiece.CurrentlySelectedPiece == null)
                return;

            int newPieceNumber = DragAndDropPiece.CurrentlySelectedPiece.PieceNumber;
            bool edited = false;

            if (AreaNumber == newPieceNumber) {

                //correct
                edited = true;
                // Counted before the sprite change, and nothing decrements it, so a correct area
                // must never be re-validated; the Correct lock and the piece refusing reselection
                // keep that from happening.
                numPiecesValidated++;

                ChangeImageSprite(DragAndDropPiece.CurrentlySelectedPiece.CorrectAreaSprite, true);
                // CorrectInsert deselects the piece, so it must run after the sprite change, which
                // still reads the selected piece's size.
                DragAndDropPiece.CurrentlySelectedPiece.CorrectInsert(this);

            }

            if (edited) {

                CheckForMinigameComplete();

            }

            else {

                // A wrong piece dropped on an already-correct area leaves both the area and the
                // piece untouched.
                if (IsComplete())
                    return;

                // The wrong piece still shows its own sprite on the area, marked Wrong.
                ChangeImageSprite(DragAndDropPiece.CurrentlySelectedPiece.CorrectAreaSprite, false);
                DragAndDropPiece.CurrentlySelectedPiece.WrongInsert(this);

            }
        
        }

        /// <summary>
        /// Equality test: with 3 real areas, the third correct insert raises the completion event
        /// exactly once.
        /// </summary>
        public void CheckForMinigameComplete() {

            if (numPiecesValidated == numPieces) {

                EventManager.RaiseDragAndDropDisplayComplete();

            }

        }

        #endregion main methods


    }

    #endregion classes

}
