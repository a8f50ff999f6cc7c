/*
 * Writes the current language's strings from the static Localization class into every label of the
 * in-area interface: the log and menu buttons, pop-ups, death screen, map, items, journals,
 * options and the return-to-main-menu dialog. Awake fills the labels once when the component
 * wakes. In dev mode it first loads strings for GameSettings.language; otherwise it uses whatever
 * strings Localization already holds. LocalizeToLanguage reloads strings for the current
 * GameSettings.language and then rewrites every label, so a language change shows without
 * reloading the scene. Every Text field is written without a null check, so all of them must be
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Localizing
{
    public class TextLocalizer : MonoBehaviour
    {
        /// <summary>
        /// Supplies sceneName, which chooses the localized area name shown in CurrentAreaNameText.
        /// </summary>
        public AreaParameters AreaParams;
        public Text TopLeftLogButtonText;
        public Text TopRightMenuButtonText;
        public Text AchievementUnlockedText;
        public Text GameSavedText;
        public Text GotNewItemText;
        public Text CloseGotNewItemText;
        public Text YouDiedLeftText;
        public Text YouDiedRightText;
        public Text CloseLogText;
        public Text ScrollLogsText;
        public Text MenuChoiceItemsText;
        public Text MenuChoiceItemsJournals;
        public Text MenuChoiceItemsOptions;
        public Text MenuChoiceItemsMainMenu;
        public Text MenuChoiceItemsClose;
        public Text CurrentAreaText;
        public Text CurrentAreaNameText;
        public Text PlayTimeText;
        /// <summary>
        /// DDText through FDText are map labels; LocalizeAreaText gives each one an area name from
        /// Localization.
        /// </summary>
        public Text DDText;
        public Text TCText;
        public Text WFText;
        public Text DLHText;
        public Text CHText;
        public Text ATText;
        public Text LBText;
        public Text CRText;
        public Text FRText;
        public Text FDText;
        public Text MapText;
        public Text ItemsText;
        public Text CloseItemsPanelText;
        public Text JournalsText;
        public Text CloseJournalsPanelText;
        public Text ScrollJournalsText;
        public Text OptionsText;
        public Text MasterVolumeText;
        public Text BGMText;
        public Text SFXText;
        public Text VoiceVolumeText;
        public Text VoiceText;
        public Text VoiceOnText;
        public Text VoiceOffText;
        public Text ControlTypeText;
        public Text TouchToggleText;
        public Text MouseToggleText;
        public Text KeyboardToggleText;
        public Text ControllerToggleText;
        public Text IconSetText;
        public Text LanguageText;
        public Text MenusPanel;
        public Text MenusOnText;
        public Text MenusOffText;
        public Text CloseOptionsPanelText;
        public Text ReturnToMainMenuWarningText;
        public Text ReturnYesText;
        public Text ReturnCancelText;
		
		private void Awake()
		{
            // Only dev mode loads strings here; in normal play the labels take whatever language
            // Localization was last loaded with.
            if(GameSettings.devMode)
            {
                Localization.Localize(GameSettings.language);
            }	
			LocalizeAreaText();
		}
		
		/// <summary>
		/// Overwrites each label from Localization's current strings and reads no other state
		/// except AreaParams.sceneName, so it can be called again at any time. Several labels share
		/// one string; for example, Localization.Close feeds five different close buttons.
		/// </summary>
		public void LocalizeAreaText()
		{
            TopLeftLogButtonText.text = Localization.Log;
            TopRightMenuButtonText.text = Localization.Menu;

            AchievementUnlockedText.text = Localization.AchievementUnlocked;
            
            GameSavedText.text = Localization.GameSaved;
            GotNewItemText.text = Localization.GotNewItem;
            CloseGotNewItemText.text = Localization.Close;

            // Both halves of the death screen show the same YouDied string.
            YouDiedLeftText.text = Localization.YouDied;
            YouDiedRightText.text = Localization.YouDied;
            CloseLogText.text = Localization.Close;
            ScrollLogsText.text = Localization.ScrollLog;
            
            MenuChoiceItemsText.text = Localization.Items;
            MenuChoiceItemsJournals.text = Localization.Journals;
            MenuChoiceItemsOptions.text = Localization.Options;
            MenuChoiceItemsMainMenu.text = Localization.MainMenu;
            MenuChoiceItemsClose.text = Localization.Close;

            CurrentAreaText.text = Localization.Location;
            // The area name is looked up by the scene name, so AreaParams must be assigned before
            // Awake runs.
            CurrentAreaNameText.text = Localization.GetLocalizedAreaName(AreaParams.sceneName);
            PlayTimeText.text = Localization.PlayTime;
            DDText.text = Localization.DarkDungeon;
            TCText.text = Localization.TortureChamber;
            WFText.text = Localization.Waterfall;
            DLHText.text = Localization.DimlyLitHallway;
            CHText.text = Localization.Church;
            ATText.text = Localization.Attic;
            LBText.text = Localization.Labyrinth;
            CRText.text = Localization.ControlRoom;
            FRText.text = Localization.Furnace;
            // FDText gets the QuestionMarks string instead of an area name.
            FDText.text = Localization.QuestionMarks;
            MapText.text = Localization.MapCAPS;

            ItemsText.text = Localization.Items;
            CloseItemsPanelText.text = Localization.Close;

            JournalsText.text = Localization.Journals;
            CloseJournalsPanelText.text = Localization.Close;
            ScrollJournalsText.text = Localization.ScrollJournals;

            OptionsText.text = Localization.Options;
            MasterVolumeText.text = Localization.MasterVolume;
            BGMText.text = Localization.BGM;
            SFXText.text = Localization.SFX;
            // The volume slider label and the voice toggle label both use Localization.Voice.
            VoiceVolumeText.text = Localization.Voice;
            VoiceText.text = Localization.Voice;
            VoiceOnText.text = Localization.On;
            VoiceOffText.text = Localization.Off;
            ControlTypeText.text = Localization.ControlType;
            TouchToggleText.text = Localization.Touch;
            MouseToggleText.text = Localization.Mouse;
            KeyboardToggleText.text = Localization.Keyboard;
            ControllerToggleText.text = Localization.Controller;
            IconSetText.text = Localization.IconSet;
            LanguageText.text = Localization.Language;
            MenusPanel.text = Localization.Menus;
            MenusOnText.text = Localization.On;
            MenusOffText.text = Localization.Off;
            CloseOptionsPanelText.text = Localization.Close;

            ReturnToMainMenuWarningText.text = Localization.AreYouSureYouWantToReturnToTheMainMenu;
            ReturnYesText.text = Localization.Yes;
            ReturnCancelText.text = Localization.Cancel;
		}

        /// <summary>
        /// Localize must run first; calling LocalizeAreaText alone would rewrite the labels with
        /// the previous language's strings.
        /// </summary>
        public void LocalizeToLanguage()
        {
            Localization.Localize(GameSettings.language);
            LocalizeAreaText();
        }
    }
}
