/*
 * Runs the on-screen side of a drag-and-drop round. It places the area and piece prefabs, picks
 * the button hints for the current control type, fills in localized text and sets effect volumes.
 * With controller or keyboard, Update moves a virtual cursor that wraps across the screen edges,
 * turns Submit into clicks on what lies under it, and scrolls the pieces list. Both cursor mode
 * and mouse mode handle deselect and leave. The leave popup pauses the cursor until it closes, and
 * confirming it raises the leave event that DragAndDropMinigame treats as a failure.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine.EventSystems;

namespace ObmeRia.BookOfRegrets.Minigames.General {

    #region classes

    public class DragAndDropMinigameRefs : MonoBehaviour {

        #region constants

        /// <summary>
        /// Input Manager axis and button names, read through Input.GetAxis and Input.GetButton in
        /// Update.
        /// </summary>
        public const string HORIZONTAL = "Horizontal";
        public const string VERTICAL = "Vertical";
        public const string SUBMIT = "Submit";
        public const string CANCEL = "Cancel";
        public const string ESCAPE = "Escape";
        public const string SCROLL_CONTROLLER_VERTICAL = "ScrollControllerVertical";
        public const string SCROLL_KEYS_VERTICAL_POSITIVE = "ScrollKeysVerticalPositive";
        public const string SCROLL_KEYS_VERTICAL_NEGATIVE = "ScrollKeysVerticalNegative";

        /// <summary>
        /// Tags that Update's Submit raycast uses to decide how to activate each UI object under
        /// the cursor.
        /// </summary>
        public const string DAD_AREA = "DragAndDropArea";
        public const string DAD_PIECE = "DragAndDropPiece";
        public const string DAD_BUTTON = "DragAndDropButton";

        #endregion constants

        #region inspector variables

        public GameObject ControllerCursor;

        public Image DisplayImage;                  //the current image canvas's image

        public GameObject ImageAreas;               //the current image canvas's image areas

        public GameObject ObjectsContainerContent;  //where to instantiate the drag and drop pieces

        public GameObject LeavePopUp;               //the leave popup
        public GameObject LeavePopUpCancelButton;   //the cancel button for the leave popup

        #endregion inspector variables

        #region various variables

        /// <summary>
        /// Cursor speed in units per second, before the extra 5.5 factor applied in Update.
        /// </summary>
        public float xSpeed = 100.0f;
        public float ySpeed = 100.0f;

        /// <summary>
        /// Static, so every instance shares the size measured by whichever instance woke most
        /// recently.
        /// </summary>
        private static float cursorHeight;
        private static float cursorWidth;

        public Animator PuzzleCompleteAnimator;

        public Scrollbar PieceObjectsScrollbar;

        public GameObject DeselectButtonPanel;

        public Text DragAndDropDescription;
        public Text ObjectsPanelText;
        public Text DeselectButtonText;
        public Text LeaveButtonText;
        public Text ConfirmButtonDescriptorText;
        public Text DeselectButtonDescriptorText;
        public Text ScrollObjectsDescriptorText;
        public Text ExitButtonDescriptorText;
        public Text YesReturnButtonText;
        public Text CancelReturnButtonText;

        public AudioSource MGHighlightedAudio;
        public AudioSource MGPressedAudio;
        public AudioSource MGBackOutAudio;

        public GameObject ExitButtonInfoPanel;
        public Image ExitButtonImage;

        public GameObject ConfirmButtonInfoPanel;
        public Image ConfirmButtonImage;

        public GameObject DeselectButtonInfoPanel;
        public Image DeselectButtonImage;

        public GameObject ScrollObjectsInfoPanel;
        public Image ScrollObjectsImage;

        /// <summary>
        /// cursorOn is fixed by CursorSetUp from the control type. usingCursor is switched off
        /// while the leave popup has focus and back on after it closes.
        /// </summary>
        private bool cursorOn;      //if the cursor can be used or not
        private bool usingCursor;   //if it is currently being used or not

        #endregion various variables

        #region onscreen variables

        private Resolution reso;
        /// <summary>
        /// Screen size widened by half a cursor, so the cursor can go half its size past an edge
        /// before it wraps.
        /// </summary>
        private float resoWidthMax;
        private float resoHeightMax;

        /// <summary>
        /// Set in any frame where the cursor was wrapped, so that frame skips the normal move.
        /// </summary>
        private bool flipCursorPosition;

        private bool leavePopUpOpen;

        #endregion onscreen variables

        #region main methods

        private void OnEnable() {

            EventManager.onDragAndDropDisplayComplete += FinishMinigame;

        }

        private void OnDisable() {

            EventManager.onDragAndDropDisplayComplete -= FinishMinigame;

        }

        private void Awake() {

            // Read once in Awake, so the wrap bounds keep the resolution from when the canvas was
            // created.
            reso = Screen.currentResolution;

            cursorWidth = ControllerCursor.GetComponent<RectTransform>().rect.width;
            cursorHeight = ControllerCursor.GetComponent<RectTransform>().rect.height;

            // Example: a 1920-wide screen and a 40-wide cursor give 1940, so the cursor wraps once
            // its x passes 970 either way.
            resoWidthMax = reso.width + (cursorWidth/2);
            resoHeightMax = reso.height + (cursorHeight/2);

        }

        /// <summary>
        /// Must run before input is handled, since it sets cursorOn through CursorSetUp. Setting
        /// the piece count here also zeroes the validated count shared by all areas.
        /// </summary>
        public void SetUpRefs(int pieces, Sprite bgImage, List<GameObject> DADAreas, List<GameObject> DADPieces) {

            DragAndDropArea.SetNumberOfPieces(pieces);

            DisplayImage.sprite = bgImage;

            foreach (GameObject imageAreaObject in DADAreas) {

                DragAndDropArea thisDADer = imageAreaObject.GetComponent<DragAndDropArea>();

                // Copies of the prefabs are placed, not the prefabs themselves. The position comes
                // from the prefab's own area settings, read before copying.
                GameObject newImageArea = Instantiate(imageAreaObject);
                // Passing false keeps the copy's local values instead of recomputing them against
                // the new parent.
                newImageArea.transform.SetParent(ImageAreas.transform, false);
                newImageArea.transform.localPosition = new Vector2(thisDADer.XPosition, thisDADer.YPosition);
                // Forces a unit local scale on the copy, whatever scale the prefab carried.
                newImageArea.transform.localScale = new Vector2(1, 1);

            }

            foreach (GameObject dadPieceObject in DADPieces) {

                GameObject newDADPiece = Instantiate(dadPieceObject);
                newDADPiece.transform.SetParent(ObjectsContainerContent.transform, false);

            }

            CursorSetUp();
            ControllerIconSetUp();

        }
        
        /// <summary>
        /// Only controller and keyboard use the virtual cursor. Touch and mouse hide it and leave
        /// cursorOn false, which sends Update into its no-cursor branch.
        /// </summary>
        private void CursorSetUp() {

            switch (GameSettings.controlType) {

                case ControlTypes.Controller:
                case ControlTypes.Keyboard:

                    cursorOn = true;
                    usingCursor = true;
                    ControllerCursor.SetActive(true);

                    break;

                case ControlTypes.TouchMode:
                case ControlTypes.Mouse:

                    cursorOn = false;
                    usingCursor = false;
                    ControllerCursor.SetActive(false);

                    break;

                default:

                    Debug.Log("<color=red><b>Invalid control type when setting up cursor in DragAndDropMinigameRefs.</b></color>");

                    break;

            }

        }

        /// <summary>
        /// Chooses which hint panels stay visible and which icon sprites they show, loaded from
        /// Resources by path. Touch hides every hint; mouse hides the confirm and scroll hints.
        /// Keyboard and controller hide the on-screen deselect button, leaving deselect to the
        /// Cancel input read in Update.
        /// </summary>
        private void ControllerIconSetUp() {

            switch (GameSettings.controlType) {

                case ControlTypes.TouchMode:

                    ExitButtonInfoPanel.SetActive(false);
                    ConfirmButtonInfoPanel.SetActive(false);
                    DeselectButtonInfoPanel.SetActive(false);
                    ScrollObjectsInfoPanel.SetActive(false);

                    break;

                case ControlTypes.Mouse:

                    ScrollObjectsInfoPanel.SetActive(false);
                    ConfirmButtonInfoPanel.SetActive(false);

                    ExitButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/key_esc", typeof(Sprite));
                    DeselectButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/key_backspace", typeof(Sprite));

                    break;

                case ControlTypes.Keyboard:

                    DeselectButtonPanel.SetActive(false);

                    ExitButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/key_esc", typeof(Sprite));
                    ConfirmButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/key_enter", typeof(Sprite));
                    DeselectButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/key_backspace", typeof(Sprite));
                    ScrollObjectsImage.sprite = (Sprite)Resources.Load("ControllerIcons/Keyboard/keys_p_L", typeof(Sprite));

                    break;

                case ControlTypes.Controller:

                    DeselectButtonPanel.SetActive(false);

                    // Each pair of PlayStation or Xbox console types shares one icon set. Other
                    // console types keep the prefab's sprites and log an error.
                    switch (GameSettings.consoleType) {

                        case ConsoleTypes.PlayStation4:
                        case ConsoleTypes.PlayStation3:

                            ExitButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/PlayStation/ps_square_button", typeof(Sprite));
                            ConfirmButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/PlayStation/ps_cross_button", typeof(Sprite));
                            DeselectButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/PlayStation/ps_circle_button", typeof(Sprite));
                            ScrollObjectsImage.sprite = (Sprite)Resources.Load("ControllerIcons/PlayStation/ps_right_stick", typeof(Sprite));

                            break;

                        case ConsoleTypes.XboxOne:
                        case ConsoleTypes.Xbox360:

                            ExitButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Xbox/xbox_x_button", typeof(Sprite));
                            ConfirmButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Xbox/xbox_a_button", typeof(Sprite));
                            DeselectButtonImage.sprite = (Sprite)Resources.Load("ControllerIcons/Xbox/xbox_b_button", typeof(Sprite));
                            ScrollObjectsImage.sprite = (Sprite)Resources.Load("ControllerIcons/Xbox/xbox_right_stick", typeof(Sprite));

                            break;

                        default:

                            Debug.Log("<color=red><b>Unsupported Console Type in DADMinigameRefs ControllerSetUp.</b></color>");

                            break;

                    }

                    break;

                default:

                    Debug.Log("<color=red><b>Invalid control type when setting up controller icon references in DragAndDropMinigameRefs.</b></color>");

                    break;

            }

        }

        /// <summary>
        /// Labels take their strings from Localization once, at call time, and are not updated
        /// afterward.
        /// </summary>
        public void SetLocalizedText() {

            DragAndDropDescription.text = ObmeRia.BookOfRegrets.Localizing.Localization.SelectAndDropTheItems;
            ObjectsPanelText.text = ObmeRia.BookOfRegrets.Localizing.Localization.Objects;
            DeselectButtonText.text = ObmeRia.BookOfRegrets.Localizing.Localization.Deselect;
            LeaveButtonText.text = ObmeRia.BookOfRegrets.Localizing.Localization.Leave;

            ConfirmButtonDescriptorText.text = ObmeRia.BookOfRegrets.Localizing.Localization.SelectObjectConfirm;
            DeselectButtonDescriptorText.text = ObmeRia.BookOfRegrets.Localizing.Localization.DeselectObject;
            ScrollObjectsDescriptorText.text = ObmeRia.BookOfRegrets.Localizing.Localization.ScrollObjects;
            ExitButtonDescriptorText.text = ObmeRia.BookOfRegrets.Localizing.Localization.ExitMinigame;

            YesReturnButtonText.text = ObmeRia.BookOfRegrets.Localizing.Localization.Yes;
            CancelReturnButtonText.text = ObmeRia.BookOfRegrets.Localizing.Localization.Cancel;

        }

        /// <summary>
        /// Effect sources take the stored SFX volume once, at setup.
        /// </summary>
        public void SetSoundVolumes() {

            MGHighlightedAudio.volume = DataContainer.SFXVolume;
            MGPressedAudio.volume = DataContainer.SFXVolume;
            MGBackOutAudio.volume = DataContainer.SFXVolume;

        }

        /// <summary>
        /// Update has three modes: cursor active, cursor paused while the leave popup has focus,
        /// and no cursor, in which only mouse mode reads keys.
        /// </summary>
        private void Update() {

            if (cursorOn) {

                if (usingCursor) {

                    flipCursorPosition = false;

                    float xShift = Input.GetAxis(HORIZONTAL) * xSpeed;
                    float yShift = Input.GetAxis(VERTICAL) * ySpeed;

                    // Example: axis 1, speed 100 and a 0.016 s frame give 100 × 0.016 × 5.5 = 8.8
                    // units of movement that frame.
                    xShift *= Time.deltaTime * 5.5f;
                    yShift *= Time.deltaTime * 5.5f;

                    float cursorX = ControllerCursor.transform.localPosition.x;
                    float cursorY = ControllerCursor.transform.localPosition.y;

                    // Crossing the right bound puts the cursor at the left side, inset by half its
                    // width. With a 970 bound and a 40-wide cursor it lands at -950.
                    if (cursorX > resoWidthMax / 2) {

                        flipCursorPosition = true;

                        cursorX = ((resoWidthMax / 2) - (cursorWidth/2)) * -1;
                        ControllerCursor.transform.localPosition = new Vector2(cursorX, cursorY);

                    }

                    else if (cursorX < (resoWidthMax / 2) * -1) {

                        flipCursorPosition = true;

                        cursorX = (resoWidthMax / 2) - (cursorWidth / 2);
                        ControllerCursor.transform.localPosition = new Vector2(cursorX, cursorY);
                    
                    }


                    // The vertical wrap uses the x just computed, so crossing at a corner wraps
                    // both axes and both writes agree.
                    if (cursorY > resoHeightMax / 2) {

                        flipCursorPosition = true;

                        cursorY = ((resoHeightMax / 2) - (cursorHeight / 2)) * -1;
                        ControllerCursor.transform.localPosition = new Vector2(cursorX, cursorY);

                    }

                    else if (cursorY < (resoHeightMax / 2) * -1) {

                        flipCursorPosition = true;

                        cursorY = (resoHeightMax / 2) - (cursorHeight / 2);
                        ControllerCursor.transform.localPosition = new Vector2(cursorX, cursorY);

                    }

                    // After a wrap the move is skipped for this frame, so the shift is not added
                    // on top of the new position.
                    if (!flipCursorPosition) {

                        ControllerCursor.transform.Translate(xShift, yShift, 0);

                    }

                    // Submit acts like a click at the cursor. The raycast lists every UI object
                    // under that position, and each one tagged as an area, piece or button is
                    // activated, so overlapping targets all fire on one press.
                    if (Input.GetButtonDown(SUBMIT)) {

                        PointerEventData pointerEventData = new PointerEventData(EventSystem.current);
                        // The cursor's world position is passed directly as the screen position
                        // for the raycast.
                        pointerEventData.position = new Vector2(ControllerCursor.transform.position.x, ControllerCursor.transform.position.y);

                        List<RaycastResult> raycastResults = new List<RaycastResult>();

                        EventSystem.current.RaycastAll(pointerEventData, raycastResults);

                        foreach(RaycastResult rr in raycastResults) {

                            if (rr.gameObject.tag.Equals(DAD_AREA)) {

                                rr.gameObject.GetComponent<Button>().onClick.Invoke();

                            }

                            else if (rr.gameObject.tag.Equals(DAD_PIECE)) {

                                rr.gameObject.GetComponent<DragAndDropPiece>().SelectPiece();

                            }

                            else if (rr.gameObject.tag.Equals(DAD_BUTTON)) {

                                rr.gameObject.GetComponent<Button>().onClick.Invoke();

                            }

                        }

                    }

                    // The pieces scrollbar moves 0.02 per frame while input is held, so the scroll
                    // speed follows the frame rate. A positive stick value lowers the value, and
                    // the positive key raises it.
                    switch (GameSettings.controlType) {

                        case ControlTypes.Controller:

                            float controllerInput = Input.GetAxis(SCROLL_CONTROLLER_VERTICAL);

                            if (controllerInput > 0) {

                                PieceObjectsScrollbar.value -= 0.02f;

                            }

                            else if (controllerInput < 0) {

                                PieceObjectsScrollbar.value += 0.02f;

                            }

                            break;

                        case ControlTypes.Keyboard:

                            if (Input.GetButton(SCROLL_KEYS_VERTICAL_POSITIVE)) {

                                PieceObjectsScrollbar.value += 0.02f;

                            }

                            else if (Input.GetButton(SCROLL_KEYS_VERTICAL_NEGATIVE)) {

                                PieceObjectsScrollbar.value -= 0.02f;

                            }

                            break;

                        default:

                            Debug.Log("<color=red><b>Trying to set up scrollbar movement in DADMinigameRefs, but invalid control type is found.</b></color>");

                            break;

                    }

                    // Cancel drops the selected piece. Escape opens the leave popup, which turns
                    // usingCursor off for the frames that follow.
                    if (Input.GetButtonDown(CANCEL)) {

                        DeselectPieceFromRefs();

                    }

                    if (Input.GetButtonDown(ESCAPE)) {

                        LeaveMinigame();

                    }

                }

                else {

                    // While the popup holds focus, the cursor is frozen and only Cancel is read,
                    // closing the popup with the back-out sound.
                    if (leavePopUpOpen) {

                        if (Input.GetButtonDown(CANCEL)) {

                            MGBackOutAudio.Play();
                            CancelLeaveMinigamePopUp();

                        }

                    }

                }

            }

            else {

                // Without the cursor, only mouse mode reads keys: Cancel and Escape as in cursor
                // mode, or Cancel alone to close an open popup. Touch mode reads no keys here.
                if (!leavePopUpOpen) {

                    if (GameSettings.controlType == ControlTypes.Mouse) {

                        if (Input.GetButtonDown(CANCEL)) {

                            DeselectPieceFromRefs();

                        }

                        if (Input.GetButtonDown(ESCAPE)) {

                            LeaveMinigame();

                        }

                    }

                }

                else {

                    if (GameSettings.controlType == ControlTypes.Mouse) {

                        if (Input.GetButtonDown(CANCEL)) {

                            MGBackOutAudio.Play();
                            CancelLeaveMinigamePopUp();

                        }

                    }

                }

            }

        }

        public void DeselectPieceFromRefs() {

            DragAndDropPiece.DeselectPiece();

        }

        /// <summary>
        /// Subscribed to the display-complete event, so the completion animation starts as soon as
        /// the last correct piece lands, alongside DragAndDropMinigame's delayed win.
        /// </summary>
        public void FinishMinigame() {

            PuzzleCompleteAnimator.SetTrigger("Complete");

        }

        /// <summary>
        /// For controller and keyboard, focus moves to the popup's cancel button so navigation
        /// works inside the popup, and the cursor stops until the popup closes.
        /// </summary>
        public void LeaveMinigame() {

            LeavePopUp.SetActive(true);
            leavePopUpOpen = true;

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard) {

                EventSystem.current.SetSelectedGameObject(LeavePopUpCancelButton);
                usingCursor = false;

            }

        }

        public void CancelLeaveMinigamePopUp() {

            LeavePopUp.SetActive(false);
            leavePopUpOpen = false;
            // Clears the UI selection, so the cancel button does not stay focused behind the
            // cursor.
            EventSystem.current.SetSelectedGameObject(null);

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard) {

                StartCoroutine(CancelLeaveMinigamePopUpHelper());

            }

        }

        /// <summary>
        /// Waits to the end of the frame before turning the cursor back on. This frame's Update may
        /// run after the popup button's click, and it must not also treat the same Submit press as
        /// a click at the cursor.
        /// </summary>
        private IEnumerator CancelLeaveMinigamePopUpHelper() {

            yield return new WaitForEndOfFrame();
            usingCursor = true;

        }

        /// <summary>
        /// The leave is only raised here. DragAndDropMinigame fails the round on this event unless
        /// its win has already started.
        /// </summary>
        public void ConfirmLeaveMinigame() {

            EventManager.RaiseDragAndDropLeave();

        }

        #endregion main methods

    }

    #endregion classes

}
