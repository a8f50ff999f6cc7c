/*
 * Runs a visual novel's dialogue flow around the static currentDialogue. Continue is triggered by
 * the Continue button in Update or by the area-name, choice and minigame events. It applies the
 * line's special case, which can be an item get, scene change, minigame, game over, skip or
 * branch. It then plays the line's sound, runs its additional, hallway and achievement cases, and
 * starts the Typewriter coroutine. Typewriter reveals the text one character at a time, logs the
 * finished line, and then shows choices or moves to the next dialogue or dialogue block. GameState
 * flags and the private typing and doublePress flags coordinate these steps, and Update also
 * scrolls the log while the log menu is open.
 */
namespace ObmeRia.VisualNovel.TextProgression {
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine.UI;
    using BookOfRegrets.Data;
    using BookOfRegrets;
    using BORAchievements = BookOfRegrets.BORAchievements;
    using BookOfRegrets.PrefabObjects;
    using Dialogues;

    public class TextProgressor : MonoBehaviour {
        // CONSTANTS
        public const string CONTINUE_INPUT = "Continue";
        public const string CLOSE_INPUT = "Close";
        public const string SCROLL_CONTROLLER_VERTICAL = "ScrollControllerVertical";
        public const string SCROLL_KEYS_VERTICAL_POSITIVE = "ScrollKeysVerticalPositive";
        public const string SCROLL_KEYS_VERTICAL_NEGATIVE = "ScrollKeysVerticalNegative";
        /// <summary>
        /// The in-game log keeps at most this many entries; AddToLog destroys the oldest one when
        /// one more arrives.
        /// </summary>
        public const int MAX_LOGS = 20;
        /// <summary>
        /// Seconds GameOverWaitTime waits after a game over before sending the player to the start
        /// scene.
        /// </summary>
        public const float DEATH_WAIT_TIMER = 5.5f;
        // MISCELLANEOUS
        private static float INCREMENT_TIME = GameSettings.incrementTime;
        public SettingsHandler settingsHandler;
        private int lineCount;
        /// <summary>
        /// Set after an ItemGet or Minigame line has fired its effect, so the next Continue skips
        /// that effect and types the line's text instead; Typewriter clears it when a non-choice
        /// line finishes.
        /// </summary>
        private bool doublePress;
        /// <summary>
        /// True from the start to the end of a Typewriter run, including the final step after a
        /// skip, so Continue cannot start a second typewriter on the same line.
        /// </summary>
        private bool typing;
        // HOOKS
        public static Dialogue currentDialogue;
        public GameObject continueArrow;
        public Button textBoxButton;
        public Text mainText;
        public AudioSource sfx;
        public AudioSource itemGetSfx;
        public AudioSource voiceFx;
        public AudioSource backgroundSfx;
        public AudioSource gameOverSfx;
        public Text speakerText;
        public CanvasGroup speakerPanel;
        // LOG HOOKS
        public GameObject LogsContent;
        public GameObject LogTextObjectPrefab;
        public Scrollbar LogScrollbar;
        /// <summary>
        /// Holds log entries oldest first, in the order AddToLog created them.
        /// </summary>
        [HideInInspector] public List<LogTextObject> logTextObjectsList;
        /// <summary>
        /// Kept equal to the number of entries in logTextObjectsList.
        /// </summary>
        private int logCount;
        // CONTENT CHANGER HOOKS
        public GameObject DialogueContainer;
        public GameObject MinigamesContainer;
        // DEBUG SCREEN
        public Text debugDialogueIdText;
        public Text debugSpecialCaseText;
        public Text debugAdditionalCaseText;

        // INITIALIZING AND EXITING
        private void OnEnable() {
            // Each of these events advances the dialogue exactly like a Continue press; the
            // matching removals in OnDisable stop the static events from calling into a disabled
            // or destroyed component.
            EventManager.onAreaNameCompleted += Continue;
            EventManager.onChoiceClicked += Continue;
            EventManager.onMinigameComplete += Continue;
            EventManager.onEndBackgroundSfx += EndBackgroundSfx;
        }
        private void OnDisable() {
            EventManager.onAreaNameCompleted -= Continue;
            EventManager.onChoiceClicked -= Continue;
            EventManager.onMinigameComplete -= Continue;
            EventManager.onEndBackgroundSfx -= EndBackgroundSfx;
        }
        private void Awake() {
            // Created in Awake so the list exists before the first AddToLog call.
            logTextObjectsList = new List<LogTextObject>();
        }
        private void Update() {
            // Continue and Close input are ignored while paused, and Continue is also ignored
            // while a choice is being selected.
            if(!GameState.isPaused) {
                if(GameState.state == GameState.States.Normal && !GameState.selectingChoice) {
                    if(Input.GetButtonDown(CONTINUE_INPUT)) {
                        Continue();
                    }
                } else if(GameState.state == GameState.States.ItemGetScreen) {
                    if(Input.GetButtonDown(CLOSE_INPUT)) {
                        settingsHandler.CloseItemGetPanel();
                    }
                }
            }
            // Log scrolling is checked every frame whether or not the game is paused.
            if(GameState.menuState == GameState.MenuStates.Log) {
                switch(GameSettings.controlType) {
                    case ControlTypes.Controller:
                        float vertical = Input.GetAxis( SCROLL_CONTROLLER_VERTICAL );

                        // The controller axis and the keyboard keys move the bar in opposite
                        // directions for positive input. At 0.01 per frame and 60 frames per
                        // second, the value changes by about 0.6 per second, so a full pass over
                        // the 0 to 1 range takes under two seconds, and scrolling speed depends on
                        // frame rate.
                        if( vertical > 0 ) {
                            LogScrollbar.value -= 0.01f;
                        } else if( vertical < 0 ) {
                            LogScrollbar.value += 0.01f;
                        }
                        break;
                    case ControlTypes.Keyboard:
                        if( Input.GetButton( SCROLL_KEYS_VERTICAL_POSITIVE ) ) {
                            LogScrollbar.value += 0.01f;
                        } else if( Input.GetButton( SCROLL_KEYS_VERTICAL_NEGATIVE ) ) {
                            LogScrollbar.value -= 0.01f;
                        }
                        break;
                    // Mouse and touch get no per-frame scrolling here.
                    case ControlTypes.Mouse:
                        break;
                    case ControlTypes.TouchMode:
                        break;
                    default:
                        Debug.Log( "<color=red><b>Trying to set up scrollbar movement in TextProgressor, but invalid control type is found.</b></color>" );
                        break;
                }
            }
        }

        // MAIN TEXT PROGRESSION METHODS
        public void Continue() {
            // Presses are dropped in every other state, such as Loading, Minigame and
            // ItemGetScreen, which blocks further input while a scene change, game over or
            // minigame is in progress.
            if(GameState.state == GameState.States.Normal || GameState.state == GameState.States.Choice) {
                // If text already in the process of being sent, interrupt and just send the rest
                if(GameState.sendingText) {
                    // Clearing sendingText makes the running Typewriter jump to its end the next
                    // time it wakes; the whole text is shown here at once.
                    GameState.sendingText = false;
                    mainText.text = currentDialogue.text;
                    return;
                }
                // A skipped line's typewriter ends the line when it next wakes; until then a press
                // does nothing, so no second typewriter starts on the same line.
                if(typing) {
                    return;
                }
                // CHEAT FOR IN CASE SOMETHING HAS GONE WRONG
                if(GameState.dimlyLitHallwayFunctioning) {
                    return;
                }

                // IF NOTHING IS WRONG, CONTINUE ON
                textBoxButton.interactable = true;
                UpdateDebug();
                
                // Update the text to have the proper string values (have to do it here because of dynamic locale shifts)
                currentDialogue.GetLocalizedText();

                // Change states
                continueArrow.SetActive( false );
                // The speaker panel is hidden for every line and shown again below only when the
                // line has a speaker name.
                speakerPanel.alpha = 0;

                // Stop any current SFX's playing
                if(sfx.isPlaying) {
                    sfx.Stop();
                }
                if(voiceFx.isPlaying) {
                    voiceFx.Stop();
                }
                
                // Trace for an ItemGet line: the first press adds the item, opens the item-get
                // screen and returns without typing. The next Continue that passes the state check
                // finds doublePress set and falls through to the switch below. There the line's
                // text is typed, and Typewriter then clears doublePress. The two scene changes and
                // GameOver do not set doublePress; they switch to Loading, so later presses are
                // ignored.
                if(currentDialogue.specialCase == SpecialCase.ItemGet || currentDialogue.specialCase == SpecialCase.SceneChange || currentDialogue.specialCase == SpecialCase.SpecialSceneChange|| currentDialogue.specialCase == SpecialCase.Minigame || currentDialogue.specialCase == SpecialCase.GameOver) {   // Can only press one at a time for this types
                    if(!doublePress) {                                                                                                                                                                                          // Out of all the possible ways to flow, these ones don't work well together
                        switch(currentDialogue.specialCase) {
                            case SpecialCase.ItemGet:
                                settingsHandler.AddItemToInventory(currentDialogue.getItem);
                                GameState.state = GameState.States.ItemGetScreen;
                                itemGetSfx.Play();
                                doublePress = true;
                                textBoxButton.interactable = true;
                                continueArrow.SetActive( true );
                                break;
                            case SpecialCase.SceneChange:
                                textBoxButton.interactable = false;
                                GameState.state = GameState.States.Loading;
                                // last_area must be written before Area is overwritten with the
                                // destination, or it would record the new area instead of the one
                                // being left.
                                DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.total_visits]++;
                                DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.last_area] = (int)DataContainer.Area;
                                DataContainer.Area = currentDialogue.goToScene;
                                // Playtime is copied into DataContainer before the scene-change
                                // event is raised, so it is already stored when the change is
                                // handled.
                                DataContainer.PlayTime = TimeController.playtime;
                                DataContainer.TotalPlayTime = TimeController.totalPlaytime;
                                EventManager.RaiseChangeScene( currentDialogue.goToScene );
                                break;
                            case SpecialCase.SpecialSceneChange:
                                textBoxButton.interactable = false;
                                GameState.state = GameState.States.Loading;
                                DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.total_visits]++;
                                DataContainer.RevertToLastSaveAndUpdate( currentDialogue.specialSceneChangeCase );
                                EventManager.RaiseGoToSpecialScene( currentDialogue.goToScene );
                                break;
                            case SpecialCase.Minigame:
                                doublePress = true;
                                GameState.state = GameState.States.Minigame;
                                continueArrow.SetActive( true );
                                // The prefab is parented with worldPositionStays false so it takes
                                // the container's local layout; it must carry a MinigameAbstract
                                // component, or GetComponent returns null and the next call
                                // throws.
                                GameObject minigameObject = Instantiate( currentDialogue.minigame );
                                minigameObject.transform.SetParent( MinigamesContainer.transform, false );
                                minigameObject.GetComponent<Minigames.MinigameAbstract>().StartMinigame();
                                break;
                            case SpecialCase.GameOver:
                                GameState.state = GameState.States.Loading;
                                gameOverSfx.Play();
                                // The Loading state set above blocks further Continue presses
                                // while the death effect plays and GameOverWaitTime counts down.
                                DataContainer.RevertToLastSaveAndUpdate( true );
                                EventManager.RaiseScreenEffect( ScreenEffectTypes.ScreenEffects.Death );
                                StartCoroutine( GameOverWaitTime() );
                                break;
                            default:
                                Debug.Log("<color=red><b>TextProgressor: Improper SpecialCase selected.</b></color>");
                                break;
                        }
                        // These cases end the press here: no text is typed and nothing is added to
                        // the log.
                        return;
                    }
                }
                switch(currentDialogue.specialCase) {
                    case SpecialCase.None:
                        break;
                    case SpecialCase.Skippable:
                        // When the condition passes, the line is skipped and Continue runs again
                        // recursively, repeating the earlier steps for the new line.
                        // GoToNewDialogueBlock only instantiates the block and does not reassign
                        // currentDialogue.
                        if( currentDialogue.skipOnCondition.ConditionsPass() ) {
                            if( currentDialogue.nextDialogue != null ) {
                                currentDialogue = currentDialogue.nextDialogue;
                            } else if( currentDialogue.nextDialogueBlock != null ) {
                                GoToNewDialogueBlock( currentDialogue.nextDialogueBlock );
                            }
                            Continue();
                            return;
                        }
                        break;
                    case SpecialCase.ShowableIf:
                        // The inverse of Skippable: the line is shown only when the condition
                        // passes and is skipped otherwise.
                        if( currentDialogue.skipOnCondition.ConditionsPass() ) {
                            break;
                        } else {
                            if( currentDialogue.nextDialogue != null ) {
                                currentDialogue = currentDialogue.nextDialogue;
                            } else if( currentDialogue.nextDialogueBlock != null ) {
                                GoToNewDialogueBlock( currentDialogue.nextDialogueBlock );
                            }
                            Continue();
                            return;
                        }
                    // Choice lines are typed like normal lines; Typewriter shows the choices once
                    // the text is complete.
                    case SpecialCase.Choice:
                        break;
                    case SpecialCase.Branch:
                        // When PerformBranching returns true, Continue runs again for whatever
                        // currentDialogue is at that point; when it returns false, the current
                        // line is shown.
                        if( currentDialogue.branchList.PerformBranching() ) {
                            Continue();
                            return;
                        }
                        break;
                    default:
                        break;
                }

                // Speaker Name Panel display setup
                if (!string.IsNullOrEmpty(currentDialogue.speakerName)) {
                    speakerText.text = currentDialogue.speakerName;
                    speakerPanel.alpha = 1;
                } 

                // Check if conversation has sound associated with it, and play sound
                if(currentDialogue.audible != null) {
                    if (!currentDialogue.isVoice) {
                        if(!currentDialogue.isBackgroundSfx) {
                            sfx.clip = currentDialogue.audible;
                            sfx.Play();
                        } else {
                            backgroundSfx.clip = currentDialogue.audible;
                            if( currentDialogue.isBackgroundLoop ) {
                                backgroundSfx.loop = true;
                            } else {
                                backgroundSfx.loop = false;
                            }
                            backgroundSfx.Play();
                        }
                    } else if(currentDialogue.isVoice && GameSettings.voices && GameSettings.premium) {
                        voiceFx.clip = currentDialogue.audible;
                        voiceFx.Play();
                    }
                }


                // These cases run when the line starts, before its text is typed. A hallway case
                // can set dimlyLitHallwayFunctioning and so block later presses.
                PerformAdditionalCase();
                PerformDimlyLitHallwayCase(currentDialogue.dimlyLitHallwayCase);
                PerformAchievementCase(currentDialogue.achievementCase, currentDialogue.checkForAchievement);

                // Change the text on the screen
                StartCoroutine(Typewriter(currentDialogue.text.Trim()));
            }
        }

        // UTILITY METHODS
        private IEnumerator Typewriter(string showText) {
            GameState.sendingText = true;
            typing = true;
            
            // The loop runs Length + 1 times so the last step shows the whole string. For example,
            // "Hi" shows "", "H" and then "Hi", taking three INCREMENT_TIME waits.
            for(int i = 0; i < showText.Length + 1; i++) {
                if(GameState.isPaused || !GameState.sendingText) {
                    if(GameState.sendingText) {
                        // While paused, i is decremented before the loop's increment, so the same
                        // character is retried after each 0.6 second wait.
                        i--;
                        yield return new WaitForSeconds(0.6f);
                    } else if(!GameState.sendingText) {
                        // After a skip, i is set to Length so the loop's increment ends the loop;
                        // Continue has already written the full text.
                        i = showText.Length;
                    } else {
                        Debug.Log("<color=red><b>TextProgressor: Major error occurred during Typewriter.</b></color>");
                        break;
                    }   
                } else {
                    mainText.text = showText.Substring(0, i);
                    yield return new WaitForSeconds(INCREMENT_TIME);
                }   
            }

            // The flags are cleared and the line is logged only after the loop ends, whether the
            // text finished typing normally or was skipped.
            GameState.sendingText = false;
            typing = false;
            AddToLog(currentDialogue.speakerName, currentDialogue.text);

            // currentDialogue stays on the choice line, and the text box is disabled while choices
            // are shown.
            if(currentDialogue.specialCase == SpecialCase.Choice) {
                GameState.state = GameState.States.Choice;
                textBoxButton.interactable = false;
                currentDialogue.choiceList.DisplayChoices();
            } else {
                textBoxButton.interactable = true;
                continueArrow.SetActive( true );
                doublePress = false;
                // Advancing here means a press while the next line types still shows the line
                // being typed, because currentDialogue only changes after typing ends.
                if(currentDialogue.nextDialogue != null) {
                    currentDialogue = currentDialogue.nextDialogue;
                } else if(currentDialogue.nextDialogueBlock != null) {
                    GoToNewDialogueBlock(currentDialogue.nextDialogueBlock);
                } else {
                    Debug.Log("<color=red><b>No dialogue or dialogue block to progress to.</b></color>");
                }
            }
        }
        /// <summary>
        /// BossDefeat falls through into ChangeParam, applying the same data update and then
        /// refreshing blood splats. AreaAlteration does nothing here.
        /// </summary>
        private void PerformAdditionalCase() {
            if(currentDialogue.additionalCase != AdditionalCase.None) {
                switch(currentDialogue.additionalCase) {
                    case AdditionalCase.AreaAlteration:
                        break;
                    case AdditionalCase.BossDefeat:
                    case AdditionalCase.ChangeParam:
                        DataContainer.UpdateDataVariable(currentDialogue.editableParam, currentDialogue.newParamCond);
                        if(currentDialogue.additionalCase == AdditionalCase.BossDefeat) {
                            settingsHandler.UpdateBloodSplats();
                        }
                        break;
                    case AdditionalCase.ChangeParamInt:
                        DataContainer.UpdateDataVariable(currentDialogue.editableParamInt, currentDialogue.amount, currentDialogue.changeParamIntIncrementType);
                        break;
                    case AdditionalCase.CharacterAnim:
                        EventManager.RaiseAnimateCharacter(currentDialogue.character, currentDialogue.characterAnim);
                        break;
                    case AdditionalCase.ItemRemove:
                        settingsHandler.RemoveItemFromInventory(currentDialogue.removeItem);
                        break;
                    case AdditionalCase.ScreenEffect:
                        EventManager.RaiseScreenEffect(currentDialogue.screenEffectType);
                        break;
                    case AdditionalCase.ChangeSpecialParam:
                        DataContainer.UpdateSpecialDataVariable(currentDialogue.editableSpecialParam, currentDialogue.newParamCond);
                        break;
                    case AdditionalCase.ChangePermanentParam:
                        DataContainer.UpdatePermanentVariable(currentDialogue.editablePermanentParam, currentDialogue.newParamCond);
                        // Only the six journal-set permanent variables refresh the journal
                        // display; other permanent variables are only stored.
                        switch(currentDialogue.editablePermanentParam) {
                            case PermanentVariables.PermJournalSetA:
                            case PermanentVariables.PermJournalSetB:
                            case PermanentVariables.PermJournalSetC:
                            case PermanentVariables.PermJournalSetD:
                            case PermanentVariables.PermJournalSetE:
                            case PermanentVariables.PermJournalSetF:
                                settingsHandler.DisplayAndLocalizeJournalEntries();
                                break;
                        }
                        break;
                    case AdditionalCase.EndBackgroundSFX:
                        EndBackgroundSfx();
                        break;
                    default:
                        Debug.Log("<color=red><b>Invalid Additional Case selected.</b></color>");
                        break;
                }
            }
        }
        /// <summary>
        /// Static, so it can be called without an instance. Directions pass these pairs to
        /// RaiseUpdateLocation: north (0, 1), east (1, 0), south (0, -1) and west (-1, 0); Hide and
        /// RemainHidden pass (0, 0). Hide and ExitHide both call the same ChangeHidingStatus
        /// toggle.
        /// </summary>
        public static void PerformDimlyLitHallwayCase(DimlyLitHallwayCase dimlyLitHallwayCase) {
            if(dimlyLitHallwayCase != DimlyLitHallwayCase.None) {
                GameState.dimlyLitHallwayFunctioning = true;
                switch(dimlyLitHallwayCase) {
                    case DimlyLitHallwayCase.PlayerNorth:
                        EventManager.RaiseUpdateLocation(0, 1);
                        break;
                    case DimlyLitHallwayCase.PlayerEast:
                        EventManager.RaiseUpdateLocation(1, 0);
                        break;
                    case DimlyLitHallwayCase.PlayerSouth:
                        EventManager.RaiseUpdateLocation(0, -1);
                        break;
                    case DimlyLitHallwayCase.PlayerWest:
                        EventManager.RaiseUpdateLocation(-1, 0);
                        break;
                    case DimlyLitHallwayCase.PlayerHide:
                        DimlyLitHallwayMap.ChangeHidingStatus();
                        EventManager.RaiseUpdateLocation(0, 0);
                        break;
                    case DimlyLitHallwayCase.PlayerExitHide:
                        DimlyLitHallwayMap.ChangeHidingStatus();
                        GameState.dimlyLitHallwayFunctioning = false;
                        break;
                    case DimlyLitHallwayCase.PlayerRemainHidden:
                        EventManager.RaiseUpdateLocation(0, 0);
                        break;
                    default:
                        Debug.Log("<color=red><b>Invalid DimlyLitHallway Case selected.</b></color>");
                        break;
                }
            }
        }
        /// <summary>
        /// Static; does nothing for None, and for CheckForUnlock passes the given title to
        /// AchievementUnlock.CheckForUnlock.
        /// </summary>
        public static void PerformAchievementCase(AchievementCase achievementCase, BORAchievements.AchievementTitles checkForAchievement) {
            if(achievementCase != AchievementCase.None) {
                switch(achievementCase) {
                    case AchievementCase.None:
                        break;
                    case AchievementCase.CheckForUnlock:
                        BORAchievements.AchievementUnlock.CheckForUnlock(checkForAchievement);
                        break;
                    default:
                        Debug.Log( "<color=red><b>Invalid Achievement Case selected.</b></color>" );
                        break;
                }
            }
        }
        /// <summary>
        /// Reached both from the onEndBackgroundSfx event and from the EndBackgroundSFX additional
        /// case.
        /// </summary>
        private void EndBackgroundSfx() {
            backgroundSfx.Stop();
        }
        /// <summary>
        /// Only instantiates the block and parents it with worldPositionStays false;
        /// currentDialogue is not reassigned here.
        /// </summary>
        private void GoToNewDialogueBlock(GameObject nextDialogueBlock) {
            Debug.Log("Dialogue Container's Game Objects Destroyed.");
            GameObject obj = Instantiate(nextDialogueBlock);
            obj.transform.SetParent(DialogueContainer.transform, false);
        }

        // LOG IN GAME METHODS
        private void AddToLog(string spkr, string dlg) {
            // The prefab must carry a LogTextObject component, or GetComponent returns null and
            // the next line throws.
            LogTextObject obj = Instantiate( LogTextObjectPrefab ).GetComponent<LogTextObject>();
            obj.DialogueText.text = dlg;
            obj.SpeakerText.text = spkr;
            obj.transform.SetParent( LogsContent.transform, false );
            logTextObjectsList.Add( obj );

            logCount++;
            // On the 21st entry logCount becomes 21, so the oldest entry at index 0 is destroyed
            // and removed, and the count drops back to 20.
            if( logCount > MAX_LOGS ) {
                Destroy( logTextObjectsList[0].gameObject );
                logTextObjectsList.Remove( logTextObjectsList[0] );
                logCount--;
            }

        }

        // DEBUG UPDATE
        private void UpdateDebug() {
            // Runs before any skip or branch reassigns currentDialogue, so after a recursive
            // Continue it shows the last line checked.
            debugDialogueIdText.text = "DialogueID: " + currentDialogue.name;
            debugSpecialCaseText.text = "SpecialCase: " + currentDialogue.specialCase.ToString();
            debugAdditionalCaseText.text = "AdditionalCase: " + currentDialogue.additionalCase.ToString();
        }

        private IEnumerator GameOverWaitTime() {
            // WaitForSeconds uses scaled time, so the wait runs only while Time.timeScale is above
            // zero.
            yield return new WaitForSeconds( DEATH_WAIT_TIMER );
            EventManager.RaiseGoToSpecialScene( Scenes.StartScene );
        }
    }
}
