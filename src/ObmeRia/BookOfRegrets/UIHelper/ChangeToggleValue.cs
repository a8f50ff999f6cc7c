/*
 * Links one toggle in a settings group to a saved option. ToggleData picks the group (voice,
 * control type, icon set, menus or language) and ToggleNumber picks the toggle's position within
 * it. On Awake each toggle reads the current setting and turns itself on only if its position
 * matches, so the matching toggle is on and the rest are off. SaveToggleChanges writes the
 * toggle's option back to GameSettings and, for most groups, DataContainer. Control type and icon
 * set saves also raise EventManager.RaiseChangeControlType with both current values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.UIHelper
{
    public class ChangeToggleValue : MonoBehaviour
    {
        #region Fields
        #region Enums
        /// <summary>
        /// Groups a toggle can belong to; Default has no case in either method, so a toggle left on
        /// it only logs an error.
        /// </summary>
        public enum ToggleInfo
        {
            Default,
            Voice,
            ControlType,
            IconSet,
            Menus,
            Language
        }
        /// <summary>
        /// Position of the toggle within its group, whose meaning depends on ToggleData: for
        /// example One is touch mode for ControlType, Xbox for IconSet, menus on for Menus and
        /// English for Language.
        /// </summary>
        public enum ToggleOption
        {
            Default,
            One,
            Two,
            Three,
            Four,
            Five,
            Six,
            Seven,
            Eight,
            Nine,
            Ten,
            Eleven,
            Twelve
        }
        #endregion Enums
        public const string ICON_SET_PANEL = "IconSetPanel";
        public const string ICON_SET_BLOCKER = "IconSetBlocker";
        /// <summary>
        /// Selects which setting this toggle shows and saves; TurnOnIfSavedValue and
        /// SaveToggleChanges both switch on it first.
        /// </summary>
        public ToggleInfo ToggleData;
        public Toggle ThisToggle;
        public ToggleOption ToggleNumber;
        /// <summary>
        /// Static, so it is shared by every instance and looked up only by the first toggle to run
        /// Awake.
        /// </summary>
        private static EventSystem eventSystem;
        #endregion Fields

        #region Methods
        private void Awake()
        {
            // Without a Toggle assigned or on the same GameObject, the first isOn write in
            // TurnOnIfSavedValue would throw.
            if (ThisToggle == null)
            {
                ThisToggle = GetComponent<Toggle>();
            }
            // GameObject.Find returns null when no active object is named EventSystem, and the
            // GetComponent call would then throw, so such an object must be active when the first
            // toggle wakes.
            if (eventSystem == null)
            {
                eventSystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
            }
            // Runs after ThisToggle is resolved, since the cases it takes write ThisToggle.isOn.
            TurnOnIfSavedValue();
        }

        /// <summary>
        /// Sets this toggle's isOn from the saved setting of its group: on if ToggleNumber is the
        /// position mapped to that setting, off otherwise. Each toggle decides only for itself, so
        /// the group shows the saved choice once all its toggles have run Awake. For control type
        /// and language, a value with no case only logs and leaves isOn unchanged.
        /// </summary>
        private void TurnOnIfSavedValue()
        {
            switch (ToggleData)
            {
                case ToggleInfo.Voice:
                    Debug.Log("<color=red>Voice on/off not yet properly implemented.</color>");
                    break;
                // Each inner case writes isOn on both branches; with touch mode saved, the toggle
                // numbered One turns on and those numbered Two to Four turn off.
                case ToggleInfo.ControlType:
                    // The control type is read from GameSettings, while the icon set and language
                    // groups read from DataContainer.
                    switch (GameSettings.controlType)
                    {
                        // Positions run One to Four in the order touch mode, mouse, keyboard,
                        // controller, matching the cases in SaveToggleChanges, so a saved choice
                        // reloads on the same toggle.
                        case ControlTypes.TouchMode:
                            if (ToggleNumber == ToggleOption.One)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case ControlTypes.Mouse:
                            if (ToggleNumber == ToggleOption.Two)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case ControlTypes.Keyboard:
                            if (ToggleNumber == ToggleOption.Three)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case ControlTypes.Controller:
                            if (ToggleNumber == ToggleOption.Four)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        default:
                            Debug.Log("<color=red><b>Invalid Control Type when trying to set default set toggle.</b></color>");
                            break;
                    }
                    break;
                case ToggleInfo.IconSet:
                    // Icon set positions group consoles: One covers both Xbox values and Two
                    // covers both PlayStation values. Saving writes XboxOne or PlayStation4, so a
                    // stored Xbox360 lights toggle One and becomes XboxOne if saved again.
                    switch (DataContainer.ConsoleType)
                    {
                        case ConsoleTypes.XboxOne:
                        case ConsoleTypes.Xbox360:
                            if (ToggleNumber == ToggleOption.One)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case ConsoleTypes.PlayStation4:
                        case ConsoleTypes.PlayStation3:
                            if (ToggleNumber == ToggleOption.Two)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        // Any other console value is shown as the Xbox choice, so toggle One is
                        // turned on and Two off.
                        default:
                            Debug.Log("<color=red><b>Invalid or unavailable console type when trying to set default set toggle. Setting to Xbox.</b></color>");
                            if (ToggleNumber == ToggleOption.One)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                    }
                    break;
                case ToggleInfo.Menus:
                    // Menus is a two-way choice read from GameSettings: true lights toggle One,
                    // false lights toggle Two.
                    if (GameSettings.menus)
                    {
                        if (ToggleNumber == ToggleOption.One)
                        {
                            ThisToggle.isOn = true;
                        }
                        else
                        {
                            ThisToggle.isOn = false;
                        }
                    }
                    else
                    {
                        if (ToggleNumber == ToggleOption.Two)
                        {
                            ThisToggle.isOn = true;
                        }
                        else
                        {
                            ThisToggle.isOn = false;
                        }
                    }
                    break;
                case ToggleInfo.Language:
                    // Languages map to positions One to Eleven in the order of the cases; Czech is
                    // the sixth, so only the toggle numbered Six turns on.
                    switch (DataContainer.Language)
                    {
                        case Languages.English:
                            if (ToggleNumber == ToggleOption.One)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.French:
                            if (ToggleNumber == ToggleOption.Two)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Spanish:
                            if (ToggleNumber == ToggleOption.Three)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.German:
                            if (ToggleNumber == ToggleOption.Four)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Italian:
                            if (ToggleNumber == ToggleOption.Five)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Czech:
                            if (ToggleNumber == ToggleOption.Six)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Russian:
                            if (ToggleNumber == ToggleOption.Seven)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Japanese:
                            if (ToggleNumber == ToggleOption.Eight)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Chinese:
                            if (ToggleNumber == ToggleOption.Nine)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.ChineseTraditional:
                            if (ToggleNumber == ToggleOption.Ten)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        case Languages.Korean:
                            if (ToggleNumber == ToggleOption.Eleven)
                            {
                                ThisToggle.isOn = true;
                            }
                            else
                            {
                                ThisToggle.isOn = false;
                            }
                            break;
                        // An unknown language logs and leaves isOn as it was, unlike the icon set
                        // group, which falls back to Xbox.
                        default:
                            Debug.Log("<color=red><b>Invalid Language in DataContainer when trying to set default set toggle.</b></color>");
                            break;
                    }
                    break;
                default:
                    Debug.Log("<color=red>Invalid ToggleInfo/Group selected in TurnOnIfSavedValue().</color>");
                    break;
            }
        }

        /// <summary>
        /// Writes this toggle's own option into the settings. It does not read ThisToggle.isOn, so
        /// every call saves ToggleNumber's option whether the toggle is being switched on or off. A
        /// ToggleNumber with no case in its group, such as Twelve for Language, only logs and
        /// changes nothing.
        /// </summary>
        public void SaveToggleChanges()
        {
            switch (ToggleData)
            {
                case ToggleInfo.Voice:
                    // Voice writes both DataContainer.Voice and GameSettings.voices: One means on
                    // and Two means off.
                    switch (ToggleNumber)
                    {
                        case ToggleOption.One:
                            DataContainer.Voice = true;
                            GameSettings.voices = true;
                            break;
                        case ToggleOption.Two:
                            DataContainer.Voice = false;
                            GameSettings.voices = false;
                            break;
                        default:
                            Debug.Log("<color=red>Invalid toggle number in Voice</color>");
                            break;
                    }
                    break;
                case ToggleInfo.ControlType:
                    switch (ToggleNumber)
                    {
                        case ToggleOption.One:
                            DataContainer.ControlType = ControlTypes.TouchMode;
                            GameSettings.controlType = ControlTypes.TouchMode;
                            // Both stores are set before the event is raised, so it carries the
                            // new control type along with the current console type; it is raised
                            // per case, so an invalid ToggleNumber raises nothing.
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        case ToggleOption.Two:
                            DataContainer.ControlType = ControlTypes.Mouse;
                            GameSettings.controlType = ControlTypes.Mouse;
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        case ToggleOption.Three:
                            DataContainer.ControlType = ControlTypes.Keyboard;
                            GameSettings.controlType = ControlTypes.Keyboard;
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        case ToggleOption.Four:
                            DataContainer.ControlType = ControlTypes.Controller;
                            GameSettings.controlType = ControlTypes.Controller;
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        default:
                            Debug.Log("<color=red>Invalid toggle number in ControlType</color>");
                            break;
                    }
                    break;
                case ToggleInfo.IconSet:
                    // Here the console type changes and the event carries the unchanged control
                    // type; picking Two while in Controller mode raises it with Controller and
                    // PlayStation4.
                    switch (ToggleNumber)
                    {
                        case ToggleOption.One:
                            DataContainer.ConsoleType = ConsoleTypes.XboxOne;
                            GameSettings.consoleType = ConsoleTypes.XboxOne;
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        case ToggleOption.Two:
                            DataContainer.ConsoleType = ConsoleTypes.PlayStation4;
                            GameSettings.consoleType = ConsoleTypes.PlayStation4;
                            EventManager.RaiseChangeControlType(GameSettings.controlType, GameSettings.consoleType);
                            break;
                        default:
                            Debug.Log("<color=red>Invalid toggle number in IconSet</color>");
                            break;
                    }
                    break;
                case ToggleInfo.Menus:
                    // Only GameSettings.menus is written in this group, while the other groups
                    // write a DataContainer value as well; TurnOnIfSavedValue reads the same
                    // GameSettings field back.
                    switch (ToggleNumber)
                    {
                        case ToggleOption.One:
                            GameSettings.menus = true;
                            break;
                        case ToggleOption.Two:
                            GameSettings.menus = false;
                            break;
                        default:
                            Debug.Log("<color=red>Invalid toggle number in MenusOn/Off</color>");
                            break;
                    }
                    break;
                case ToggleInfo.Language:
                    // Sets GameSettings.language, which TitleTextRandomizer reads at each pick,
                    // and DataContainer.Language, which TurnOnIfSavedValue reads when toggles
                    // wake; no change event is raised for language.
                    switch (ToggleNumber)
                    {
                        case ToggleOption.One:
                            GameSettings.language = Languages.English;
                            DataContainer.Language = Languages.English;
                            break;
                        case ToggleOption.Two:
                            GameSettings.language = Languages.French;
                            DataContainer.Language = Languages.French;
                            break;
                        case ToggleOption.Three:
                            GameSettings.language = Languages.Spanish;
                            DataContainer.Language = Languages.Spanish;
                            break;
                        case ToggleOption.Four:
                            GameSettings.language = Languages.German;
                            DataContainer.Language = Languages.German;
                            break;
                        case ToggleOption.Five:
                            GameSettings.language = Languages.Italian;
                            DataContainer.Language = Languages.Italian;
                            break;
                        case ToggleOption.Six:
                            GameSettings.language = Languages.Czech;
                            DataContainer.Language = Languages.Czech;
                            break;
                        case ToggleOption.Seven:
                            GameSettings.language = Languages.Russian;
                            DataContainer.Language = Languages.Russian;
                            break;
                        case ToggleOption.Eight:
                            GameSettings.language = Languages.Japanese;
                            DataContainer.Language = Languages.Japanese;
                            break;
                        case ToggleOption.Nine:
                            GameSettings.language = Languages.Chinese;
                            DataContainer.Language = Languages.Chinese;
                            break;
                        case ToggleOption.Ten:
                            GameSettings.language = Languages.ChineseTraditional;
                            DataContainer.Language = Languages.ChineseTraditional;
                            break;
                        case ToggleOption.Eleven:
                            GameSettings.language = Languages.Korean;
                            DataContainer.Language = Languages.Korean;
                            break;
                        default:
                            Debug.Log("<color=red><b>Invalid toggle option selected when trying to change languages.</b></color>");
                            break;
                    }
                    break;
                default:
                    Debug.Log("<color=red>Invalid ToggleInfo/Group selected.</color>");
                    break;
            }
        }
        #endregion Methods
    }
}
