/*
 * Holds one selectable piece and the single global selection that every piece shares. Selecting
 * toggles a piece and replaces any earlier selection. DragAndDropArea.InsertPiece reads the
 * selected piece's number, size and sprite, then calls CorrectInsert or WrongInsert. Each of these
 * marks the piece, frees the area it occupied before and clears the selection.
 */
using UnityEngine;
using UnityEngine.UI;

using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.Minigames.General {
    #region classes

    public class DragAndDropPiece : MonoBehaviour {

        #region enums

        public enum PieceState {

            Default,
            Correct,
            Wrong

        }

        #endregion enums

        #region constants

        public const string SELECTED = "Selected";
        public const string HIGHLIGHTED = "Highlighted";

        #endregion constants

        #region inspector variables

        public Image PieceObjectImage;  //this pieces image object

        public Sprite CorrectAreaSprite;    //the sprite to put in a corrent DADArea

        public AudioSource ClickAudioSource;

        public GameObject PieceCheckmark;
        public GameObject PieceCross;

        #endregion inspector variables

        #region private variables

        /// <summary>
        /// Read by DragAndDropArea to size its image when this piece is inserted.
        /// </summary>
        public float PieceWidth;    //the width of this pieces sprite in the parents scale
        public float PieceHeight;   //the height of this pieces sprite in the parents scale

        /// <summary>
        /// Only one piece is selected at a time. DragAndDropArea reads its fields while inserting,
        /// so the selection must stay set until the area has updated its own image.
        /// </summary>
        public static DragAndDropPiece CurrentlySelectedPiece;  //globally selected piece

        [HideInInspector]
        public DragAndDropArea CurrentDroppedArea;      //the current dropped area for this piece

        /// <summary>
        /// Compared with DragAndDropArea.AreaNumber to decide whether an insert is correct or
        /// wrong.
        /// </summary>
        public int PieceNumber;                         //number of this piece to know where it should go

        [HideInInspector]
        public bool Selected;                           //if this specific piece is selected or not 

        [HideInInspector]
        public PieceState ThisPieceState;

        #endregion private variables

        #region components

        private Animator pieceAnimator;

        #endregion components

        #region start methods

        private void Awake() {

            pieceAnimator = GetComponent<Animator>();

            ClickAudioSource.volume = DataContainer.SFXVolume;

        }

        #endregion start methods

        #region main methods

        public void SelectPiece() {

            // A piece placed correctly cannot be picked up again.
            if (ThisPieceState == PieceState.Correct)
                return;

            if (Selected) {

                DeselectPiece();

            }

            else {

                // Clears the old selection's flag and animation before this piece takes its place.
                if (CurrentlySelectedPiece != null) {

                    //only one piece allowed at a time
                    DeselectPiece();
                
                }

                CurrentlySelectedPiece = this;
                Selected = true;
                pieceAnimator.SetBool(SELECTED, true);

            }

        }

        public static void DeselectPiece() {

            if (CurrentlySelectedPiece == null)
                return;

            CurrentlySelectedPiece.Selected = false;
            CurrentlySelectedPiece.pieceAnimator.SetBool(SELECTED, false);
            CurrentlySelectedPiece = null;

        }

        public void CorrectInsert(DragAndDropArea newDADArea) {

            ClickAudioSource.Play();

            PieceCheckmark.SetActive(true);
            PieceCross.SetActive(false);

            ThisPieceState = PieceState.Correct;

            // Moving a piece frees the area it occupied before; that area ignores the call if it
            // is itself marked correct.
            if (CurrentDroppedArea != null) {

                CurrentDroppedArea.SetAreaImageToEmpty();

            }

            CurrentDroppedArea = newDADArea;

            // The selection is cleared last, after the area has already sized and set its image
            // from this piece.
            DeselectPiece();

        }

        public void WrongInsert(DragAndDropArea newDADArea) {

            ClickAudioSource.Play();

            PieceCross.SetActive(true);
            PieceCheckmark.SetActive(false);

            ThisPieceState = PieceState.Wrong;

            // Dropping again on the area the piece already occupies keeps that area's image, which
            // the area has just set to this piece's sprite.
            if (CurrentDroppedArea == newDADArea) {

            }

            else if (CurrentDroppedArea != null) {

                CurrentDroppedArea.SetAreaImageToEmpty();

            }

            CurrentDroppedArea = newDADArea;

            DeselectPiece();

        }

        public bool IsComplete() {

            if (ThisPieceState == PieceState.Correct) {

                return true;

            }

            else {

                return false;

            }

        }

        #endregion main methods

    }

    #endregion classes

}
