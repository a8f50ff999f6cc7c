/*
 * Drives the title screen. Awake reads saved progress into a stats panel and an achievements list,
 * then a small state machine (title, language selection, name entry, main menu, pop-up, loading)
 * routes controller and keyboard input each frame in Update. A first-time player, detected by a
 * missing "saved_game" preference, goes through language choice, name entry and a premium-upgrade
 * panel before the first save is written; a returning player goes straight to the main menu.
 * Pop-ups share one background and the PopUpPanels list, and closing one returns focus to the
 * button recorded by SetLastButtonOnOpenPopUp. When the illusion data flag and the illusion
 * setting are both on, open, quit and send-out calls show a fake confirm panel instead of doing
 * their real work.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets;
using ItemData = ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Data;
using Stores;
using UnityEngine.Purchasing;
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.BORAchievements;

public class TitleScreenAnimatorFunctions : MonoBehaviour
{
    /// <summary>
    /// Bool parameter names set on the two Animators. They must match the parameters in the
    /// animator controllers, or SetBool triggers no transition.
    /// </summary>
    public const string START_ANIM = "Start";
    public const string PLAYER_SET_UP_ANIM = "PlayerSetUp";
    public const string MAIN_MENU_ANIM = "MainMenu";
    public const string SEND_OUT_ANIM = "SendOut";
    public const string FADE_OUT_ANIM = "FadeOut";
    /// <summary>
    /// Input Manager axis and button names that Update polls for pop-up scrolling. Input.GetAxis
    /// and Input.GetButton throw an ArgumentException for a name that is not set up in the input
    /// settings.
    /// </summary>
    public const string SCROLL_CONTROLLER_VERTICAL = "ScrollControllerVertical";
    public const string SCROLL_KEYS_VERTICAL_POSITIVE = "ScrollKeysVerticalPositive";
    public const string SCROLL_KEYS_VERTICAL_NEGATIVE = "ScrollKeysVerticalNegative";

    public Animator TitleScreenAnimator;
    public Animator TitleScreenLoadingAnimator;

    public Text PressAnywhereToBeginText;
    public CanvasGroup ButtonsPanel;
    public GameObject NameEntryFirstButton, ContinueButton, NewGameButton, PremiumUpgradeButton;
    public GameObject ErrorInfoPanel;
    public Text ErrorInfoText;
    public AudioSource BackOutAudio, PressToBeginAudio;
    private EventSystem eventSystem;
    /// <summary>
    /// Button that gets focus back when a pop-up closes. SetLastButtonOnOpenPopUp and
    /// FakeSetLastButtonOnOpenPopUp set it; ClosePopUp, ClosePopUpCloudSave and ChangePlayerName
    /// read it. It stays null until one of the setters runs.
    /// </summary>
    private GameObject lastButtonInMenu;

    /// <summary>
    /// Update chooses its input handling from this value. It starts at TitleScreen, the enum's
    /// first value, and the methods below move it as panels open and close.
    /// </summary>
    [HideInInspector] public TitleScreenStates titleScreenState;
    public enum TitleScreenStates
    {
        TitleScreen,
        NameEntry,
        MainMenu,
        PopUp,
        Loading,
        LanguageSelection,
    }

    public InputField PlayerNameInputField;
    public GameObject PleaseEnterAName, PleaseDontEnter;

    public InputField ChangePlayerNameInputField;
    public GameObject ChangePleaseEnterAName, ChangePleaseDontEnter;
    /// <summary>
    /// Shown in place of the requested pop-up whenever illusion mode is active.
    /// </summary>
    public GameObject FakeConfirmNewGamePanel;
    public GameObject FakeConfirmNewGameYesButton;
    public Scrollbar StatsScrollbar;

    public GameObject AchievementsContent;
    public GameObject AchievementDisplayObjectPrefab;
    public Text AchievementsUnlockedCountText;
    public Scrollbar AchievementsScrollbar;
    public GameObject AchievementsFirstTimeBlocker;
    /// <summary>
    /// LoadUnlockedAchievements fills this and sorts it by achievement order.
    /// ReLocalizeAchievements walks it later to rewrite the text. It stays empty for a first-time
    /// player.
    /// </summary>
    [HideInInspector] public List<AchievementDisplayObject> AchievementDisplayObjectsList;

    public GameObject PopUpPanelBackground;
    public GameObject ChooseLanguageAtStartUpPanel;
    public Toggle StartUpLanguageEnglishToggle;
    public GameObject PremiumUpgradePanel, GoToStoreButton;
    public GameObject EnterNamePanel;
    public GameObject StatsPanel;
    public GameObject ChangeNamePanel;
    public GameObject CloudSavePanel;
    public GameObject ConfirmOverwriteSavePanel;
    public GameObject ConfirmOverwriteCancelButton;
    /// <summary>
    /// ClosePopUp and ClosePopUpCloudSave hide every panel in this list. A pop-up left out of the
    /// list stays visible after closing.
    /// </summary>
    public List<GameObject> PopUpPanels;

    public List<AudioSource> EvilLaughs;

    public Text PlayerNameStat;
    public Text PlayTimeStat, FastestClearStat, ItemsFoundStat, DeathsStat, GameClearsStat, JournalEntriesStat, AchievementsStat;
    public Image EndingBORImage, EndingSOCImage, EndingANGELAImage, EndingSQImage, EndingAODImage, EndingLABYRINTHImage, EndingPACIFISTImage;

    public GoogleSpecialFunctions GSFunctions;

    public iOSSpecialFunctions IOSFunctions;

    /// <summary>
    /// Awake sets this when there is no save, and EndFirstTimeStartUp clears it. While it is true,
    /// ClosePopUp finishes first-time setup instead of closing a pop-up.
    /// </summary>
    private bool firstTimePlayer;
    /// <summary>
    /// Latches PressedAnywhereToBegin, so extra presses do not restart the start animation or its
    /// coroutines.
    /// </summary>
    private bool pressedStart;

    /// <summary>
    /// A premium purchase closes the pop-up whether it succeeds or fails. For a first-time player
    /// that close ends the setup flow. OnDisable removes the same handlers, so a disabled title
    /// screen no longer receives these events.
    /// </summary>
    void OnEnable()
    {
        EventManager.onPremiumUpgradeSuccess += ClosePopUp;
        EventManager.onSendTitleErrorMessage += DisplayTitleErrorMessage;

        EventManager.onPremiumUpgradeFailed += ClosePopUp;
        EventManager.onSendTitleErrorMessage += DisplayTitleErrorMessage;
    }

    void OnDisable()
    {
        EventManager.onPremiumUpgradeSuccess -= ClosePopUp;
        EventManager.onSendTitleErrorMessage -= DisplayTitleErrorMessage;

        EventManager.onPremiumUpgradeFailed -= ClosePopUp;
        EventManager.onSendTitleErrorMessage -= DisplayTitleErrorMessage;
	}

    /// <summary>
    /// Runs before Start. It splits first-time players from returning players by whether the
    /// "saved_game" key exists in PlayerPrefs.
    /// </summary>
    void Awake()
    {
        AchievementDisplayObjectsList = new List<AchievementDisplayObject>();

        //No saved data
        if (!PlayerPrefs.HasKey("saved_game"))
        {
            Debug.Log("No saved data. First time player.");
            firstTimePlayer = true;

            // No ending has been reached yet, so all seven ending images get the blank sprite.
            EndingBORImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingSOCImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingANGELAImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingSQImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingAODImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingLABYRINTHImage.sprite = Resources.Load<Sprite>("Characters/nothing");
            EndingPACIFISTImage.sprite = Resources.Load<Sprite>("Characters/nothing");

            // LoadUnlockedAchievements is not called on this path, so the achievements list stays
            // empty and this blocker covers it.
            AchievementsFirstTimeBlocker.SetActive(true);
        }
        else
        {
            SetUpTitleStats();
            LoadUnlockedAchievements();
        }

        // Looks up the scene object by the exact name "EventSystem". If no object has that name,
        // Find returns null and the GetComponent call throws.
        if (eventSystem == null)
        {
            eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
        }
    }

    void Start()
    {
        SetPressAnywhereToBeginText();

        //Rename New Game button
        if (!PlayerPrefsX.GetBool("saved_game"))
        {
            // With no saved game, the Continue button is relabelled New Game and the separate New
            // Game button is hidden, which leaves a single entry point.
            ContinueButton.GetComponentInChildren<Text>().text = Localization.NewGame;
            NewGameButton.SetActive(false);
        }
    }
    /// <summary>
    /// Touch and mouse share the "press anywhere" prompt. An unknown control type is logged and
    /// falls back to that same prompt.
    /// </summary>
    private void SetPressAnywhereToBeginText()
    {
        switch (GameSettings.controlType)
        {
            case ControlTypes.TouchMode:
                PressAnywhereToBeginText.text = Localization.PressAnywhereToBegin;
                break;

            case ControlTypes.Mouse:
                PressAnywhereToBeginText.text = Localization.PressAnywhereToBegin;
                break;

            case ControlTypes.Controller:
                PressAnywhereToBeginText.text = Localization.PressStart;
                break;

            case ControlTypes.Keyboard:
                PressAnywhereToBeginText.text = Localization.PressTheEnterKey;
                break;

            default:
                Debug.Log("<color=red><b>Invalid Control Type at title screen when setting PressAnywhereToBegin text.</b></color>");
                PressAnywhereToBeginText.text = Localization.PressAnywhereToBegin;
                break;
        }
    }

    //Views
    private void SetUpTitleStats()
    {
        // Assumes DataContainer already holds loaded save data. Awake only calls this when a save
        // exists.
        PlayerNameStat.text = DataContainer.PlayerName;

        // TotalPlayTime is split as seconds. For example, 3725 gives 1 hour, 2 minutes and 5
        // seconds, shown as "01:02:05". Hours are not wrapped, and the "00" format only pads to at
        // least two digits, so 100 hours prints as "100:..".
        int sec = DataContainer.TotalPlayTime % 60;
        int minutes = (DataContainer.TotalPlayTime / 60) % 60;
        int hours = DataContainer.TotalPlayTime / 3600;
        PlayTimeStat.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, sec);

        // A value of 0 means no clear is recorded and shows "--". A clear under 180 seconds shows
        // a face string instead of a time.
        if (DataContainer.FastestClear == 0)
        {
            FastestClearStat.text = "--";
        }
        else if (DataContainer.FastestClear < 180)
        {
            FastestClearStat.text = "( ͡° ͜ʖ ͡°)";
        }
        else
        {
            // Uses the same split as play time. For example, 4000 seconds gives 4000/3600 = 1
            // hour, (4000/60)%60 = 6 minutes and 4000%60 = 40 seconds, shown as "01:06:40".
            sec = DataContainer.FastestClear % 60;
            minutes = (DataContainer.FastestClear / 60) % 60;
            hours = DataContainer.FastestClear / 3600;
            FastestClearStat.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, sec);
        }

        // Counts only entries marked true, so items that are listed but not picked up add nothing.
        int itemsFound = 0;
        foreach (KeyValuePair<ItemData.PermanentItems, bool> pickupStatus in DataContainer.PermanentItemsDictionary)
        {
            if (pickupStatus.Value)
            {
                itemsFound += 1;
            }
        }
        ItemsFoundStat.text = itemsFound.ToString();

        int journalsDiscovered = 0;
        // Each of the six journal sets counts once, so the result runs from 0 to 6. A missing key
        // makes the dictionary indexer throw KeyNotFoundException.
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetA]) journalsDiscovered += 1;
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetB]) journalsDiscovered += 1;
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetC]) journalsDiscovered += 1;
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetD]) journalsDiscovered += 1;
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetE]) journalsDiscovered += 1;
        if (DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetF]) journalsDiscovered += 1;
        JournalEntriesStat.text = journalsDiscovered.ToString();

        int achievementsCompleted = 0;
        foreach (KeyValuePair<AchievementTitles, bool> achievementCompleted in DataContainer.AchievementsDictionary)
        {
            if (achievementCompleted.Value)
            {
                achievementsCompleted += 1;
            }
        }
        AchievementsStat.text = achievementsCompleted.ToString();

        DeathsStat.text = DataContainer.Deaths.ToString();
        GameClearsStat.text = DataContainer.GameClears.ToString();

        // Endings not yet reached get the blank sprite. Reached endings keep whatever sprite the
        // image already has in the scene.
        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingBOR])
        {
            EndingBORImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingSOC])
        {
            EndingSOCImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingANGELA])
        {
            EndingANGELAImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingSQ])
        {
            EndingSQImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingAOD])
        {
            EndingAODImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingLABYRINTH])
        {
            EndingLABYRINTHImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }

        if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingPACIFIST])
        {
            EndingPACIFISTImage.sprite = Resources.Load<Sprite>("Characters/nothing");
        }
    }

    /// <summary>
    /// Assigning through the indexer sets every SpecialDataVariables value to false and adds any
    /// key that is missing.
    /// </summary>
    public void SetSpecialDataVariablesToFalse()
    {
        foreach (SpecialDataVariables specialDataVariable in System.Enum.GetValues(typeof(SpecialDataVariables)))
        {
            DataContainer.SpecialDataVariablesDictionary[specialDataVariable] = false;
        }
    }

    /// <summary>
    /// Builds one display object per achievement asset found under the Resources folder
    /// "Achievements/". It fills each object by unlock and secret status, then parents them in
    /// achievement order and writes the unlocked count.
    /// </summary>
    public void LoadUnlockedAchievements()
    {
        BORAchievement[] BORAchievements = Resources.LoadAll<BORAchievement>("Achievements/");

        int unlockedAchievements = 0;

        for (int i = 0; i < BORAchievements.Length; i++)
        {
            AchievementDisplayObject achievementDisplayObject = Instantiate(AchievementDisplayObjectPrefab).GetComponent<AchievementDisplayObject>();
            achievementDisplayObject.AchievementOrder = BORAchievements[i].Order;
            achievementDisplayObject.AssociatedBORAchievement = BORAchievements[i];

            // There are three cases. An unlocked achievement shows its real art and text, drops
            // the prefab material and hides the lock. A locked secret achievement hides its
            // identity. A locked non-secret achievement shows its name and description but keeps
            // the prefab's material and lock.
            if (DataContainer.AchievementsDictionary[BORAchievements[i].AchievementTitle])
            {
                achievementDisplayObject.AchievementImage.sprite = BORAchievements[i].AchievementSprite;
                achievementDisplayObject.AchievementNameText.text = BORAchievements[i].GetLocalizedAchievementName();
                achievementDisplayObject.AchievementDescriptionText.text = BORAchievements[i].GetLocalizedAchievementDescription();
                // Setting the material to null makes the image render with the default UI material
                // instead of the prefab's material.
                achievementDisplayObject.AchievementImage.material = null;
                achievementDisplayObject.AchievementLock.SetActive(false);
                unlockedAchievements++; 
            }
            else
            {
                if (BORAchievements[i].Secret)
                {
                    // A locked secret achievement gets a generic image and placeholder text, so
                    // its name and description stay hidden.
                    achievementDisplayObject.AchievementImage.sprite = Resources.Load<Sprite>("Art/Items/unknown_item_sm");
                    achievementDisplayObject.AchievementNameText.text = "???";
                    achievementDisplayObject.AchievementDescriptionText.text = "????????";
                    achievementDisplayObject.AchievementImage.material = null;
                }
                else
                {
                    achievementDisplayObject.AchievementImage.sprite = BORAchievements[i].AchievementSprite;
                    achievementDisplayObject.AchievementNameText.text = BORAchievements[i].GetLocalizedAchievementName();
                    achievementDisplayObject.AchievementDescriptionText.text = BORAchievements[i].GetLocalizedAchievementDescription();
                }
            }

            AchievementDisplayObjectsList.Add(achievementDisplayObject);
        }

        // Sibling order under the content object decides display order, so the list is sorted
        // before parenting. For example, orders 3, 1, 2 from the load are parented as 1, 2, 3.
        // OrderBy is stable, so equal orders keep their load order.
        AchievementDisplayObjectsList = AchievementDisplayObjectsList.OrderBy(x => x.AchievementOrder).ToList();
        
        for (int i = 0; i < AchievementDisplayObjectsList.Count; i++)
        {
            // Passing false for worldPositionStays keeps the prefab's local layout values under
            // the content object.
            AchievementDisplayObjectsList[i].transform.SetParent(AchievementsContent.transform, false);
        }

        // The total counts every loaded asset, including secret ones. For example, 4 unlocked out
        // of 20 assets reads "4/20".
        AchievementsUnlockedCountText.text = unlockedAchievements + "/" + BORAchievements.Length;
    }

    /// <summary>
    /// Repeats the three-way choice from LoadUnlockedAchievements but rewrites only the name and
    /// description text. Images, materials and lock objects keep what they were given at load. The
    /// method does nothing when the list is empty.
    /// </summary>
    public void ReLocalizeAchievements()
    {
        for (int i = 0; i < AchievementDisplayObjectsList.Count; i++)
        {
            if (DataContainer.AchievementsDictionary[AchievementDisplayObjectsList[i].AssociatedBORAchievement.AchievementTitle])
            {
                AchievementDisplayObjectsList[i].AchievementNameText.text = AchievementDisplayObjectsList[i].AssociatedBORAchievement.GetLocalizedAchievementName();
                AchievementDisplayObjectsList[i].AchievementDescriptionText.text = AchievementDisplayObjectsList[i].AssociatedBORAchievement.GetLocalizedAchievementDescription();
            }
            else
            {
                if (AchievementDisplayObjectsList[i].AssociatedBORAchievement.Secret)
                {
                    AchievementDisplayObjectsList[i].AchievementNameText.text = "???";
                    AchievementDisplayObjectsList[i].AchievementDescriptionText.text = "????????";
                }
                else
                {
                    AchievementDisplayObjectsList[i].AchievementNameText.text = AchievementDisplayObjectsList[i].AssociatedBORAchievement.GetLocalizedAchievementName();
                    AchievementDisplayObjectsList[i].AchievementDescriptionText.text = AchievementDisplayObjectsList[i].AssociatedBORAchievement.GetLocalizedAchievementDescription();
                }
            }
        }
    }

    void Update()
    {
        if (titleScreenState == TitleScreenStates.TitleScreen)
        {
            //Press any button to start in Controller and Touchscreen modes
            if (Input.GetButtonDown("Submit") || Input.GetButtonDown("Start") || Input.GetButtonDown("A"))
            {
                PressedAnywhereToBegin();
            }
        }

        else if (titleScreenState == TitleScreenStates.PopUp)
        {
            // Cancel closes whatever pop-up is open and plays the back-out sound.
            if (Input.GetButtonDown("Cancel"))
            {
                BackOutAudio.Play();
                ClosePopUp();
            }
        }

        else if (titleScreenState == TitleScreenStates.NameEntry)
        {
            // Submit is forwarded only while the name input field has focus. The field's onEndEdit
            // listeners are invoked by hand with its current text, so they run on a controller or
            // keyboard press.
            if (eventSystem.currentSelectedGameObject == PlayerNameInputField.gameObject)
            {
                if (Input.GetButtonDown("Submit") || Input.GetButtonDown("A") || Input.GetButtonDown("Start"))
                {
                    PlayerNameInputField.onEndEdit.Invoke(PlayerNameInputField.text);
                }
            }
        }

        // This is a separate check from the chain above, so scrolling runs in the same frame as
        // the Cancel handling.
        if (titleScreenState == TitleScreenStates.PopUp)
        {
            switch (GameSettings.controlType)
            {
                case ControlTypes.Controller:
                    float verticalScroll = Input.GetAxis(SCROLL_CONTROLLER_VERTICAL);
                    
                    // A positive controller axis lowers the scrollbar values, while the positive
                    // key raises them, so the two inputs scroll in opposite directions. Both
                    // scrollbars move every frame whichever pop-up is visible. Scrollbar.value
                    // clamps to the range 0 to 1, so going from 1 to 0 takes about 34 frames for
                    // stats (0.03 per frame) and 500 for achievements (0.002 per frame).
                    if (verticalScroll > 0f)
                    {
                        StatsScrollbar.value -= 0.03f;
                        AchievementsScrollbar.value -= 0.002f;
                    }
                    else if (verticalScroll < 0f)
                    {
                        StatsScrollbar.value += 0.03f;
                        AchievementsScrollbar.value += 0.002f;
                    }
                    break;

                case ControlTypes.Keyboard:
                    if (Input.GetButton(SCROLL_KEYS_VERTICAL_POSITIVE))
                    {
                        StatsScrollbar.value += 0.03f;
                        AchievementsScrollbar.value += 0.002f;
                    }
                    else if (Input.GetButton(SCROLL_KEYS_VERTICAL_NEGATIVE))
                    {
                        StatsScrollbar.value -= 0.03f;
                        AchievementsScrollbar.value -= 0.002f;
                    }
                    break;

                case ControlTypes.TouchMode:
                    break;

                case ControlTypes.Mouse:
                    break;

                default:
                    Debug.Log("<color=red><b>Trying to set up stats scrollbar movement in TitleScreenAnimatorFunctions, but invalid control type is found.</b></color>");
                    break;
            }
        }
    }

    /// <summary>
    /// Call this before OpenPopUp so closing the pop-up can return focus to the button that opened
    /// it.
    /// </summary>
    public void SetLastButtonOnOpenPopUp(GameObject lastButton)
    {
        lastButtonInMenu = lastButton;
    }

    //Allows for special functions to happen on pop ups for the different Illusion Techniques
    public void OnPopUpSetSelectedGameObject(GameObject newSelectedGameObject)
    {
        // Focus is only set for controller and keyboard. Under illusion, the fake Yes button gets
        // focus and the argument is ignored.
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            if (DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)
            {
                eventSystem.SetSelectedGameObject(FakeConfirmNewGameYesButton);
            }
            else
            {
                eventSystem.SetSelectedGameObject(newSelectedGameObject);
            }
        }
    }

    //Sets the selected object in the event system after the specified amount of time
    public IEnumerator SetGameObjectSelected(GameObject selectedGameObject)
    {
        //Wait the specified amount of time
        yield return new WaitForSeconds(0.15f);
        //Once that time has passed, set the selected game object
        eventSystem.SetSelectedGameObject(selectedGameObject);
        yield break;
    }

    //Ran on Press Anywhere to Start
    public IEnumerator SetGameObjectSelectedLongWait(GameObject selectedGameObject)
    {
        //Wait the specified amount of time
        yield return new WaitForSeconds(1.5f);
        //Once that time has passed, set the selected game object
        eventSystem.SetSelectedGameObject(selectedGameObject);
        yield break;
    }

	/// <summary>
	/// Starts the title animation and branches: a first-time player goes into setup, a returning
	/// player goes to the main menu.
	/// </summary>
	public void PressedAnywhereToBegin()
	{
        // The latch is set before any work, so a second call in the same or a later frame returns
        // at once.
        if (pressedStart) return;
        pressedStart = true;

        PressToBeginAudio.Play();
        if (firstTimePlayer)
        {
            // For a first-time player, the set-up animation starts and the first pop-up appears
            // 1.25 s later through WaitToShowFirstTimePopUp.
            TitleScreenAnimator.SetBool(PLAYER_SET_UP_ANIM, true);
            StartCoroutine(WaitToShowFirstTimePopUp());

            // The state changes right away, even though the panel appears later. The NameEntry
            // branch in Update acts only once the name field has focus.
            if (GameSettings.multipleLanguageSupport)
            {
                titleScreenState = TitleScreenStates.LanguageSelection;
            }
            else
            {
                titleScreenState = TitleScreenStates.NameEntry;
            }

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                // NameEntryFirstButton is selected after 0.15 s. At 1.25 s the pop-up coroutine
                // starts another 0.15 s wait, so at about 1.4 s focus moves to the language toggle
                // or the name field.
                StartCoroutine(SetGameObjectSelected(NameEntryFirstButton));
            }
        }
        else
        {
            titleScreenState = TitleScreenStates.MainMenu;

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                // Returning players wait 1.5 s before Continue is selected, compared with 0.15 s
                // on the first-time path. WaitForSeconds uses scaled time, so both delays stall
                // while timeScale is 0.
                StartCoroutine(SetGameObjectSelectedLongWait(ContinueButton));
            }
        }
        // The Start bool is set after the branch-specific bools in both paths.
        TitleScreenAnimator.SetBool(START_ANIM, true);
    }

	//Pop Ups
	public void OpenPopUp(GameObject PopUpType)
    {
        // Hides any open pop-up first so only one shows at a time. While firstTimePlayer is true,
        // this call ends setup and returns early instead.
        ClosePopUp();
        ButtonsPanel.interactable = false;

        //This will do proper function, just show an error
        if (DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)
        {
            // Under illusion, the fake confirm panel is shown and the requested panel stays
            // hidden.
            FakeConfirmNewGamePanel.SetActive(true);
        }
        else
        {
            PopUpType.SetActive(true);
        }

        //Must be last so it overlays other panels
        PopUpPanelBackground.SetActive(true);

        // Entering PopUp turns on Cancel-to-close and scrollbar scrolling in Update.
        titleScreenState = TitleScreenStates.PopUp;
    }
    public void ClosePopUp()
    {
        // During first-time setup, closing means finishing setup. This is how the premium panel's
        // close button and the purchase events complete the flow.
        if (firstTimePlayer)
        {
            EndFirstTimeStartUp();
            return;
        }

        PopUpPanelBackground.SetActive(false);
        foreach (GameObject popup in PopUpPanels)
        {
            popup.SetActive(false);
        }
        ButtonsPanel.interactable = true;
        titleScreenState = TitleScreenStates.MainMenu;
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            // Returns focus to the remembered button. The check below looks only at which button
            // was remembered, so Continue gets focus whenever the pop-up was opened from the
            // premium button, whether or not a purchase happened.
            eventSystem.SetSelectedGameObject(lastButtonInMenu);

            //If player paid for upgrade, set to Continue
            if (lastButtonInMenu == PremiumUpgradeButton)
            {
                eventSystem.SetSelectedGameObject(ContinueButton);
            }
        }
    }

    /// <summary>
    /// Same close steps as ClosePopUp, except it calls GSFunctions.IsSaving first and has no
    /// first-time branch.
    /// </summary>
    public void ClosePopUpCloudSave()
    {
        GSFunctions.IsSaving();

        PopUpPanelBackground.SetActive(false);
        foreach (GameObject popup in PopUpPanels)
        {
            popup.SetActive(false);
        }
        ButtonsPanel.interactable = true;
        titleScreenState = TitleScreenStates.MainMenu;
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            eventSystem.SetSelectedGameObject(lastButtonInMenu);

            //If player paid for upgrade, set to Continue
            if (lastButtonInMenu == PremiumUpgradeButton)
            {
                eventSystem.SetSelectedGameObject(ContinueButton);
            }
        }
    }

    //First Time Player
    private IEnumerator WaitToShowFirstTimePopUp()
    {
        // After 1.25 s, shows the shared background and then either the language panel or the name
        // panel, depending on whether multiple languages are supported.
        yield return new WaitForSeconds(1.25f);
        PopUpPanelBackground.SetActive(true);

        if (GameSettings.multipleLanguageSupport)
        {
            ChooseLanguageAtStartUpPanel.SetActive(true);
            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                // The English toggle gets focus after a further 0.15 s.
                StartCoroutine(SetGameObjectSelected(StartUpLanguageEnglishToggle.gameObject));
            }
        }
        else
        {
            EnterNamePanel.SetActive(true);
            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                StartCoroutine(SetGameObjectSelected(PlayerNameInputField.gameObject));
            }
        }

        yield break;
    }

    /// <summary>
    /// Second step of setup when languages are supported. It swaps the language panel for the name
    /// panel and leaves the background up.
    /// </summary>
    public void ConfirmLanguageAtStartUp()
    {
        titleScreenState = TitleScreenStates.NameEntry;
        ChooseLanguageAtStartUpPanel.SetActive(false);

        EnterNamePanel.SetActive(true);
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            StartCoroutine(SetGameObjectSelected(PlayerNameInputField.gameObject));
        }
    }

    public void ConfirmPlayerName()
    {
        // The name is trimmed first, so a whitespace-only entry counts as empty. For example, "
        // @bob " becomes "@bob" and is rejected by the symbol check.
        string name = PlayerNameInputField.text.Trim();

        // Empty input is checked before the forbidden symbols. This method only shows the warning
        // objects and never hides them.
        if (string.IsNullOrEmpty(name))
        {
            PleaseEnterAName.SetActive(true);
        }
        else if (name.Contains("@") || name.Contains("#") || name.Contains("$") ||
                 name.Contains("%") || name.Contains("^") || name.Contains("&") ||
                 name.Contains("*") || name.Contains("(") || name.Contains(")") ||
                 name.Contains("+") || name.Contains("-") || name.Contains("=") ||
                 name.Contains("{") || name.Contains("}"))
        {
            PleaseDontEnter.SetActive(true);
        }
        else
        {
            // The name is stored here but not saved. The first save happens in
            // EndFirstTimeStartUp.
            DataContainer.PlayerName = name;

            EnterNamePanel.SetActive(false);
            // The premium panel is the last setup step. Closing it or a purchase event routes
            // through ClosePopUp into EndFirstTimeStartUp.
            PremiumUpgradePanel.SetActive(true);

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                StartCoroutine(SetGameObjectSelected(GoToStoreButton));
            }
        }
    }

    private void EndFirstTimeStartUp()
    {
        // The flag is cleared first, so any later ClosePopUp call behaves as a normal close.
        firstTimePlayer = false;
        PopUpPanelBackground.SetActive(false);
        EnterNamePanel.SetActive(false);
        PremiumUpgradePanel.SetActive(false);

        TitleScreenAnimator.SetBool(PLAYER_SET_UP_ANIM, false);
        titleScreenState = TitleScreenStates.MainMenu;

        // Runs before the first save below. The stats label and the save both come after this
        // retrieval.
        DataContainer.RetrieveSavedData();

        // The stats name comes from the input field text, trimmed the same way ConfirmPlayerName
        // trimmed it.
        PlayerNameStat.text = PlayerNameInputField.text.Trim();
        DataContainer.SaveGame(true);
        // Repeats the single-entry layout that Start sets when there is no save.
        NewGameButton.SetActive(false);
        ContinueButton.GetComponent<Button>().GetComponentInChildren<Text>().text = Localization.NewGame;

        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            StartCoroutine(SetGameObjectSelected(ContinueButton));
        }
    }

    /// <summary>
    /// Swaps the stats panel for the change-name panel inside the open pop-up and clears both
    /// warnings. Moving to NameEntry stops Update's Cancel handling until the name is accepted.
    /// </summary>
    public void OpenChangeNamePanel()
    {
        StatsPanel.SetActive(false);
        ChangeNamePanel.SetActive(true);
        ChangePleaseEnterAName.SetActive(false);
        ChangePleaseDontEnter.SetActive(false);
        titleScreenState = TitleScreenStates.NameEntry;
        // Unlike most methods here, focus is set for every control type except Mouse, which
        // includes touch.
        if (GameSettings.controlType != ControlTypes.Mouse)
        {
            eventSystem.SetSelectedGameObject(ChangePlayerNameInputField.gameObject);
        }
    }

    /// <summary>
    /// Uses the same validation as ConfirmPlayerName. On success it hides the background and this
    /// panel directly instead of calling ClosePopUp, and leaves other panels in PopUpPanels as they
    /// are.
    /// </summary>
    public void ChangePlayerName()
    {
        string name = ChangePlayerNameInputField.text.Trim();

        if (string.IsNullOrEmpty(name))
        {
            ChangePleaseEnterAName.SetActive(true);
        }else if (name.Contains("@") || name.Contains("#") || name.Contains("$") || 
            name.Contains("%") || name.Contains("^") || name.Contains("&") || 
            name.Contains("*") || name.Contains("(") || name.Contains(")") || 
            name.Contains("+") || name.Contains("-") || name.Contains("=") || 
            name.Contains("{") || name.Contains("}"))
        {
            ChangePleaseDontEnter.SetActive(true);
        }
        else
        {
            DataContainer.PlayerName = name;
            PopUpPanelBackground.SetActive(false);
            ChangeNamePanel.SetActive(false);

            TitleScreenAnimator.SetBool(PLAYER_SET_UP_ANIM, false);

            PlayerNameStat.text = ChangePlayerNameInputField.text.Trim();
            // SaveGame runs first, then PlayerPrefs.Save writes the preferences to disk right
            // away.
            DataContainer.SaveGame(true);
            PlayerPrefs.Save();
            titleScreenState = TitleScreenStates.MainMenu;
            ButtonsPanel.interactable = true;

            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                eventSystem.SetSelectedGameObject(lastButtonInMenu);
            }
        }
    }

    /// <summary>
    /// All new-game state setup is left to DataContainer.
    /// </summary>
    public void NewGame()
    {
        DataContainer.SetNewGameValues();
    }

    public void QuitGame()
    {
        // Under illusion, the quit request is ignored. Application.Quit also has no effect in the
        // editor.
        if (!(DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled))
        {
            Application.Quit();
        }
    }

    //Send out from title screen to main game
    public void SendOut()
    {
        // Under illusion, the real send-out is blocked. FakeSendOut plays the same animation with
        // no check.
        if (DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled) return;

        // Clears any pop-up first. If first-time setup is still pending, this finishes it instead.
        ClosePopUp();

        // The int overload of Random.Range excludes its maximum, so any index from 0 to Count-1
        // can be chosen. The Count check skips the call when the list is empty.
        if (EvilLaughs.Count > 0) EvilLaughs[Random.Range(0, EvilLaughs.Count)].Play();
        TitleScreenAnimator.SetBool(SEND_OUT_ANIM, true);
        TitleScreenLoadingAnimator.SetBool(FADE_OUT_ANIM, true); //square wipe
    }

    //Illusion always does this animation.
    public void FakeSendOut()
    {
        // Identical to SendOut except it skips the illusion check, so it runs regardless of the
        // flags.
        ClosePopUp();
        if (EvilLaughs.Count > 0) EvilLaughs[Random.Range(0, EvilLaughs.Count)].Play();
        TitleScreenAnimator.SetBool(SEND_OUT_ANIM, true);
        TitleScreenLoadingAnimator.SetBool(FADE_OUT_ANIM, true); //square wipe
    }

    public void DisableControls()
    {
        // Loading matches no branch in Update, so all input polling stops until the state changes.
        titleScreenState = TitleScreenStates.Loading;
    }

    public void ReenableControls()
    {
        // Returns to TitleScreen, where Update again listens for the start buttons.
        titleScreenState = TitleScreenStates.TitleScreen;
    }

    //Illusion Stuff
    public void FakeOpenPopUp(GameObject PopUpType)
    {
        // Returns unless illusion is active. Unlike OpenPopUp, it does not close existing pop-ups
        // before showing the fake panel.
        if (!(DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)) return;

        ButtonsPanel.interactable = false;

        //This will do proper function, just show an error
        if (DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)
        {
            FakeConfirmNewGamePanel.SetActive(true);
        }
        else
        {
            PopUpType.SetActive(true);
        }

        //Must be last so it overlays other panels
        PopUpPanelBackground.SetActive(true);

        titleScreenState = TitleScreenStates.PopUp;
    }

    public void FakeSetLastButtonOnOpenPopUp(GameObject lastButton)
    {
        // Records the return-focus button only under illusion. Otherwise lastButtonInMenu keeps
        // its previous value.
        if (!(DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)) return;

        lastButtonInMenu = lastButton;
    }

    public bool IsFirstTimePlayer()
    {
        // Lets other objects check whether first-time setup is still pending.
        return firstTimePlayer;
    }

    public void AskToConfirmOverwriteSave()
    {
        // Swaps the cloud panel for the confirm panel inside the same pop-up. Cancel gets focus by
        // default, so an immediate Submit picks Cancel rather than the overwrite.
        CloudSavePanel.SetActive(false);
        ConfirmOverwriteSavePanel.SetActive(true);
        if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
        {
            StartCoroutine(SetGameObjectSelected(ConfirmOverwriteCancelButton));
        }
    }

    public void ConfirmOverwriteSave()
    {
        // The overwrite itself is left to GSFunctions.
        GSFunctions.ConfirmOverwriteSave();
    }

    public void DisplayTitleErrorMessage(string err)
	{
        // Shows the error panel on top without changing state or focus. Each call replaces the
        // previous text.
        ErrorInfoPanel.SetActive(true);
        ErrorInfoText.text = err;
	}
}
