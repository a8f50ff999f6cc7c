/*
 * Keeps the panel's state in three fields: the typed digits, powered and locked. Every button
 * handler checks them before it acts. Power-on and the code check each run as a coroutine that
 * sets locked, shows a message and waits PANEL_WAIT_TIME before going on; ClearNumber and the end
 * of power-on lift the lock again. Results leave only through EventManager, and the used-code
 * flags and the count of wrong attempts are read from and written to DataContainer rather than
 * kept here.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;

namespace ObmeRia.BookOfRegrets.Minigames.ControlRoom
{
    /// <summary>
    /// The Control Room code panel on the minigame's canvas. Once powered on it takes four digits
    /// and processes them as a code, then sends ControlRoomMinigame a number: the code when it
    /// opens something, 3 on the third wrong code, 0 on exit.
    /// </summary>
    public class ControlRoomMinigameRefs : MonoBehaviour
    {
        public const int CODE_LENGTH = 4;
        /// <summary>
        /// Also the number sent when the limit is reached, which ControlRoomMinigame resolves into
        /// its three-fails dialogue.
        /// </summary>
        public const int INCORRECT_INPUTS_ALLOWED = 3;
        /// <summary>
        /// The number of seconds that the power-on and the code check each wait before showing
        /// their result.
        /// </summary>
        public const float PANEL_WAIT_TIME = 1.5f;

        public Text ControlPanelDescriptionText;
        public Text NumberText;
        public Text MessageText;
        public Button PowerCPButton;
        public Text PowerCPButtonText;
        public Text ExitCPButtonText;

        public GameObject ControlsInfoPanel;
        public Image PressButtonImage;
        public Image BackspaceImage;
        public Image ExitMinigameImage;
        public Text PressButtonText;
        public Text BackspaceText;
        public Text ExitMinigameText;

        /// <summary>
        /// The digits typed so far, held as text and at most CODE_LENGTH long.
        /// </summary>
        string number = "";
        /// <summary>
        /// False at the start and after power-off; digits and backspace are ignored while it is
        /// false.
        /// </summary>
        bool powered = false;
        // Set while powering on or processing, and for good once a number has been sent.
        bool locked = false;

        /// <summary>
        /// Fills every label with the current language's text, then sets up the key hints according
        /// to the control type.
        /// </summary>
        public void SetUp()
        {
            ControlPanelDescriptionText.text = Localization.UseTheControlPanelBelow;
            PowerCPButtonText.text = Localization.PowerCPButton;
            ExitCPButtonText.text = Localization.ExitCPButton;
            PressButtonText.text = Localization.PressButton;
            BackspaceText.text = Localization.Backspace;
            ExitMinigameText.text = Localization.ExitMinigame;

            // Keyboard and controller get the icons of their keys and start on POWER; touch and
            // mouse press the panel's buttons and need no hints.
            if (GameSettings.controlType == ControlTypes.Controller ||
                GameSettings.controlType == ControlTypes.Keyboard)
            {
                PressButtonImage.sprite = ControllerIcon(ConstantData.KEY_ENTER, ConstantData.PS_CROSS, ConstantData.XBOX_A);
                BackspaceImage.sprite = ControllerIcon(ConstantData.KEY_BACKSPACE, ConstantData.PS_CIRCLE, ConstantData.XBOX_B);
                ExitMinigameImage.sprite = ControllerIcon(ConstantData.KEY_ESCAPE, ConstantData.PS_SQUARE, ConstantData.XBOX_X);
                // Selecting the power button gives keyboard and controller a starting focus on the
                // panel.
                EventSystem.current.SetSelectedGameObject(PowerCPButton.gameObject);
            }
            else
            {
                ControlsInfoPanel.SetActive(false);
            }
        }

        /// <summary>
        /// Keyboard takes precedence over the console type, and any console type that is not
        /// PlayStation falls back to the Xbox icon. For example, keyboard with KEY_ENTER loads
        /// CONTROLLER_ICON_PATH + KEYBOARD_PATH + KEY_ENTER.
        /// </summary>
        Sprite ControllerIcon(string key, string playStationButton, string xboxButton)
        {
            string path;

            if (GameSettings.controlType == ControlTypes.Keyboard)
            {
                path = ConstantData.KEYBOARD_PATH + key;
            }
            else if (GameSettings.consoleType == ConsoleTypes.PlayStation3 ||
                     GameSettings.consoleType == ConsoleTypes.PlayStation4)
            {
                path = ConstantData.PLAYSTATION_PATH + playStationButton;
            }
            else
            {
                path = ConstantData.XBOX_PATH + xboxButton;
            }

            // Resources.Load returns null when no sprite exists at that path, which leaves the
            // image without a sprite.
            return Resources.Load<Sprite>(ConstantData.CONTROLLER_ICON_PATH + path);
        }

        void Update()
        {
            // Only keyboard and controller get these shortcuts. Both handlers check the flags
            // themselves, so pressing a key while locked does nothing.
            if (GameSettings.controlType == ControlTypes.Controller ||
                GameSettings.controlType == ControlTypes.Keyboard)
            {
                if (Input.GetButtonDown(ConstantData.CANCEL_INPUT))
                {
                    PressBackspaceButton();
                }

                if (Input.GetButtonDown(ConstantData.ESCAPE_INPUT))
                {
                    PressExitButton();
                }
            }
        }

        public void PressPowerButton()
        {
            // Ignored while powering on or checking a code, so the power cannot be toggled in the
            // middle of either step.
            if (locked)
            {
                return;
            }

            // Power-off happens at once and clears the digits, while power-on waits in a
            // coroutine.
            if (powered)
            {
                powered = false;
                MessageText.text = Localization.NowPoweringOff;
                ClearNumber();
            }
            else
            {
                StartCoroutine(PowerOn());
            }
        }

        IEnumerator PowerOn()
        {
            // Locks first, so a second power press during the wait is ignored.
            locked = true;
            MessageText.text = Localization.NowPoweringOnControlPanel;
            yield return new WaitForSeconds(PANEL_WAIT_TIME);
            MessageText.text = Localization.PowerUpComplete;
            powered = true;
            locked = false;
        }

        public void PressNumberButton(int digit)
        {
            if (!powered)
            {
                return;
            }

            // The number is only full while its code is processed or after it was sent.
            if (number.Length == CODE_LENGTH)
            {
                MessageText.text = Localization.ErrorCannotAddNumber;
                return;
            }

            // The int is appended as text, so 7 pressed after "12" gives "127".
            number += digit;
            NumberText.text = number;
            MessageText.text = Localization.Adding + digit;

            // The fourth digit starts the check at once, and the full length then blocks more
            // digits until ClearNumber empties them.
            if (number.Length == CODE_LENGTH)
            {
                StartCoroutine(ProcessCode());
            }
        }

        public void PressBackspaceButton()
        {
            // Refused while locked, so the digits cannot change during a check.
            if (!powered || locked)
            {
                return;
            }

            if (number.Length == 0)
            {
                MessageText.text = Localization.CannotRemoveFromEmptyNumber;
                return;
            }

            // The removed digit is shown before it is cut: with "127", the message ends in 7 and
            // "12" is left.
            MessageText.text = Localization.Removing + number[number.Length - 1];
            number = number.Remove(number.Length - 1);
            NumberText.text = number;
        }

        public void PressExitButton()
        {
            if (locked)
            {
                return;
            }

            // Locks before sending, so power, backspace and exit ignore any further presses.
            locked = true;
            EventManager.RaiseControlRoomCompleteNumberSent(0);
        }

        IEnumerator ProcessCode()
        {
            locked = true;
            MessageText.text = Localization.Processing;
            yield return new WaitForSeconds(PANEL_WAIT_TIME);

            // The typed text is compared as it stands: three codes each have their own data flag
            // and messages, and any other four digits count as wrong.
            switch (number)
            {
                case "3219":
                    UseCode(DataVariables.panelThreeTwoOneNine, Localization.NowOpeningDoorToFurnace, Localization.FurnaceDoorHasAlreadyBeenOpened);
                    break;
                case "1337":
                    UseCode(DataVariables.panelOneThreeThreeSeven, Localization.NowReleasingHiddenOrb, Localization.OrbHasAlreadyBeenRemoved);
                    break;
                case "6969":
                    UseCode(DataVariables.panelSixNineSixNine, Localization.NowReleasingHiddenCache, Localization.HiddenCacheHasAlreadyBeenReleased);
                    break;
                default:
                    // With the stored count at 2, a wrong code makes it 3, which reaches
                    // INCORRECT_INPUTS_ALLOWED and sends 3. With the count at 0, it becomes 1 and
                    // the digits are cleared.
                    DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.panelInputAttempts]++;

                    if (DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.panelInputAttempts] >= INCORRECT_INPUTS_ALLOWED)
                    {
                        MessageText.text = Localization.NumberOfIncorrectInputsHasExceededAllowedLimit;
                        // The digits stay full and locked stays set, so only the digit handler
                        // still runs, and it refuses a full number.
                        EventManager.RaiseControlRoomCompleteNumberSent(INCORRECT_INPUTS_ALLOWED);
                    }
                    else
                    {
                        MessageText.text = Localization.IncorrectInput;
                        // Clearing also lifts the lock that ProcessCode set, so a new code can be
                        // typed.
                        ClearNumber();
                    }
                    break;
            }
        }

        /// <summary>
        /// A code opens its thing once: its flag is set and the code sent. Used again, it is only
        /// refused.
        /// </summary>
        void UseCode(DataVariables codeUsed, string opening, string alreadyOpened)
        {
            if (DataContainer.CheckDataVariable(codeUsed, true))
            {
                MessageText.text = alreadyOpened;
                ClearNumber();
            }
            else
            {
                // The flag is set before sending, so the same code is refused the next time it is
                // entered.
                DataContainer.UpdateDataVariable(codeUsed, true);
                MessageText.text = opening;
                // The typed digits are sent as an int, and the lock stays on.
                EventManager.RaiseControlRoomCompleteNumberSent(int.Parse(number));
            }
        }

        void ClearNumber()
        {
            // Resets the digits and the display and lifts the lock; power-off, a wrong code below
            // the limit and an already-used code all go through here.
            number = "";
            NumberText.text = number;
            locked = false;
        }
    }
}
