/*
 * Runs the furnace quick-time minigame: a set number of timed prompts appear one after another.
 * The player presses the matching button for normal prompts and holds off on do-not-press ones.
 * LoadMinigameData spawns the canvas and starts BeginMinigame, which spawns each prompt and waits
 * on qteActive. Update, PressQTEButton and QTECountdown each resolve the active prompt by clearing
 * qteActive and applying the shared outcome rules. currentQTE is the 1-based number of the current
 * prompt and advances only on success, so the last success starts a win and any failure ends the
 * run through FailMinigame. FinishMinigame picks the follow-up dialogue, restores normal game
 * state and destroys this object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using ObmeRia.VisualNovel.Minigames;
using ObmeRia.VisualNovel.ScreenEffectTypes;

using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.Minigames.Furnace
{
    public class FurnaceMinigame : MinigameAbstract
    {
        public GameObject dialogueBlockHitByMonsterFailure;
        public GameObject FurnaceMinigameCanvas;
        /// <summary>
        /// Static, so it is shared by every instance and replaced each time LoadMinigameData runs.
        /// </summary>
        private static FurnaceMinigameRefs furnaceMinigameRefs;
        public AudioSource ButtonSpawnAudio;
        public AudioSource ButtonCountdownAudio;
        public AudioSource ButtonSuccessAudio;
        public AudioSource ButtonFailAudio;
        public AudioSource HitByMonsterAudio;

        public int NumQTEs;
        private int currentQTE;
        public float MinQTETime;
        public float MaxQTETime;

        /// <summary>
        /// Percent chance, rolled once per prompt, that the prompt is a do-not-press one.
        /// </summary>
        private const int DONT_PRESS_CHANCE = 20;
        /// <summary>
        /// Set per prompt by BeginMinigame; it flips whether pressing or waiting counts as success.
        /// </summary>
        private bool dontPressType;
        /// <summary>
        /// True only while a prompt is on screen and unanswered; Update ignores input and
        /// BeginMinigame stops waiting once it is false.
        /// </summary>
        private bool qteActive;

        private const string A_BUTTON = "A";
        private const string B_BUTTON = "B";
        private const string X_BUTTON = "X";
        private const string Y_BUTTON = "Y";
        private const string KEY_S = "Key_S";
        private const string KEY_D = "Key_D";
        private const string KEY_A = "Key_A";
        private const string KEY_W = "Key_W";

        /// <summary>
        /// The subscription follows the enable state, so a disabled or destroyed minigame no longer
        /// reacts to prompt clicks.
        /// </summary>
        private void OnEnable()
        {
            EventManager.onPressedQTEButton += PressQTEButton;
        }

        private void OnDisable()
        {
            EventManager.onPressedQTEButton -= PressQTEButton;
        }

        public override void LoadMinigameData()
        {
            // Numbering starts at 1 so that currentQTE == NumQTEs holds on the final prompt.
            currentQTE = 1;
            furnaceMinigameRefs = Instantiate(FurnaceMinigameCanvas).GetComponent<FurnaceMinigameRefs>();
            SetSoundVolumes();
            // Only the spawned copy stays; the referenced canvas object is destroyed right after
            // being copied.
            Destroy(FurnaceMinigameCanvas);
            StartCoroutine(BeginMinigame());
        }

        private void SetSoundVolumes()
        {
            ButtonSpawnAudio.volume = DataContainer.SFXVolume;
            ButtonCountdownAudio.volume = DataContainer.SFXVolume;
            ButtonSuccessAudio.volume = DataContainer.SFXVolume;
            ButtonFailAudio.volume = DataContainer.SFXVolume;
            HitByMonsterAudio.volume = DataContainer.SFXVolume;
        }

        public void WinMinigame()
        {
            succeed = true;
            FinishMinigame();
            Destroy(furnaceMinigameRefs.gameObject);
        }

        public void FailMinigame()
        {
            succeed = false;
            EventManager.RaiseScreenEffect(ScreenEffects.TakeDamage);
            HitByMonsterAudio.Play();
            // The decrement comes before FinishMinigame reads the counter: a value of 4 drops to 3
            // and picks the hit-by-monster dialogue, while 3 drops to 2 and picks the normal
            // failure one.
            DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.hitByMonsterAmount]--;
            DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.furnaceFails]++;
            StartCoroutine(FailMinigameWait());
        }

        private IEnumerator FailMinigameWait()
        {
            // The 0.4 second pause separates the damage effect and hit sound from the dialogue
            // change.
            yield return new WaitForSeconds(0.4f);
            FinishMinigame();
            Destroy(furnaceMinigameRefs.gameObject);
        }

        /// <summary>
        /// Destroying this object at the end also stops its coroutines, including BeginMinigame.
        /// The Destroy calls after FinishMinigame in WinMinigame and FailMinigameWait still run,
        /// because Unity defers destruction to the end of the frame.
        /// </summary>
        public override void FinishMinigame()
        {
            mainCanvasAnimator.SetBool(ACCESSIBLE, true);

            // Failures choose between two dialogue blocks using the counter that FailMinigame has
            // just decremented.
            if (succeed)
            {
                GoToNewDialogueBlock(dialogueBlockSuccess);
            }
            else if (DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.hitByMonsterAmount] > 2)
            {
                GoToNewDialogueBlock(dialogueBlockHitByMonsterFailure);
            }
            else
            {
                GoToNewDialogueBlock(dialogueBlockFailure);
            }
            
            GameState.state = GameState.States.Normal;
            EventManager.RaiseMinigameComplete();

            Destroy(this.gameObject);
        }

        public IEnumerator BeginMinigame()
        {
            // Each pass rolls the prompt type, waits 1 to 7.5 seconds, and spawns the prompt with
            // its countdown. It then polls every 0.1 seconds until something resolves the prompt.
            for (int i = 0; i < NumQTEs; i++)
            {
                // Random.Range(0, 100) yields 0 to 99, so values below 20 give a 20% chance.
                if (Random.Range(0, 100) < DONT_PRESS_CHANCE)
                {
                    dontPressType = true;
                }
                else
                {
                    dontPressType = false;
                }

                float waitTime = Random.Range(1.0f, 7.5f);
                yield return new WaitForSeconds(waitTime);
                qteActive = true;
                furnaceMinigameRefs.RandomSelectQTELocation(dontPressType);
                ButtonSpawnAudio.Play();
                ButtonCountdownAudio.Play();
                // The countdown coroutine runs alongside this loop, and the loop itself has no
                // timeout.
                float qteLength = GetQTELength(MinQTETime, MaxQTETime);
                StartCoroutine(QTECountdown(qteLength));

                while (qteActive)
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
        }

        /// <summary>
        /// Invalid settings, where min is above max or either value is below 0.5 seconds, fall back
        /// to a fixed 1.5 seconds. Otherwise a random length between the two is drawn and cut by
        /// 10% for mouse play: min 2 and max 3 with a draw of 2.5 give 2.25.
        /// </summary>
        private float GetQTELength(float minTime, float maxTime)
        {
            if (minTime > maxTime)
            {
                return 1.5f;
            }
            else if (minTime < 0.5f || maxTime < 0.5f)
            {
                return 1.5f;
            }
            else
            {
                float time = Random.Range(minTime, maxTime);

                if (GameSettings.controlType == ControlTypes.Mouse)
                {
                    return(time * 0.9f);
                }
                else
                {
                    return(time);
                }
            }
        }

        private void Update()
        {
            if (qteActive)
            {
                // Every control type other than Keyboard, mouse included, reads the face buttons,
                // while keyboard reads W, A, S and D. Both map the same way: A or S to the lower
                // area, B or D to the right, X or A to the left, and Y or W to the upper.
                if (GameSettings.controlType != ControlTypes.Keyboard) 
                {
                    // Only the first matching button in a frame is handled. A press succeeds only
                    // when its area matches the prompt and the prompt is not a do-not-press one;
                    // any press on a do-not-press prompt, or on the wrong area, fails.
                    if (Input.GetButtonDown(A_BUTTON))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.LowerArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(B_BUTTON))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.RightArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(X_BUTTON))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.LeftArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(Y_BUTTON))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.UpperArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                }
                else
                {
                    if (Input.GetButtonDown(KEY_S))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.LowerArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(KEY_D))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.RightArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(KEY_A))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.LeftArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                    else if (Input.GetButtonDown(KEY_W))
                    {
                        if (furnaceMinigameRefs.QTEInputPress(QTELocationInfo.InputArea.UpperArea) && !dontPressType)
                        {
                            QTECompletion(true);
                        }
                        else
                        {
                            QTECompletion(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on the prompt itself through the event hooked up in OnEnable. Clicking a
        /// do-not-press prompt fails, and any other click counts as a success with the same outcome
        /// rules as QTECompletion.
        /// </summary>
        public void PressQTEButton()
        {
            // Clearing qteActive first stops Update and the countdown from resolving the same
            // prompt again, and it releases BeginMinigame's wait loop.
            qteActive = false;
            furnaceMinigameRefs.DeleteQTE();

            if (dontPressType)
            {
                ButtonFailAudio.Play();
                StartCoroutine(WaitThenEnd(false));
            }
            else
            {
                ButtonSuccessAudio.Play();

                if (currentQTE == NumQTEs)
                {
                    StartCoroutine(WaitThenEnd(true));
                }
                else
                {
                    currentQTE++;
                }
            }
        }

        /// <summary>
        /// Shared by button input and by timeout. A success on the final prompt starts the win, an
        /// earlier success advances currentQTE so the next prompt follows, and any failure ends the
        /// minigame.
        /// </summary>
        public void QTECompletion(bool succeeded)
        {
            qteActive = false;
            furnaceMinigameRefs.DeleteQTE();

            if (succeeded)
            {
                ButtonSuccessAudio.Play();

                if (currentQTE == NumQTEs)
                {
                    StartCoroutine(WaitThenEnd(true));
                }
                else
                {
                    currentQTE++;
                }
            }
            else
            {
                ButtonFailAudio.Play();
                StartCoroutine(WaitThenEnd(false));
            }
        }

        /// <summary>
        /// Runs once per prompt. If the prompt was already answered, nothing happens, even when the
        /// next prompt is up. On timeout, letting a do-not-press prompt expire is a success; missing
        /// a normal one is a failure.
        /// </summary>
        public IEnumerator QTECountdown(float countdownTime)
        {
            // The number captured here only changes after a success advances currentQTE. After a
            // failure it still matches, but qteActive is already false, so the else branch does
            // nothing.
            int qte = currentQTE;
            yield return new WaitForSeconds(countdownTime);

            if (qte != currentQTE)
                yield break;

            if (qteActive)
            {
                qteActive = false;

                if (dontPressType)
                {
                    QTECompletion(true);
                }
                else
                {
                    QTECompletion(false);
                }
            }
            else
            {
                qteActive = false;
            }
        }

        /// <summary>
        /// The 1.1 second pause separates the success or fail sound from the final outcome.
        /// </summary>
        public IEnumerator WaitThenEnd(bool isWin)
        {
            yield return new WaitForSeconds(1.1f);

            if (isWin)
            {
                WinMinigame();
            }
            else
            {
                FailMinigame();
            }
        }
    }
}
