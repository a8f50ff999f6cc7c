/*
 * Fills every label on the title screen with strings from Localization: the main buttons, name
 * entry, language selection, new-game confirmation, stats, change-name, options, premium upgrade,
 * achievements and cloud-save panels. Start always loads the strings for GameSettings.language
 * before applying them. LocalizeToLanguage repeats that pair after a language change.
 * LocalizeTitleText picks between normal and glitched main-button labels from the saved
 * illusionMode flag and GameSettings.illusionEnabled. It then renames Continue to New Game when
 * PlayerPrefs shows no saved game. It also resets both name input fields to the default player
 * name each time it runs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Localizing
{
    public class TitleTextLocalizer : MonoBehaviour
    {
        public Text LocalizedTitle;
        public Text ContinueButtonText;
        public Text NewGameButtonText;
        public Text StatsButtonText;
        public Text AchievementsButtonText;
        public Text OptionsButtonText;
        public Text PremiumUpgradeButtonText;
        public Text CloudSaveButtonText;
        public Text ExitGameButtonText;
        public Text WelcomeToBORText;
        public Text PleaseEnterANameText;
        public Text PleaseDontEnterText;
        /// <summary>
        /// LocalizeTitleText assigns this field's text, not a label, so each call discards any name
        /// the player has typed.
        /// </summary>
        public InputField PlayerNameInputField;
        public Text EnterNamePanelConfirmButtonText;
        public Text SelectLanguageText;
        public Text ChooseLangStartUpPanelConfirmButtonText;
        public Text ConfirmNewGameText;
        public Text ConfirmNewGameYesText;
        public Text ConfirmNewGameCancelText;
        public Text FakeConfirmNewGameText;
        public Text FakeConfirmNewGameNoText;
        public Text FakeConfirmNewGameYesText;
        public Text StatsText;
        public Text PremiumUserText;
        public Text ScrollStatsText;
        public Text PlayTimeText;
        public Text FastestClearText;
        public Text GameClearsText;
        public Text DeathsText;
        public Text ItemsFoundText;
        public Text JournalEntriesText;
        public Text AchievementsText;
        public Text EndingsText;
        public Text CloseStatsPanelButtonText;
        public Text ChangeNameButtonText;
        public Text CNPChangeNameText;
        public Text CNPPleaseEnterANameText;
        public Text CNPPleaseDontEnterText;
        public InputField CNPPlayerNameInputField;
        public Text CNPConfirmButtonText;
        public Text CNPCancelButtonText;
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
        public Text PremiumUpgradeInfoText;   
        public Text GoToStoreButtonText;
        public Text PremiumUpgradeCancelButtonText;
        public Text AchievementsPanelText;
        public Text ScrollAchievementsText;
        public Text AchievementsFirstTimeText;
        public Text GooglePlayLeaderboardsText;
        public Text GooglePlayAchievementsText;
        public Text IOSLeaderboardsText;
        public Text IOSAchievementsText;
        public Text CloseAchievementsPanelButtonText;
        public Text UploadInfoText;
        public Text DownloadInfoText;
        public Text GoogleUploadButtonText;
        public Text GoogleDownloadButtonText;
        public Text IOSUploadButtonText;
        public Text IOSDownloadButtonText;
        public Text CloudSaveCancelButtonText;
        public Text ConfirmOverwriteText;
        public Text ConfirmOverwriteYesButtonText;
        public Text ConfirmOverwriteCancelButtonText;

        /// <summary>
        /// Unlike the in-area localizer, this always loads the strings first, so the title screen
        /// sets the language that Localization holds afterwards.
        /// </summary>
        void Start()
        {
            Localization.Localize(GameSettings.language);
            LocalizeTitleText();
        }

        /// <summary>
        /// Rewrites every title-screen label from Localization's current strings; the order matters
        /// only for ContinueButtonText, which the saved-game check further down may overwrite.
        /// </summary>
        public void LocalizeTitleText()
        {
            // English shows an empty localized title; any other language shows the translated
            // title text.
            if(GameSettings.language != Languages.English)
                LocalizedTitle.text = Localization.TheBookOfRegretsTitle;
            else 
                LocalizedTitle.text = string.Empty;

            // If the data dictionary has no illusionMode entry, the normal labels are used.
            if(Data.DataContainer.DataVariablesDictionary.ContainsKey(Data.DataVariables.illusionMode))
            {
                // Glitched labels appear only when the saved illusionMode flag is true and
                // GameSettings.illusionEnabled is true. For example, illusionMode true with
                // illusionEnabled false falls through to the normal labels.
                if((Data.DataContainer.DataVariablesDictionary[Data.DataVariables.illusionMode] == false || GameSettings.illusionEnabled == false))
                {
                    ContinueButtonText.text = Localization.Continue;
                    NewGameButtonText.text = Localization.NewGame;
                    StatsButtonText.text = Localization.Stats;
                    AchievementsButtonText.text = Localization.Achievements;
                    OptionsButtonText.text = Localization.Options;
                    PremiumUpgradeButtonText.text = Localization.PremiumUpgrade;
                    CloudSaveButtonText.text = Localization.CloudSaves;
                    ExitGameButtonText.text = Localization.ExitGame;
                }
                else
                {
                    ContinueButtonText.text = Localization.GlitchNewGame1;
                    NewGameButtonText.text = Localization.GlitchNewGame2;
                    StatsButtonText.text = Localization.GlitchNewGame3;
                    AchievementsButtonText.text = Localization.GlitchNewGame4;
                    OptionsButtonText.text = Localization.GlitchNewGame5;
                    PremiumUpgradeButtonText.text = Localization.GlitchNewGame6;
                    // The premium upgrade and cloud save buttons share GlitchNewGame6 in the
                    // glitched set.
                    CloudSaveButtonText.text = Localization.GlitchNewGame6;
                    ExitGameButtonText.text = Localization.GlitchExitGame;
                }
            }
            else
            {
                // Same normal labels as the branch above, used when the flag has never been
                // stored.
                ContinueButtonText.text = Localization.Continue;
                NewGameButtonText.text = Localization.NewGame;
                StatsButtonText.text = Localization.Stats;
                AchievementsButtonText.text = Localization.Achievements;
                OptionsButtonText.text = Localization.Options;
                PremiumUpgradeButtonText.text = Localization.PremiumUpgrade;
                CloudSaveButtonText.text = Localization.CloudSaves;
                ExitGameButtonText.text = Localization.ExitGame;
            }


            //name entry and language selection
            WelcomeToBORText.text = Localization.WelcomeToTheBookOfRegretsPlease;
            // Validation messages shown on the name entry panel.
            PleaseEnterANameText.text = Localization.PleaseEnsureANameIsEntered;
            PleaseDontEnterText.text = Localization.PleaseDoNotEnterAnySpecialCharacters;
            PlayerNameInputField.text = Localization.DefaultPlayerName;
            EnterNamePanelConfirmButtonText.text = Localization.Confirm;
            SelectLanguageText.text = Localization.SelectLanguage;
            ChooseLangStartUpPanelConfirmButtonText.text = Localization.Confirm;

            // HasKey is checked first, so a missing key skips the PlayerPrefsX.GetBool call. With
            // no save, Continue reads New Game, and this overrides the glitched Continue text too.
            if(!PlayerPrefs.HasKey("saved_game") || !PlayerPrefsX.GetBool("saved_game"))
            {
                ContinueButtonText.text = Localization.NewGame;
            }
            // The real confirmation offers Yes and Cancel. The inverted "don't want to"
            // confirmation offers No and Yes.
            ConfirmNewGameText.text = Localization.AreYouSureYouWantToBeginANewGame;
            ConfirmNewGameYesText.text = Localization.Yes;
            ConfirmNewGameCancelText.text = Localization.Cancel;
            FakeConfirmNewGameText.text = Localization.AreYouSureYouDontWantToBeginANewGame;
            FakeConfirmNewGameNoText.text = Localization.No;
            FakeConfirmNewGameYesText.text = Localization.Yes;

            

            // Labels for the stats panel, its scroll hint and the change-name button.
            StatsText.text = Localization.Stats;
            PremiumUserText.text = Localization.PremiumUser;
            ScrollStatsText.text = Localization.ScrollStats;
            PlayTimeText.text = Localization.PlayTime;
            FastestClearText.text = Localization.FastestClear;
            GameClearsText.text = Localization.GameClears;
            DeathsText.text = Localization.Deaths;
            ItemsFoundText.text = Localization.ItemsFound;
            JournalEntriesText.text = Localization.JournalEntries;
            AchievementsText.text = Localization.Achievements;
            EndingsText.text = Localization.Endings;
            CloseStatsPanelButtonText.text = Localization.Close;
            ChangeNameButtonText.text = Localization.ChangeName;
            // The change-name panel (CNP fields) mirrors the first-run name entry panel, including
            // resetting its own input field to the default name.
            CNPChangeNameText.text = Localization.PleaseEnterANewName;
            CNPPleaseEnterANameText.text = Localization.PleaseEnsureANameIsEntered;
            CNPPleaseDontEnterText.text = Localization.PleaseDoNotEnterAnySpecialCharacters;
            CNPPlayerNameInputField.text = Localization.DefaultPlayerName;
            CNPConfirmButtonText.text = Localization.Confirm;
            CNPCancelButtonText.text = Localization.Cancel;
            OptionsText.text = Localization.Options;
            MasterVolumeText.text = Localization.MasterVolume;
            BGMText.text = Localization.BGM;
            SFXText.text = Localization.SFX;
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
            // Labels for the premium upgrade panel.
            PremiumUpgradeInfoText.text = Localization.UpgradingToPremiumWillRemoveAdsEtc;
            GoToStoreButtonText.text = Localization.GoToStore;
            PremiumUpgradeCancelButtonText.text = Localization.Cancel;
            AchievementsPanelText.text = Localization.Achievements;
            ScrollAchievementsText.text = Localization.ScrollAchievements;
            AchievementsFirstTimeText.text = Localization.WeHighlyRecommendPlayingYourFirstPlaythroughBlind;
            // The Google Play and iOS buttons receive identical strings; both sets are filled
            // whatever the platform.
            GooglePlayLeaderboardsText.text = Localization.Leaderboards;
            GooglePlayAchievementsText.text = Localization.Achievements;
            IOSLeaderboardsText.text = Localization.Leaderboards;
            IOSAchievementsText.text = Localization.Achievements;
            CloseAchievementsPanelButtonText.text = Localization.Close;
            // Labels for the cloud-save panel and its overwrite confirmation.
            UploadInfoText.text = Localization.UploadInfo;
            DownloadInfoText.text = Localization.DownloadInfo;
            GoogleUploadButtonText.text = Localization.Upload;
            GoogleDownloadButtonText.text = Localization.Download;
            IOSUploadButtonText.text = Localization.Upload;
            IOSDownloadButtonText.text = Localization.Download;
            CloudSaveCancelButtonText.text = Localization.Cancel;
            ConfirmOverwriteText.text = Localization.DownloadConfirm;
            ConfirmOverwriteYesButtonText.text = Localization.Yes;
            ConfirmOverwriteCancelButtonText.text = Localization.Cancel;
        }

        /// <summary>
        /// Localize must come before LocalizeTitleText, or the labels would keep the previous
        /// language's strings.
        /// </summary>
        public void LocalizeToLanguage()
        {
            Localization.Localize(GameSettings.language);
            LocalizeTitleText();
        }
    }
}
