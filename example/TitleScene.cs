/*
 * Builds the title scene one object at a time. First come the root objects for events, audio and
 * loading, then a canvas holding the title's animator script, its text localizer and its platform
 * controller. Place fills each script's named fields with new children, so the way the calls nest
 * decides where each button, text and panel sits. The pop-ups are closed once their labels are
 * placed. The options, the controller detector and the store are wired last, because they read
 * buttons and toggles created earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObmeRia.BookOfRegrets.BORAchievements;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.PlatformDependent;
using ObmeRia.BookOfRegrets.UIHelper;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class SceneBuilders
{
    /// <summary>
    /// The title scene: its scripts joined as the scene joins them, the panels (closed at first)
    /// holding their texts, and the language toggles of the first-time setup.
    /// </summary>
    static void BuildStartScene()
    {
        Make("EventSystem", null, typeof(EventSystem));
        // This one audio source is shared: BeginLoadLevel, TitleLoadingAndSetUp, LevelLoader and
        // the audio handler's BGM all receive it.
        var areaAudio = Make("AreaAudio", null, typeof(AudioSource)).GetComponent<AudioSource>();
        Make("BeginLoadLevel", null, typeof(BeginLoadLevel)).GetComponent<BeginLoadLevel>().areaAudio = areaAudio;
        var canvas = Make("MainCanvas", null);

        var title = Make("TitleScreenAnimatorFunctions", canvas, typeof(TitleScreenAnimatorFunctions)).GetComponent<TitleScreenAnimatorFunctions>();
        var localizer = Make("TitleTextLocalizer", canvas, typeof(TitleTextLocalizer)).GetComponent<TitleTextLocalizer>();
        var platform = Make("TitlePlatformController", canvas, typeof(TitlePlatformController)).GetComponent<TitlePlatformController>();

        // The main menu and its buttons, each with its label.
        var menu = Make("ButtonsPanel", canvas, typeof(CanvasGroup));
        title.ButtonsPanel = menu.GetComponent<CanvasGroup>();
        // These fields are GameObjects, so Place only makes the children, and Button is added to
        // each one on the next line.
        Place(title, menu, "ContinueButton", "NewGameButton", "PremiumUpgradeButton");
        foreach (var button in new[] { title.ContinueButton, title.NewGameButton, title.PremiumUpgradeButton })
            button.AddComponent<Button>();
        // Each of these three labels is a child of its own button; the other five menu labels are
        // placed straight under the menu panel.
        Place(localizer, title.ContinueButton, "ContinueButtonText");
        Place(localizer, title.NewGameButton, "NewGameButtonText");
        Place(localizer, title.PremiumUpgradeButton, "PremiumUpgradeButtonText");
        Place(localizer, menu, "StatsButtonText", "AchievementsButtonText", "OptionsButtonText", "CloudSaveButtonText", "ExitGameButtonText");
        Place(title, canvas, "PressAnywhereToBeginText");

        // The pop-ups, closed until the code opens them.
        Place(title, canvas, "PopUpPanelBackground", "ChooseLanguageAtStartUpPanel", "EnterNamePanel", "PremiumUpgradePanel",
            "StatsPanel", "ChangeNamePanel", "CloudSavePanel", "ConfirmOverwriteSavePanel", "FakeConfirmNewGamePanel", "ErrorInfoPanel");
        var optionsPanel = Make("OptionsPanel", canvas);
        var achievementsPanel = Make("AchievementsPanel", canvas);
        // The background and the error panel are kept out of PopUpPanels, but they are closed
        // together with it below.
        title.PopUpPanels = new List<GameObject> { title.ChooseLanguageAtStartUpPanel, title.EnterNamePanel, title.PremiumUpgradePanel,
            title.StatsPanel, title.ChangeNamePanel, title.CloudSavePanel, title.ConfirmOverwriteSavePanel, title.FakeConfirmNewGamePanel,
            optionsPanel, achievementsPanel };
        // The error text lives inside the error panel, so it is hidden and shown along with it.
        Place(title, title.ErrorInfoPanel, "ErrorInfoText");

        Place(localizer, title.ChooseLanguageAtStartUpPanel, "SelectLanguageText", "ChooseLangStartUpPanelConfirmButtonText");
        var languageGroup = title.ChooseLanguageAtStartUpPanel.AddComponent<ToggleGroup>();
        // One toggle per language, numbered in enum order: English gets 1 and Korean 11. These are
        // the same numbers the options panel's language toggles get from their position, so both
        // store the same choice. Only the English toggle is kept on the title script.
        foreach (Languages language in Enum.GetValues(typeof(Languages)))
        {
            var toggle = OptionToggle(Make("StartUpLanguage" + language + "Toggle", title.ChooseLanguageAtStartUpPanel), languageGroup,
                ChangeToggleValue.ToggleInfo.Language, (int)language + 1);
            if (language == Languages.English) title.StartUpLanguageEnglishToggle = toggle;
        }

        Place(title, title.EnterNamePanel, "PlayerNameInputField", "NameEntryFirstButton", "PleaseEnterAName", "PleaseDontEnter");
        Place(localizer, title.EnterNamePanel, "WelcomeToBORText", "EnterNamePanelConfirmButtonText");
        Place(localizer, title.PleaseEnterAName, "PleaseEnterANameText");
        Place(localizer, title.PleaseDontEnter, "PleaseDontEnterText");
        // The localizer holds the same input field the title script uses.
        localizer.PlayerNameInputField = title.PlayerNameInputField;

        Place(title, title.PremiumUpgradePanel, "GoToStoreButton");
        Place(localizer, title.PremiumUpgradePanel, "PremiumUpgradeInfoText", "PremiumUpgradeCancelButtonText");
        Place(localizer, title.GoToStoreButton, "GoToStoreButtonText");

        Place(title, title.StatsPanel, "PlayerNameStat", "PlayTimeStat", "FastestClearStat", "ItemsFoundStat", "DeathsStat",
            "GameClearsStat", "JournalEntriesStat", "AchievementsStat", "StatsScrollbar");
        // PremiumUserElement is a field of the platform controller. It is built with its label and
        // then hidden, and its label is hidden along with it.
        Place(platform, title.StatsPanel, "PremiumUserElement");
        Place(localizer, platform.PremiumUserElement, "PremiumUserText");
        platform.PremiumUserElement.SetActive(false);
        Place(localizer, title.StatsPanel, "StatsText", "ScrollStatsText", "PlayTimeText", "FastestClearText",
            "GameClearsText", "DeathsText", "ItemsFoundText", "JournalEntriesText", "AchievementsText", "EndingsText",
            "CloseStatsPanelButtonText", "ChangeNameButtonText");

        Place(title, title.ChangeNamePanel, "ChangePlayerNameInputField", "ChangePleaseEnterAName", "ChangePleaseDontEnter");
        Place(localizer, title.ChangeNamePanel, "CNPChangeNameText", "CNPConfirmButtonText", "CNPCancelButtonText");
        Place(localizer, title.ChangePleaseEnterAName, "CNPPleaseEnterANameText");
        Place(localizer, title.ChangePleaseDontEnter, "CNPPleaseDontEnterText");
        localizer.CNPPlayerNameInputField = title.ChangePlayerNameInputField;

        Place(localizer, title.CloudSavePanel, "UploadInfoText", "DownloadInfoText", "GoogleUploadButtonText", "GoogleDownloadButtonText",
            "IOSUploadButtonText", "IOSDownloadButtonText", "CloudSaveCancelButtonText");
        Place(localizer, title.ConfirmOverwriteSavePanel, "ConfirmOverwriteText", "ConfirmOverwriteYesButtonText", "ConfirmOverwriteCancelButtonText");
        Place(localizer, title.FakeConfirmNewGamePanel, "FakeConfirmNewGameText", "FakeConfirmNewGameNoText", "FakeConfirmNewGameYesText");
        Place(title, achievementsPanel, "AchievementsContent", "AchievementsUnlockedCountText", "AchievementsScrollbar", "AchievementsFirstTimeBlocker");
        var slot = new GameObject("AchievementDisplayObject").AsPrefab();
        // A single string with spaces: Place splits it, so all four fields become children of the
        // slot.
        Place(slot.AddComponent<AchievementDisplayObject>(), slot, "AchievementImage AchievementNameText AchievementDescriptionText AchievementLock");
        title.AchievementDisplayObjectPrefab = slot;
        Place(localizer, title.AchievementsFirstTimeBlocker, "AchievementsFirstTimeText");
        title.AchievementsFirstTimeBlocker.SetActive(false);   // shown by the code to a first-time player only
        Place(localizer, achievementsPanel, "AchievementsPanelText", "ScrollAchievementsText",
            "GooglePlayLeaderboardsText", "GooglePlayAchievementsText", "IOSLeaderboardsText", "IOSAchievementsText", "CloseAchievementsPanelButtonText");
        // The rest of the labels belong to the options and the new-game confirmation, both closed.
        Place(localizer, optionsPanel, typeof(TitleTextLocalizer).GetFields().Where(f => f.FieldType == typeof(Text) && f.GetValue(localizer) == null).Select(f => f.Name).ToArray());
        // Closing waits until every label has been placed, including the leftover ones put under
        // the options panel. Append returns a new sequence, so the background and the error panel
        // are added only for this loop and PopUpPanels stays as it is.
        foreach (var panel in title.PopUpPanels.Append(title.PopUpPanelBackground).Append(title.ErrorInfoPanel))
            panel.SetActive(false);
        // The four name warnings are hidden inside their panels, so opening a panel does not show
        // them.
        foreach (var refusal in new[] { title.PleaseEnterAName, title.PleaseDontEnter, title.ChangePleaseEnterAName, title.ChangePleaseDontEnter })
            refusal.SetActive(false);

        // The premium button is the same object the title script holds.
        platform.PremiumButton = title.PremiumUpgradeButton;
        var loading = Make("TitleLoadingAndSetUp", null, typeof(TitleLoadingAndSetUp)).GetComponent<TitleLoadingAndSetUp>();
        loading.TitleScreenAnimFunctions = title;
        loading.AreaAudio = areaAudio;
        Make("LevelLoader", null, typeof(LevelLoader)).GetComponent<LevelLoader>().AreaAudio = areaAudio;

        var audio = Make("TitleAudioHandler", null, typeof(TitleAudioHandler)).GetComponent<TitleAudioHandler>();
        audio.BGM = areaAudio;
        // BuildOptions fills the options panel and uses reflection to set the platform
        // controller's fields that are named like its sliders and toggles. Each change of a
        // language toggle calls LocalizeToLanguage.
        BuildOptions(optionsPanel, audio, platform, localizer.LocalizeToLanguage);
        var detector = Make("TitleControllerDetector", canvas, typeof(TitleControllerDetector)).GetComponent<TitleControllerDetector>();
        detector.titleScreenAnimatorFunctions = title;
        detector.ContinueButton = title.ContinueButton;
        detector.PressAnywhereToBeginText = title.PressAnywhereToBeginText;
        // Both lines read the toggle that BuildOptions stored on the platform controller, so they
        // have to come after that call.
        detector.ControllerToggle = platform.ControllerToggle;
        detector.ControllerToggleGroup = platform.ControllerToggle.group;
        Make("TitleControllerIconChanger", canvas, typeof(TitleControllerIconChanger));
        Make("TitleTextRandomizer", canvas, typeof(TitleTextRandomizer));
        // The two platform helpers sit outside the canvas. Only the Google one is handed the title
        // script, which it calls when a downloaded save waits for the player to confirm it.
        title.IOSFunctions = Make("iOSSpecialFunctions", null, typeof(iOSSpecialFunctions)).GetComponent<iOSSpecialFunctions>();
        title.GSFunctions = Make("GoogleSpecialFunctions", null, typeof(GoogleSpecialFunctions)).GetComponent<GoogleSpecialFunctions>();
        title.GSFunctions.TitleScreenAnimFunctions = title;
        Make("PremiumStore", null, typeof(Stores.PremiumStore)).GetComponent<Stores.PremiumStore>().titlePlatformController = platform;
    }
}
