/*
 * Drives the in-game menu, log and pop-up panels from button input, keeps the shared GameState
 * flags in step with them, and forwards character animation triggers and screen effects to their
 * Animators. Update reads input each frame: while not paused, Menu or Log opens the matching
 * panel; while paused, the state in GameState.menuState decides which panel Close shuts, and in
 * the pop-up state the vertical axis or keys move the journal scrollbar. Opening a panel sets
 * isPaused and menuState and records whether the bottom area was usable, and closing restores that
 * at the end of the frame through a coroutine. For controller and keyboard play, focus moves to a
 * panel button half a second after opening, and the choice button that was selected before opening
 * is sent back through EventManager on close. Character animators arrive through an EventManager
 * event, and AnimateCharacter searches the list last received.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine.Purchasing;
using ObmeRia.VisualNovel;
using ScreenEffectTypes = ObmeRia.VisualNovel.ScreenEffectTypes;

public class AnimatorFunctions : MonoBehaviour
{
    /// <summary>
    /// Input Manager button names read in Update; MENU_INPUT is also the name of the main Animator
    /// bool that shows the menu.
    /// </summary>
    public const string LOG_INPUT = "Log";
    public const string MENU_INPUT = "Menu";
    public const string CLOSE_INPUT = "Close";

	/// <summary>
	/// Axis and button names used only to scroll the journal while a pop-up is open.
	/// </summary>
	public const string SCROLL_CONTROLLER_VERTICAL = "ScrollControllerVertical";
	public const string SCROLL_KEYS_VERTICAL_POSITIVE = "ScrollKeysVerticalPositive";
	public const string SCROLL_KEYS_VERTICAL_NEGATIVE = "ScrollKeysVerticalNegative";
	/// <summary>
	/// Step added to or taken from the scrollbar value on each frame a scroll key is held, so speed
	/// follows frame rate; at 0.05 a full 0-to-1 scroll takes 20 frames.
	/// </summary>
	public static float JournalScrollSpeed = 0.05f;

    /// <summary>
    /// Trigger names on screenEffectAnimator, one for each case handled in PerformScreenEffect.
    /// </summary>
    public const string TAKE_DAMAGE_ANIM = "TakeDamage";
    public const string HEAL_ANIM = "Heal";
    public const string FADE_ANIM = "Fade";
    public const string VISION_ANIM = "Vision";
    public const string DEATH_ANIM = "Death";

    public Animator mainAnimator;
    EventSystem eventSystem;
    /// <summary>
    /// Choice button that had focus when the menu or log opened during a choice; it is sent back
    /// through EventManager on close so focus returns to it.
    /// </summary>
    GameObject lastSelectedChoice;
    /// <summary>
    /// Menu button that ClosePopUp gives focus back to; set through SetLastButtonOnOpenPopUp.
    /// </summary>
    GameObject lastButtonInMenu;

    public Button topLeftButton;
    public Button topRightButton;
    public CanvasGroup bottomArea;

    public AudioSource ButtonPressedAudio;
    public AudioSource ButtonBackOutAudio;

    public GameObject itemsButton;
    public GameObject closeItemsPanelButton;
    public CanvasGroup gamePanel;
    public CanvasGroup menuPanel;
    public CanvasGroup logPanel;

    public GameObject popUpPanelBackground;
    public Scrollbar journalsScrollbar;

    public GameObject closeLogPanelButton;

    public Animator popInAnimator;

    public Animator screenEffectAnimator;

    [HideInInspector]
    public List<Animator> characterAnimators;
    /// <summary>
    /// Whether the bottom area is made interactable again on close; captured on open because
    /// opening always turns it off.
    /// </summary>
    bool bottomAreaActive;

    /// <summary>
    /// Pop-up panel opened last; ClosePopUp and ClosePopUpCleanUp hide this object.
    /// </summary>
    GameObject thisPopUpPanel;

    /// <summary>
    /// Paired with OnDisable so a disabled object receives none of these events.
    /// </summary>
    void OnEnable()
    {
        EventManager.onSendCharacterAnimators += AssignCharacterAnimators;
		EventManager.onAnimateCharacter += AnimateCharacter;
        EventManager.onScreenEffect += PerformScreenEffect;
    }

    void OnDisable()
    {
        EventManager.onSendCharacterAnimators -= AssignCharacterAnimators;
		EventManager.onAnimateCharacter -= AnimateCharacter;
        EventManager.onScreenEffect -= PerformScreenEffect;
    }

    void Awake()
    {
        // Falls back to a lookup by name when nothing is assigned, so the scene needs objects
        // named MainCanvas and EventSystem.
        if (mainAnimator == null)
        {
            mainAnimator = GameObject.Find("MainCanvas").GetComponent <Animator>();
        }
        if (eventSystem == null)
        {
            eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
        }
    }

    void AssignCharacterAnimators (List<Animator> newCharAnimators)
    {
        // Replaces the list rather than appending, so only the animators from the latest event are
        // searched; the items are copied into a new list instead of keeping the sender's list.
        characterAnimators = new List<Animator>();
        for (int i = 0; i < newCharAnimators.Count; i++)
        {
            characterAnimators.Add(newCharAnimators[i]);
        }
    }

    void Update()
    {
        // The branches are exclusive on isPaused, so a press that opens a panel cannot also close
        // it in the same frame.
        if (!GameState.isPaused)
        {
            // Menu and Log open panels only in Normal or Choice state; in any other state they are
            // ignored.
            if (GameState.state == GameState.States.Normal || GameState.state == GameState.States.Choice)
            {
                // If both buttons are pressed in one frame, Menu wins.
                if (Input.GetButtonDown(MENU_INPUT))
                {
                    ButtonPressedAudio.Play();
                    OpenMenu();
                }
                else if (Input.GetButtonDown(LOG_INPUT))
                {
                    ButtonPressedAudio.Play();
                    OpenLog();
                }
            }
        }
        else if (GameState.isPaused)
        {
            if(GameState.menuState == GameState.MenuStates.PopUp)
            {
                if (Input.GetButtonDown(CLOSE_INPUT))
                {
                    ButtonBackOutAudio.Play();
                    ClosePopUp();
                }
            }
            else if (GameState.menuState == GameState.MenuStates.Normal)
            {
                // The main menu closes on either Close or Menu, so the Menu button toggles it.
                if (Input.GetButtonDown(CLOSE_INPUT) || Input.GetButtonDown(MENU_INPUT))
                {
                    ButtonBackOutAudio.Play();
                    eventSystem.SetSelectedGameObject(null);
                    CloseMenu();
                }
            }
            else if (GameState.menuState == GameState.MenuStates.Log)
            {
                if (Input.GetButtonDown(CLOSE_INPUT))
                {
                    ButtonBackOutAudio.Play();
                    eventSystem.SetSelectedGameObject(null);
                    CloseLog();
                }
            }

            // Runs after the close checks; if Close just shut the pop-up, menuState is already
            // Normal and scrolling is skipped this frame.
            if (GameState.menuState == GameState.MenuStates.PopUp)
            {
	           	switch(GameSettings.controlType)
	            {
	                case ControlTypes.Controller:
	                    // The controller moves the value by a fixed 0.003 per frame based only on
	                    // the axis sign, not on how far the stick is pushed, and positive axis
	                    // lowers the value while the positive key raises it.
	                    var controllerVerticalAxis = Input.GetAxis(SCROLL_CONTROLLER_VERTICAL);
	                    if (controllerVerticalAxis > 0.0f)
	                    {     
	                        journalsScrollbar.value -= 0.003f;
	                    }
	                    else if (controllerVerticalAxis < 0.0f)
	                    {
	                        journalsScrollbar.value += 0.003f;
	                    }  
	                    break;
	                case ControlTypes.Keyboard:
	                    if (Input.GetButton(SCROLL_KEYS_VERTICAL_POSITIVE))
	                    {
	                        journalsScrollbar.value += JournalScrollSpeed;
	                    }
	                    else if (Input.GetButton(SCROLL_KEYS_VERTICAL_NEGATIVE))
	                    {
	                        journalsScrollbar.value -= JournalScrollSpeed;
	                    }
	                    break;
	                // Touch and mouse get no per-frame scrolling here.
	                case ControlTypes.TouchMode:
	                    break;
	                case ControlTypes.Mouse:
	                    break;
	                default:
	                    Debug.Log("<color=red><b>Trying to set up journal scrollbar movement in AnimatorFunctions, but invalid control type is found.</b></color>");
	                    break;
	            }
            }
        }
    }

    public void SetLastButtonOnOpenPopUp(GameObject lastButton)
    {
        lastButtonInMenu = lastButton;
    }

    /// <summary>
    /// Moves focus only under controller or keyboard control; for touch and mouse nothing is
    /// selected.
    /// </summary>
    public void OnPopUpSetSelectedGameObject(GameObject newSelectedGameObject)
    {
        if(GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            eventSystem.SetSelectedGameObject(newSelectedGameObject);
        }      
    }

    //Called if Pop Up does not have a child menu.
    public void SpecialOnPopUpSetSelectedGameObject (GameObject newSelectedGameObject)
    {
        // Picks focus from the given object's children: if child 0 is missing or inactive, focus
        // goes to the first child of child 1, or to closeItemsPanelButton when there is no child
        // 1; otherwise it goes to the first child of child 0. For example, an object with two
        // children whose first is inactive focuses the first child of child 1. Whichever child is
        // picked must itself have a child.
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            if (newSelectedGameObject.transform.childCount < 1 || !newSelectedGameObject.transform.GetChild(0).gameObject.activeSelf)
            {
                if (newSelectedGameObject.transform.childCount < 2)
                {
                    eventSystem.SetSelectedGameObject(closeItemsPanelButton);
                }
                else
                {
                    eventSystem.SetSelectedGameObject(newSelectedGameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject);
                }
            }
            else
            {
                eventSystem.SetSelectedGameObject(newSelectedGameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject);
            }
        }
    }        
        
    public void OpenMenu()
    {
        GameState.isPaused = true;
        mainAnimator.SetBool(MENU_INPUT, true);
        // Counts the bottom area as active if it is interactable now or text is still being sent,
        // so closing can turn it back on even when it was not interactable at the moment of
        // opening.
        if (bottomArea.interactable || GameState.sendingText)
        {
            bottomAreaActive = true;
        }
        else
        {
            bottomAreaActive = false;
        }
        bottomArea.interactable = false;
        // The game panel is hidden by alpha but stays active; turning interactable off keeps it
        // from taking input under the menu.
        gamePanel.alpha = 0;
        gamePanel.interactable = false;
        menuPanel.interactable = true;
        GameState.menuState = GameState.MenuStates.Normal;
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            // The focus change waits half a second in SetObjectSelected, so the current choice
            // read here is still the one that had focus before the menu opened.
            StartCoroutine(SetObjectSelected(itemsButton));
            if (GameState.state == GameState.States.Choice )
            {
                //If there is a choice happening, remember the currently selected choice button
                lastSelectedChoice = eventSystem.currentSelectedGameObject;
            }
        }
    }

    public void CloseMenu()
    {
        // Focus is cleared at once, but panels and GameState are restored only at the end of the
        // frame by the coroutine, so isPaused stays true until then.
        eventSystem.SetSelectedGameObject(null);
        StartCoroutine(WaitAFrameThenCloseMenu());
    }

    IEnumerator WaitAFrameThenCloseMenu()
    {
        yield return new WaitForEndOfFrame();
        menuPanel.interactable = false;
        gamePanel.alpha = 1;
        gamePanel.interactable = true;
        mainAnimator.SetBool(MENU_INPUT, false);
        topLeftButton.interactable = true;
        topRightButton.interactable = true;
        if (bottomAreaActive)
        {
            bottomArea.interactable = true;
        }
        else
        {
            bottomArea.interactable = false;
        }
        GameState.isPaused = false;
        GameState.menuState = GameState.MenuStates.NotInMenu;
        // Only during a choice under controller or keyboard is lastSelectedChoice sent back; it
        // holds whatever was captured at the last open.
        if (GameState.state == GameState.States.Choice)
        {
            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                EventManager.RaiseSendLastSelectedChoice(lastSelectedChoice);
            }
        }
    }

    public void OpenLog()
    {
        // Unlike OpenMenu, keeps the game panel visible, disables the top buttons and activates
        // the log panel object itself; menuState Log makes Update close it only on Close.
        GameState.isPaused = true;
        topLeftButton.interactable = false;
        topRightButton.interactable = false;
        if (bottomArea.interactable || GameState.sendingText)
        {
            bottomAreaActive = true;
        }
        else
        {
            bottomAreaActive = false;
        }
        bottomArea.interactable = false;
        gamePanel.interactable = false;
        logPanel.gameObject.SetActive(true);
        logPanel.interactable = true;
        GameState.menuState = GameState.MenuStates.Log;
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            StartCoroutine(SetObjectSelected(closeLogPanelButton));
            if (GameState.state == GameState.States.Choice)
            {
                //If there is a choice happening, remember the currently selected choice button
                lastSelectedChoice = eventSystem.currentSelectedGameObject;
            }
        }
    }

    public void CloseLog()
    {
        eventSystem.SetSelectedGameObject(null);
        StartCoroutine(WaitAFrameThenCloseLog());
    }

    IEnumerator WaitAFrameThenCloseLog()
    {
        // Mirrors WaitAFrameThenCloseMenu, but deactivates the log panel instead of changing alpha
        // or the menu bool.
        yield return new WaitForEndOfFrame();
        logPanel.interactable = false;
        logPanel.gameObject.SetActive(false);
        gamePanel.interactable = true;
        topLeftButton.interactable = true;
        topRightButton.interactable = true;
        if (bottomAreaActive)
        {
            bottomArea.interactable = true;
        }
        else
        {
            bottomArea.interactable = false;
        }
        GameState.isPaused = false;
        GameState.menuState = GameState.MenuStates.NotInMenu;
        if (GameState.state == GameState.States.Choice)
        {
            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                EventManager.RaiseSendLastSelectedChoice(lastSelectedChoice);
            }
        }
    }

    public void OpenPopUp (GameObject PopUpType)
    {
        // Turns the menu panel off under the pop-up; ClosePopUp turns it back on and returns
        // menuState to Normal rather than NotInMenu.
        popUpPanelBackground.SetActive(true);
        thisPopUpPanel = PopUpType;
        thisPopUpPanel.SetActive(true);
        menuPanel.interactable = false;
        GameState.menuState = GameState.MenuStates.PopUp;
    }

    public void ClosePopUp()
    {
        popUpPanelBackground.SetActive(false);
        thisPopUpPanel.SetActive(false);
        menuPanel.interactable = true;
        GameState.menuState = GameState.MenuStates.Normal;
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            eventSystem.SetSelectedGameObject(lastButtonInMenu);
        }
    }

    /// <summary>
    /// Hides only the pop-up panel, leaving the background, the menu panel and menuState unchanged.
    /// </summary>
    public void ClosePopUpCleanUp()
    {
        thisPopUpPanel.SetActive(false);
    }

    //Called in menu opening.
    public IEnumerator SetObjectSelected(GameObject selectedObject)
    {
        // After the half-second wait, the selection is skipped if the menu or log has meanwhile
        // closed and menuState is back to NotInMenu.
        yield return new WaitForSeconds(0.5f);
        if (GameState.menuState != GameState.MenuStates.NotInMenu)
        {
            eventSystem.SetSelectedGameObject(selectedObject);
        }
    }
	
    /// <summary>
    /// Matches by GameObject name and acts on the first match only; unmatched names do nothing. The
    /// seven listed triggers are reset before the new one is set, so a trigger set earlier but not
    /// yet used cannot fire after it.
    /// </summary>
    public void AnimateCharacter(string charName, CharAnimParams charAnimParam)
    {
		for (int i = 0; i < characterAnimators.Count; i++)
		{
			if (charName.Equals(characterAnimators[i].gameObject.name))
			{
				characterAnimators[i].ResetTrigger(CharAnimParams.Appear.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.Hurt.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.Exit.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.Death.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.Recovery.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.PurpleGlow.ToString());
			    characterAnimators[i].ResetTrigger(CharAnimParams.Paralysis.ToString());
				characterAnimators[i].SetTrigger(charAnimParam.ToString());
				break;
			}
		}
    }

    public void PerformScreenEffect(ScreenEffectTypes.ScreenEffects screenEffectType)
    {
        // Each ScreenEffects value maps to one trigger; any other value only logs an error.
        switch (screenEffectType)
        {
            case ScreenEffectTypes.ScreenEffects.TakeDamage:
                screenEffectAnimator.SetTrigger(TAKE_DAMAGE_ANIM);
                break;
            case ScreenEffectTypes.ScreenEffects.Heal:
                screenEffectAnimator.SetTrigger(HEAL_ANIM);
                break;
            case ScreenEffectTypes.ScreenEffects.Fade:
                screenEffectAnimator.SetTrigger(FADE_ANIM);
                break;
            case ScreenEffectTypes.ScreenEffects.Vision:
                screenEffectAnimator.SetTrigger(VISION_ANIM);
                break;
            case ScreenEffectTypes.ScreenEffects.Death:
                screenEffectAnimator.SetTrigger(DEATH_ANIM);
                break;
            default:
                Debug.Log("<color=red><b>Invalid screen effect type called.</b></color>");
                break;
        }
    }
}
