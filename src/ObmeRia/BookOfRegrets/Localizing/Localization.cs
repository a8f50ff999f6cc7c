/*
 * Keeps the game's display text in public static string fields of one static class, each
 * initialized with English so text can be read before any language is picked. Localize takes a
 * Languages value, overwrites the fields with that language's strings in a single switch, and then
 * calls EventManager.RaiseChangeLanguage, so the text is already replaced by the time that call
 * runs. The fields are shared, writable global state: any reader gets whatever the initializer or
 * the latest Localize call left there. GetLocalizedAreaName turns a Scenes value into the matching
 * area-name field, so its answer follows the active language too.
 */
using System;


namespace ObmeRia.BookOfRegrets.Localizing
{
    /// <summary>
    /// The class is static and its fields are neither const nor readonly, which is what lets
    /// Localize replace them at run time. A const would be copied into each caller at compile time
    /// and could never follow the language, and readonly would reject the assignments inside
    /// Localize. Reading a field takes no language argument, so every reader sees the one global
    /// language state; there is no way to ask for two languages at the same time, and a string
    /// copied out before a switch keeps its old text.
    /// </summary>
    public static class Localization
    {
        #region General
        /// <summary>
        /// Holds the active language's name written in that language, for instance "Español" after
        /// Localize(Languages.Spanish) or "日本語" after Localize(Languages.Japanese). It is a display
        /// string, not a Languages value, so code that needs the enum has to keep it elsewhere, and
        /// comparisons against it must use the exact spelling, accents and script included. Only
        /// the cases in Localize that assign it change it; the initial value matches what the
        /// English case writes.
        /// </summary>
        public static string CurrentLanguage = "English";
        /// <summary>
        /// Each language case writes its own title. The Chinese cases carry their 《》 book-title
        /// marks inside the string itself, so a caller that wraps the title in its own quotes or
        /// brackets would show two sets of marks in those languages but one in English.
        /// </summary>
        public static string TheBookOfRegretsTitle = "The Book of Regrets";
        /// <summary>
        /// These initial values are repeated word for word in the English case of Localize.
        /// Changing only the initializer alters the text seen before the first Localize call, but
        /// the next Localize(Languages.English) writes the old wording back; any change to English
        /// text therefore has to be made in both places, or the game shows one wording at startup
        /// and another after the player reselects English.
        /// </summary>
        public static string Confirm = "Confirm";
        public static string Cancel = "Cancel";
        /// <summary>
        /// Confirm, Cancel and Close are general button labels; nothing here ties a label to one
        /// screen, so changing a value changes it for every reader of the field at once.
        /// </summary>
        public static string Close = "Close";
        public static string Yes = "Yes";
        public static string No = "No";
        /// <summary>
        /// On and Off are toggle labels. Their length varies a lot between languages, from the
        /// English pair down to a single character each in the Chinese cases, so a layout sized
        /// around one language's text may leave gaps or clip in another.
        /// </summary>
        public static string On = "On";
        public static string Off = "Off";
		/// <summary>
		/// A per-language default player name: each language case that assigns it writes a name of
		/// its own choosing rather than a translation of the English one. A copy that other code
		/// stored before a language switch keeps the earlier language's name, because assigning a
		/// new string to this field does not touch copies already taken.
		/// </summary>
		public static string DefaultPlayerName = "Joseph";
		/// <summary>
		/// GeneralError, PurchaseSuccess and PurchaseFailure are whole sentences carrying their own
		/// punctuation, so they are meant to be shown as they are rather than having text built
		/// around them. Nothing in this class decides when a purchase succeeded or failed; only the
		/// wording lives here.
		/// </summary>
		public static string GeneralError = "Unresolved error.";
		public static string PurchaseSuccess = "Successfully upgraded to premium!";
		public static string PurchaseFailure = "There was a problem with your purchase. Please try again.";
        #endregion


        #region Main Menu
		//Main Menu
		//Areas
		public static string DarkDungeon = "Dark Dungeon";
		/// <summary>
		/// The area names in this group share their identifiers with members of Scenes, and
		/// GetLocalizedAreaName maps each scene to the field of the same name. Adding an area
		/// therefore means three edits: a field here, an assignment in each language case that sets
		/// area names, and a case in GetLocalizedAreaName. Leaving out the last one makes the
		/// lookup fall to its default branch, log an error and return "ERROR" for that scene.
		/// </summary>
		public static string TortureChamber = "Torture Chamber";
		public static string Waterfall = "Waterfall";
		public static string DimlyLitHallway = "Dimly-Lit Hallway";
		public static string Church = "Church";
		public static string Attic = "Attic";
		public static string Labyrinth = "Labyrinth";
        /// <summary>
        /// ControlRoom and Furnace also appear as words inside other strings, such as the Control
        /// Room panel messages and the journal entries, but those strings spell the names in their
        /// own text instead of reading these fields. Renaming an area here therefore does not
        /// change those sentences; they have to be edited separately in each language.
        /// </summary>
        public static string ControlRoom = "Control Room";
        public static string Furnace = "Furnace";
		public static string Fields = "Fields";
		/// <summary>
		/// Fields2 has the same text as Fields in the declaration and in each language case that
		/// assigns it, so the two scenes show one shared name. Keeping them as separate fields lets
		/// a translation give the two scenes different names later by changing only the
		/// assignments, without touching GetLocalizedAreaName.
		/// </summary>
		public static string Fields2 = "Fields";
        public static string HiddenRoom = "Hidden Room";
        /// <summary>
        /// QuestionMarks is not returned by GetLocalizedAreaName, so code that shows it reads the
        /// field directly. English and Spanish use three ASCII question marks, while the Japanese
        /// and Chinese cases use full-width question marks, which take roughly twice the width in
        /// most fonts; a label sized to the ASCII form can be too narrow for them.
        /// </summary>
        public static string QuestionMarks = "???";

		//Menu
		public static string Continue = "Continue";
		/// <summary>
		/// Continue and NewGame sit side by side in the main menu. The two new-game confirmation
		/// texts in the popups group describe the consequence of choosing NewGame, so wording
		/// changes to one of these usually need a matching check of those popups in each language.
		/// </summary>
		public static string NewGame = "New Game";
		public static string Stats = "Stats";
		public static string Achievements = "Achievements";
        /// <summary>
        /// Achievements and Trophies both exist, and so do AchievementUnlocked and TrophyUnlocked,
        /// ScrollAchievements and ScrollTrophies, and the two play-blind recommendations. Nothing
        /// in this class chooses between the two terms; a reader picks which field to show, and
        /// each language case that fills these groups sets both members of each pair, so either
        /// choice stays translated.
        /// </summary>
        public static string Trophies = "Trophies";
		public static string Options = "Options";
		/// <summary>
		/// PremiumUpgrade and CloudSaves label menu entries whose detail text is kept in the
		/// Premium Upgrade and Cloud Saves groups of the options region, so changing the entry name
		/// here does not change the explanations shown inside those screens.
		/// </summary>
		public static string PremiumUpgrade = "Premium Upgrade";
		public static string CloudSaves = "Cloud Saves";
		public static string ExitGame = "Exit Game";
		/// <summary>
		/// SelectLanguage is itself translated by each language case that fills the menu group, so
		/// after a switch even the prompt for choosing a language appears in the language just
		/// chosen.
		/// </summary>
		public static string SelectLanguage = "Select Language";

		//Popups
		public static string WelcomeToTheBookOfRegretsPlease = "Welcome to the Book of Regrets! Please enter a name to get started.";
		/// <summary>
		/// PleaseEnsureANameIsEntered and the special-characters message are only texts: no method
		/// in this class checks a name. The symbols listed in the English message end in "etc." and
		/// are examples, so the actual set of rejected characters is decided wherever names are
		/// validated, not here.
		/// </summary>
		public static string PleaseEnsureANameIsEntered = "Please ensure a name is entered.";
		public static string PleaseDoNotEnterAnySpecialCharacters = "Please do not enter any special characters ($, #, %, etc.)";
		/// <summary>
		/// The two confirmations differ in outcome: the first warns that starting a new game loses
		/// the current playthrough's progress, the second that declining keeps it. A caller that
		/// shows the wrong one tells the player the opposite of what happens, so the field name has
		/// to match the choice being confirmed, and both must keep that meaning in every
		/// translation.
		/// </summary>
		public static string AreYouSureYouWantToBeginANewGame = "Are you sure you want to begin a new game? Current playthrough progress will be lost.";
		public static string AreYouSureYouDontWantToBeginANewGame = "Are you sure you don't want to begin a new game? Current playthrough progress will not be lost.";
		#endregion


		#region Options Menu
		//Stats
		public static string PremiumUser = "Premium User";
		/// <summary>
		/// Stat labels for the statistics screen. In the Spanish and Chinese cases the leaderboard
		/// labels ClearTime, ItemsObtained and EndingsObtained are given the same text as
		/// FastestClear, ItemsFound and Endings, so those pairs read identically there even though
		/// they are separate fields.
		/// </summary>
		public static string PlayTime = "Play Time";
		public static string FastestClear = "Fastest Clear";
		public static string GameClears = "Game Clears";
		public static string Deaths = "Deaths";
		public static string ItemsFound = "Items Found";
		public static string JournalEntries = "Journal Entries";
		/// <summary>
		/// Endings and EndingsObtained are both "Endings" in English; they stay separate fields so
		/// a language can label the statistics screen and the leaderboard differently without one
		/// change affecting the other.
		/// </summary>
		public static string Endings = "Endings";

		//Options
		public static string ChangeName = "Change Name";
		/// <summary>
		/// ChangeName labels the option and PleaseEnterANewName is the prompt shown with it; both
		/// are set together in each language case that fills the options group.
		/// </summary>
		public static string PleaseEnterANewName = "Please enter a new name.";
		public static string MasterVolume = "Master Volume";
		/// <summary>
		/// BGM and SFX stay as abbreviations in English and Japanese, while the Spanish and Chinese
		/// cases spell them out as full words, which in Spanish makes each label several times
		/// longer than the English one; space for these labels has to allow for that.
		/// </summary>
		public static string BGM = "BGM";
		public static string SFX = "SFX";
		public static string Voice = "Voice";
		public static string ControlType = "Control Type";
		/// <summary>
		/// Touch, Mouse, Keyboard and Controller name the control types listed under ControlType.
		/// The start-scene prompts further down come in four matching forms, worded for a touch, a
		/// mouse click, a start button and the Enter key.
		/// </summary>
		public static string Touch = "Touch";
		public static string Mouse = "Mouse";
		public static string Keyboard = "Keyboard";
		public static string Controller = "Controller";
		public static string IconSet = "Icon Set";
		public static string Language = "Language";
		public static string Menus = "Menus";

		//Achievements
		public static string WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "We highly recommend playing your first playthrough blind without influence from achievements!";
		/// <summary>
		/// The trophy form of the play-blind recommendation differs from the achievement form by
		/// one word in English, but the Chinese cases word the two quite differently, the trophy
		/// one being much shorter. The two strings therefore cannot be produced from each other by
		/// swapping a word and have to be translated separately.
		/// </summary>
		public static string WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "We highly recommend playing your first playthrough blind without influence from trophies!";

		//Premium Upgrade
		public static string UpgradingToPremiumWillRemoveAdsEtc = "Upgrading to Premium will remove ads, reduce loading times, and add fully voiced dialogue for spoken lines.";
		public static string GoToStore = "Go to store";

		//Cloud Saves
		public static string LocalData = "Local Data";
		public static string CloudData = "Cloud Data";
		public static string Upload = "Upload";
		public static string Download = "Download";
		/// <summary>
		/// UploadInfo and DownloadInfo repeat the Upload and Download labels at their start,
		/// followed by a dash and an explanation. The labels are typed into these strings rather
		/// than joined from the fields, so if Upload or Download is reworded in a language these
		/// two need the same edit; the Spanish case, for instance, writes "Subir/Cargar" in both
		/// Upload and UploadInfo.
		/// </summary>
		public static string UploadInfo = "Upload - Uploads and saves your current save data online.";
		public static string DownloadInfo = "Download - Overwrites your current save data with save data from the cloud.";
		/// <summary>
		/// DownloadConfirm is the question asked before a download replaces the current save,
		/// matching what DownloadInfo says a download does; keeping the two consistent in each
		/// language avoids a prompt that promises something the help text contradicts.
		/// </summary>
		public static string DownloadConfirm = "Are you sure you want to overwrite your current save data with this file from the cloud?";

		/// <summary>
		/// Leaderboards heads the three leaderboard labels that follow. They have their own fields
		/// even where their text equals a statistics label, so the leaderboard can be reworded
		/// without touching the statistics screen.
		/// </summary>
		public static string Leaderboards = "Leaderboards";
		public static string ClearTime = "Clear Time";
		public static string ItemsObtained = "Items Obtained";
		public static string EndingsObtained = "Endings";
		#endregion


		#region Pause Menu
		//In game
		public static string Log = "Log";
		/// <summary>
		/// Log and Menu are in-game buttons. Menu is the in-game entry, while MainMenu below names
		/// the screen that AreYouSureYouWantToReturnToTheMainMenu warns about leaving for; the two
		/// are separate fields and are translated separately.
		/// </summary>
		public static string Menu = "Menu";
		//Popups
		public static string AchievementUnlocked = "Achievement Unlocked!";
        public static string TrophyUnlocked = "Trophy Unlocked!";
        /// <summary>
        /// GameSaved, ControllerDetected and GotNewItem are short notices. GotNewItem carries its
        /// own exclamation mark in English, Spanish and the Chinese cases, so a caller should not
        /// add one.
        /// </summary>
        public static string GameSaved = "Game Saved";
        public static string ControllerDetected = "Controller Detected";
		public static string GotNewItem = "Got new item!";
		public static string Items = "Items";
		public static string Journals = "Journals";
		public static string MainMenu = "Main Menu";
		public static string Location = "Location";
		/// <summary>
		/// MapCAPS holds the map heading already in capitals in English and Spanish; the name
		/// records that the capitals are part of the stored text, so a caller does not need to
		/// upper-case it. Upper-casing would do nothing for the Japanese and Chinese values in any
		/// case, since those scripts have no letter case.
		/// </summary>
		public static string MapCAPS = "MAP";
		public static string AreYouSureYouWantToReturnToTheMainMenu = "Are you sure you want to return to the main menu? All unsaved progress will be lost.";
		/// <summary>
		/// YouDied is also stored in capitals in the alphabetic languages, so like MapCAPS it is
		/// meant to be shown exactly as stored.
		/// </summary>
		public static string YouDied = "YOU DIED";
		public static string ScrollObjects = "Scroll Objects";
		public static string ScrollLog = "Scroll Log";
        public static string ScrollAchievements = "Scroll Achievements";
        public static string ScrollTrophies = "Scroll Trophies";
		public static string ScrollStats = "Scroll Stats";
		/// <summary>
		/// The six Scroll labels each pair a word for scrolling with a list name; each is a single
		/// string, so languages that put the verb after the noun can do so without any joining
		/// logic in the caller.
		/// </summary>
		public static string ScrollJournals = "Scroll Journals";
		#endregion


		#region Controls
		//Controls
		public static string UseTheControlPanelBelow = "Use the Control Panel below to enter codes.";
		/// <summary>
		/// Labels for the control-panel puzzle and the minigames. UseTheControlPanelBelow only
		/// tells the player to enter codes; the codes themselves and their effects are not stored
		/// in this class.
		/// </summary>
		public static string PressButton = "Press Button";
		/// <summary>
		/// Backspace labels the panel's delete key; CannotRemoveFromEmptyNumber in the Control Room
		/// group is the message for trying to remove a digit when the entered number is empty.
		/// </summary>
		public static string Backspace = "Backspace";
		public static string ExitMinigame = "Exit Minigame";
		/// <summary>
		/// ExitCPButton and PowerCPButton are the two panel button captions, written in capitals in
		/// English and Spanish; the Japanese and Chinese cases use words of two or three
		/// characters, so the buttons need room for both short and long captions.
		/// </summary>
		public static string ExitCPButton = "EXIT";
		public static string PowerCPButton = "POWER";
		/// <summary>
		/// PressQTE and DontPressQTE are opposite prompts, each stored whole. Because the negative
		/// form is its own string, no caller has to build it by adding a negation, which matters in
		/// languages where negating changes the verb itself, as the Japanese pair shows.
		/// </summary>
		public static string PressQTE = "PRESS";
		public static string DontPressQTE = "DON'T PRESS";
		/// <summary>
		/// PressOnGreen1 and PressOnGreen2 are two halves of one instruction, set separately by
		/// each language case. English puts the verb in the first half, while the Japanese case
		/// puts the colour phrase first and the verb second. A caller that shows them must keep 1
		/// before 2, and a translator has to split the sentence so that order reads correctly in
		/// that language.
		/// </summary>
		public static string PressOnGreen1 = "Press";
		public static string PressOnGreen2 = "on Green";
		/// <summary>
		/// SelectAndDropTheItems explains the fitting puzzle; Objects, Deselect, Leave,
		/// SelectObjectConfirm and DeselectObject label its controls, and
		/// AreYouSureYouWantToAbandonProgress is the question asked before quitting it.
		/// </summary>
		public static string SelectAndDropTheItems = "Select and drop the items so they fit in the panel below.";
		public static string Objects = "Objects";
		public static string Deselect = "Deselect";
		public static string Leave = "Leave";
		public static string SelectObjectConfirm = "Select Object/Confirm";
		public static string DeselectObject = "Deselect Object";
		public static string AreYouSureYouWantToAbandonProgress = "Are you sure you want to abandon progress on the puzzle and return to the game?";
		#endregion
		#region Glitch
		//Glitch
		public static string WindowsIllusion = "A problem has been detected and Windows has been shut down to prevent damage to your computer.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your computer. If this screen appears again, follow these steps:\n\nCheck to make sure any new hardware and software has been properly installed. If this is a new installation, ask your hardware or software manufacturer for any Windows updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your computer, press F8 to select Advanced Startup Options, and then select Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
		/// <summary>
		/// MacIllusion already holds several languages inside one value, and each language case
		/// that sets it writes that same value, so its text does not change when the active
		/// language changes.
		/// </summary>
		public static string MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
		public static string AndroidIllusion = "A problem has been detected and Android has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Android updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
		public static string IphoneIllusion = "A problem has been detected and your iPhone has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Apple updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
		/// <summary>
		/// GlitchText5, GlitchText6 and GlitchText7 share one short value here and in each language
		/// case that sets them; the Spanish and Japanese cases also give three of the four Illusion
		/// fields that same short value.
		/// </summary>
		public static string GlitchText5 = "BZZT";
		public static string GlitchText6 = "BZZT";
		public static string GlitchText7 = "BZZT";

		/// <summary>
		/// Six GlitchNewGame variants and one GlitchExitGame value. Each language case that assigns
		/// them repeats these exact values, so the distorted menu text looks the same whatever
		/// language is active, and editing one means editing it in each case as well as here.
		/// </summary>
		public static string GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
		public static string GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
		public static string GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
		public static string GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
		public static string GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
		public static string GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
		public static string GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";
		#endregion
		#region Start Scene
		//Start Scene
		public static string PressAnywhereToBegin = "Press Anywhere to Begin";
		/// <summary>
		/// Four forms of the opening prompt, one each for a touch, a mouse click, a start button
		/// and the Enter key. The Spanish case gives PressAnywhereToBegin and ClickAnywhereToBegin
		/// the same text, so in that language the choice between those two makes no visible
		/// difference.
		/// </summary>
		public static string ClickAnywhereToBegin = "Click Anywhere to Begin";
		public static string PressStart = "Press Start";
		public static string PressTheEnterKey = "Press the Enter Key";
		#endregion


		#region Control Room
		//Control Room
		public static string NowPoweringOnControlPanel = "Now powering on Control Panel...";
		public static string NowPoweringOff = "Now powering off...";
		public static string PowerUpComplete = "Powerup complete. Please enter codes to perform functions.";
		public static string CannotRemoveFromEmptyNumber = "Cannot remove from empty number.";
		/// <summary>
		/// Removing and Adding end with their own separator: a colon and a space in English and
		/// Spanish, a full-width colon with no space in the Chinese cases. A value appended by the
		/// caller lands correctly spaced in each language, for example "Adding: " plus "5" gives
		/// "Adding: 5", while the Chinese form gives 加上：5; a caller that inserted its own space
		/// would double it in English.
		/// </summary>
		public static string Removing = "Removing: ";
		public static string Adding = "Adding: ";
		public static string ErrorCannotAddNumber = "ERROR--CANNOT ADD NUMBER";
		public static string Processing = "Processing...";
		public static string NowOpeningDoorToFurnace = "Now opening door to Furnace.";
		/// <summary>
		/// FurnaceDoorHasAlreadyBeenOpened also tells the player the door cannot be reopened; each
		/// translation keeps both halves of that statement, so the message stays a complete refusal
		/// rather than only a status.
		/// </summary>
		public static string FurnaceDoorHasAlreadyBeenOpened = "Furnace door has already been opened. Cannot reopen.";
		public static string NowReleasingHiddenOrb = "Now releasing hidden orb.";
		public static string OrbHasAlreadyBeenRemoved = "Orb has already been removed.";
		public static string NowReleasingHiddenCache = "Now releasing hidden cache.";
		public static string HiddenCacheHasAlreadyBeenReleased = "Hidden cache has already been released.";
		public static string OpeningLogs = "Opening logs...";
		public static string IncorrectInput = "Incorrect input.";
		/// <summary>
		/// This message says the incorrect-input limit was exceeded and the alarm is turning on;
		/// the limit value and the counting of wrong inputs are not in this class, only the
		/// wording.
		/// </summary>
		public static string NumberOfIncorrectInputsHasExceededAllowedLimit = "Number of incorrect inputs has exceeded allowed limit. Turning on alarm.";
		/// <summary>
		/// The four hidden messages are numbered in reading order. Messages 2 to 4 begin with a
		/// reply marker that is part of the stored string, "RE:" in English and Spanish and a
		/// translated marker in the Chinese cases, so a caller showing them in sequence adds no
		/// prefix of its own.
		/// </summary>
		public static string ControlRoomHiddenMessage1 = "Are you sure this is going to work? They'll never know the difference, but I fear that sooner or later, someone will figure it out.";
		public static string ControlRoomHiddenMessage2 = "RE: You and I both know that there is no way any human -- or being -- will figure it out. Not even the so called 'Ruler' of the trial understands it.";
		public static string ControlRoomHiddenMessage3 = "RE: Doctor Hewhay, I do not speak of the people in the trial, but instead the entities that control them. If they can figure out its purpose, our entire plan is in jeopardy. How will they ever trust us again?";
		public static string ControlRoomHiddenMessage4 = "RE: Fear not; this is all in my hands. You must remember that I am the one with power over all. I have any number of options should they figure it out.";
		public static string ClosingLogs = "Closing Logs...";
		#endregion


		#region Files
		//Files dialog
		public static string WhatWillYouDo = "What will you do?";
		public static string LetUsBegin = "Let us begin.";
		public static string AvoidedTheAttack = "* avoided the attack!";
		//Sewers
		public static string JournalDay1 = "Day 1: I have no idea what’s happened. Today I woke up in some kind of jail cell. It was so dark that I couldn’t see where I was. And then all of a sudden, someone attacked me. I had to fight back. I… killed them.";
		public static string JournalDay2 = "Day 2: I’ve been hiding in this locker for over a day now! Or what I think’s been a day. It seems every time I try to leave, that butcher’s always lurking around. I don’t know what to do. How much more of this can I take?";
		public static string JournalDay3 = "Day 3: The butcher was looking for something he dropped on the ground today. Whatever it is, maybe I could use it.";
		/// <summary>
		/// Journal entries are long single lines with no \n breaks, unlike the Illusion texts, so
		/// wrapping is left to whatever displays them. The English ones use typographic apostrophes
		/// and ellipsis characters, which the chosen font must contain for them to show correctly.
		/// </summary>
		public static string JournalDay4 = "Day 4: I escaped the butcher, but barely. I ended up stabbing him in the back when he wasn’t looking, then ran out of the room. But no sooner am I safe than a pack of dogs starts chasing me through this confusing maze of a hallway. If I didn’t hide when I did, I’d probably be kibble.";
		public static string JournalDay5 = "Day 5: Found a map in the hallway. It should help in getting around this area. I wonder who made it. It looks like it’s seen it’s a lot of use…";
		public static string JournalDay6 = "Day 6: This can’t be real, can it? This place is just too bizarre. If this is a dream, I’d really like to wake up now.";
		public static string JournalDay7 = "Day 7: Met some faceless B-movie horror reject claiming to be the Angel of Death. Said I’m here as part of a trial? Whatever that’s supposed to mean. Think I pissed it off cause it left pretty quick.";
		public static string JournalDay8 = "Day 8: I’ve seen signs that others have been through here. People like me who are just lost. I haven’t run into anyone though. Well, anyone normal that is. Just… that guy from when I first got here.";
		public static string JournalDay9 = "Day 9: BE CAREFUL. I have to keep telling myself that. There are traps everywhere. Even the tiniest misstep or lapse in judgment can get you killed.";
		public static string JournalDay10 = "Day 10: Others have been here before me so it stands to reason that more people will show up eventually. If I wait around long enough, maybe help could come. Until then, I have to keep trying to find my own way out of here.";
		//Waterfall
		public static string JournalDay11 = "Day 11: I can hear running water coming from somewhere. It might be a way outside. Now it’s just the matter of getting there. My path is always blocked by something like a wall or a locked door.";
		//Labyrinth
		public static string JournalDay12 = "Day 12: Some of the puzzles (not sure what else to call them) are surprisingly straightforward, assuming you’re paying attention. I made it all the way through the labyrinth without any trouble.";
		//Control Room
		public static string JournalDay13 = "Day 13: Something was chasing me and I had to break the door panel to the control room. At least I got away, but now I’ll need to find a work-around for that door.";
		//Factory
		public static string JournalDay14 = "Day 14: I’ve mapped out as much of these areas as I can. This place makes absolutely no sense. It feels like whatever sick freak put this together was too lazy to make a coherent level. I mean, some rooms rely on torchlight while others have electricity? The layout shouldn’t even fit together the way it does. Can’t go on complaining though, have to keep moving.";
		public static string JournalDay15 = "Day 15: I’ve been all over this complex and still no sign of an exit. There are a few areas I haven’t been able to access, but I’m stuck. Is escape even possible? I pressed a few buttons on the control panel and a weird log of messages popped up. 8251. Some sick freaks are definitely controlling this… place.";
		//Furnace
		public static string JournalDay16 = "Day 16: I hid my map in the Furnace. I tossed the crank in the Attic just to be safe.";
		//Church
		public static string JournalDay17 = "Day 17: Lately, I’ve been wondering about this place. About the people before me and the people who will come after me. About what it all means. If it means anything at all.";
		//Attic
		public static string JournalDay18 = "Day 18: At this point I’m just retracing my steps, hoping to find something new. In the past, doubling back has helped me out, but I wonder if there’s anything more to discover.";
		public static string JournalDay19 = "Day 19: Ugh, I stepped on a trap in the Control Room that shot tons of arrows everywhere. I dodged a lot of them, but a few hit me in the leg. I think I’ve been poisoned…";
		//Fields
		public static string JournalDay20 = "Day 20: My body is aching. I don’t know how much longer I can live in this facility or whatever it is. I’ve been chased by dogs, dodged arrows, and killed other people to stay alive.";
		public static string JournalDay21 = "Day 21: I knew I couldn’t survive forever, but I never wanted to die like this. The venom has infected my leg and it’s spreading. I won’t be human much longer unless I can make it out of here…";
		public static string JournalDay22 = "Day 22: It’ll be over soon. All I can do is hole myself up somewhere and wait. I hope that maybe my experiences here can help someone else.";
		//Fields 2
		public static string JournalDay23 = "Day 23: Scared… I’m scared.";
		//Hidden Room
		public static string JournalDay24 = "Day 24: don’t go. the furnace";
		#endregion
		#region Ending
		//Ending
		public static string Skip = "Skip";
		/// <summary>
		/// Credits headings and role labels. In the Chinese cases most role labels end with a
		/// full-width colon, while the English ones end with none, so a caller that appended its
		/// own colon would show two in Chinese; CreatedBy, Translators and VoiceActors carry no
		/// colon in any case shown.
		/// </summary>
		public static string CreatedBy = "Created by";
		public static string Programming = "Programming";
		public static string Story = "Story";
		public static string WithAssistanceFrom = "with assistance from";
		public static string SoundDesign = "Sound Design";
		public static string CharacterArt = "Character Art";
		public static string Backgrounds = "Backgrounds";
		public static string ItemArt = "Item Art";
		public static string Editor = "Editor";
		public static string UIDesign = "UI Design";
		public static string Translators = "Translators";
		/// <summary>
		/// The six translation credits are separate fields so each language can name the other
		/// languages in its own words; they are unrelated to CurrentLanguage, which names only the
		/// active language.
		/// </summary>
		public static string SpanishTranslation = "Spanish Translation";
		public static string FrenchTranslation = "French Translation";
		public static string GermanTranslation = "German Translation";
		public static string JapaneseTranslation = "Japanese Translation";
		public static string ChineseTranslation = "Chinese Translation";
		public static string KoreanTranslation = "Korean Translation";
		public static string VoiceActors = "Voice Actors";
		public static string SpecialThanks = "Special Thanks";
		public static string ThanksForPlaying = "Thanks for playing!";
		/// <summary>
		/// Character names for the ending credits. Each name has its own field so a translation can
		/// change or transliterate it, which the Spanish and Chinese cases do for several of them.
		/// </summary>
		public static string AngelOfDeath = "Angel of Death";
		public static string Butcher = "Butcher";
		public static string Girl = "Girl";
		public static string SpiderQueen = "Spider Queen";
		public static string Demon = "Demon";
		public static string Monster = "Monster";
		public static string CloakedMan = "Cloaked Man";
		public static string Angela = "Angela";
		public static string FemaleVoice = "Female Voice";
		public static string MaleVoice = "Male Voice";
		#endregion

        /// <summary>
        /// Replaces the display text with the chosen language. Each case is a list of literal
        /// assignments, roughly in declaration order, ending in break; a field the running case
        /// does not assign keeps the value left by the initializer or the previous call. Example:
        /// Localize(Languages.Chinese) followed by Localize(Languages.Spanish) moves DarkDungeon
        /// from "黑暗地牢" to "Calabozo Oscuro". Whatever case runs, including default, the method then
        /// calls EventManager.RaiseChangeLanguage.
        /// </summary>
        public static void Localize(Languages language)
        {
            // Nothing is computed or looked up: every translation is a literal in the source.
            // Adding a field therefore means adding an assignment to each case that fills that
            // group, and adding a language means adding a case with a full set of assignments.
            switch (language)
            {
                #region English
                // The English case writes back the same values the initializers hold. That is what
                // lets the player return to English after choosing another language, because
                // static initializers run only once, when the class is first used.
                case Languages.English:

                    // CurrentLanguage is set first in each case that assigns text, and
                    // EventManager.RaiseChangeLanguage runs only after the whole case, so anything
                    // reacting to that call reads CurrentLanguage together with the rest of the
                    // new text.
                    CurrentLanguage = "English";

                    //Opening CHECKED
                    TheBookOfRegretsTitle = "The Book of Regrets";
                    Confirm = "Confirm";
                    Cancel = "Cancel";
                    Close = "Close";
                    Yes = "Yes";
                    No = "No";
                    On = "On";
                    Off = "Off";
			        DefaultPlayerName = "Joseph";
			        GeneralError = "Unresolved error.";
			        PurchaseSuccess = "Successfully upgraded to premium!";
			        PurchaseFailure = "There was a problem with your purchase. Please try again.";


                    //Main Menu CHECKED
                    //Area names	
                    DarkDungeon = "Dark Dungeon";
                    TortureChamber = "Torture Chamber";
                    Waterfall = "Waterfall";
                    DimlyLitHallway = "Dimly-Lit Hallway";
                    Church = "Church";
                    Attic = "Attic";
                    Labyrinth = "Labyrinth";
                    ControlRoom = "Control Room";
                    Furnace = "Furnace";
                    Fields = "Fields";
                    Fields2 = "Fields";
                    HiddenRoom = "Hidden Room";
                    QuestionMarks = "???";

                    //Menu
                    Continue = "Continue";
                    NewGame = "New Game";
                    Stats = "Stats";
                    Achievements = "Achievements";
                    Trophies = "Trophies";
                    Options = "Options";
                    PremiumUpgrade = "Premium Upgrade";
                    CloudSaves = "Cloud Saves";
                    ExitGame = "Exit Game";
                    SelectLanguage = "Select Language";

                    //Popups
                    WelcomeToTheBookOfRegretsPlease = "Welcome to the Book of Regrets! Please enter a name to get started.";
                    PleaseEnsureANameIsEntered = "Please ensure a name is entered.";
                    PleaseDoNotEnterAnySpecialCharacters = "Please do not enter any special characters ($, #, %, etc.)";
                    AreYouSureYouWantToBeginANewGame = "Are you sure you want to begin a new game? Current playthrough progress will be lost.";
                    AreYouSureYouDontWantToBeginANewGame = "Are you sure you don't want to begin a new game? Current playthrough progress will not be lost.";


                    //Options Menu CHECKED
                    //Stats
                    PremiumUser = "Premium User";
                    PlayTime = "Play Time";
                    FastestClear = "Fastest Clear";
                    GameClears = "Game Clears";
                    Deaths = "Deaths";
                    ItemsFound = "Items Found";
                    JournalEntries = "Journal Entries";
                    Endings = "Endings";

                    //Options
                    ChangeName = "Change Name";
                    PleaseEnterANewName = "Please enter a new name.";
                    MasterVolume = "Master Volume";
                    BGM = "BGM";
                    SFX = "SFX";
                    Voice = "Voice";
                    ControlType = "Control Type";
                    Touch = "Touch";
                    Mouse = "Mouse";
                    Keyboard = "Keyboard";
                    Controller = "Controller";
                    IconSet = "Icon Set";
                    Language = "Language";
                    Menus = "Menus";

                    //Achievements
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "We highly recommend playing your first playthrough blind without influence from achievements!";
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "We highly recommend playing your first playthrough blind without influence from trophies!";

			        //Premium Upgrade
			        UpgradingToPremiumWillRemoveAdsEtc = "Upgrading to Premium will remove ads, reduce loading times, and add fully voiced dialogue for spoken lines.";
			        GoToStore = "Go to store";

			        //Cloud Saves
			        LocalData = "Local Data";
			        CloudData = "Cloud Data";
			        Upload = "Upload";
			        Download = "Download";
			        UploadInfo = "Upload - Uploads and saves your current save data online.";
			        DownloadInfo = "Download - Overwrites your current save data with save data from the cloud.";
			        DownloadConfirm = "Are you sure you want to overwrite your current save data with this file from the cloud?";

			        Leaderboards = "Leaderboards";
			        ClearTime = "Clear Time";
			        ItemsObtained = "Items Obtained";
			        EndingsObtained = "Endings";


                    //Pause Menu CHECKED
			        //In game
                    Log = "Log";
                    Menu = "Menu";
			        //Popups
			        AchievementUnlocked = "Achievement Unlocked!";
			        TrophyUnlocked = "Trophy Unlocked!";
			        GameSaved = "Game Saved";
			        ControllerDetected = "Controller Detected";
			        GotNewItem = "Got new item!";
			        Items = "Items";
			        Journals = "Journals";
			        MainMenu = "Main Menu";
			        Location = "Location";
			        MapCAPS = "MAP";
			        AreYouSureYouWantToReturnToTheMainMenu = "Are you sure you want to return to the main menu? All unsaved progress will be lost.";
			        YouDied = "YOU DIED";
			        ScrollObjects = "Scroll Objects";
			        ScrollLog = "Scroll Log";
			        ScrollAchievements = "Scroll Achievements";
			        ScrollTrophies = "Scroll Trophies";
			        ScrollStats = "Scroll Stats";
			        ScrollJournals = "Scroll Journals";



			        //Controls CHECKED
			        //Controls
			        UseTheControlPanelBelow = "Use the Control Panel below to enter codes.";
			        PressButton = "Press Button";
			        Backspace = "Backspace";
			        ExitMinigame = "Exit Minigame";
			        ExitCPButton = "EXIT";
			        PowerCPButton = "POWER";
			        PressQTE = "PRESS";
			        DontPressQTE = "DON'T PRESS";
			        PressOnGreen1 = "Press";
			        PressOnGreen2 = "on Green";
			        SelectAndDropTheItems = "Select and drop the items so they fit in the panel below.";
			        Objects = "Objects";
			        Deselect = "Deselect";
			        Leave = "Leave";
			        SelectObjectConfirm = "Select Object/Confirm";
			        DeselectObject = "Deselect Object";
			        AreYouSureYouWantToAbandonProgress = "Are you sure you want to abandon progress on the puzzle and return to the game?";

			        //Glitch
			        //Glitch
			        WindowsIllusion = "A problem has been detected and Windows has been shut down to prevent damage to your computer.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your computer. If this screen appears again, follow these steps:\n\nCheck to make sure any new hardware and software has been properly installed. If this is a new installation, ask your hardware or software manufacturer for any Windows updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your computer, press F8 to select Advanced Startup Options, and then select Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk:@%";
			        MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
			        AndroidIllusion = "A problem has been detected and Android has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Android updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        IphoneIllusion = "A problem has been detected and your iPhone has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Apple updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        GlitchText5 = "BZZT";
			        GlitchText6 = "BZZT";
			        GlitchText7 = "BZZT";

			        GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
			        GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
			        GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
			        GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
			        GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
			        GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
			        GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";

                    //Start Scene CHECKED
                    PressAnywhereToBegin = "Press Anywhere to Begin";
                    ClickAnywhereToBegin = "Click Anywhere to Begin";
                    PressStart = "Press Start";
                    PressTheEnterKey = "Press the Enter Key";


                    //Control Room CHECKED
                    NowPoweringOnControlPanel = "Now powering on Control Panel...";
                    NowPoweringOff = "Now powering off...";
                    PowerUpComplete = "Powerup complete. Please enter codes to perform functions.";
                    CannotRemoveFromEmptyNumber = "Cannot remove from empty number.";
                    Removing = "Removing: ";
                    Adding = "Adding: ";
                    ErrorCannotAddNumber = "ERROR--CANNOT ADD NUMBER";
                    Processing = "Processing...";
                    NowOpeningDoorToFurnace = "Now opening door to Furnace.";
                    FurnaceDoorHasAlreadyBeenOpened = "Furnace door has already been opened. Cannot reopen.";
                    NowReleasingHiddenOrb = "Now releasing hidden orb.";
                    OrbHasAlreadyBeenRemoved = "Orb has already been removed.";
                    NowReleasingHiddenCache = "Now releasing hidden cache.";
                    HiddenCacheHasAlreadyBeenReleased = "Hidden cache has already been released.";
                    OpeningLogs = "Opening logs...";
                    IncorrectInput = "Incorrect input.";
                    NumberOfIncorrectInputsHasExceededAllowedLimit = "Number of incorrect inputs has exceeded allowed limit. Turning on alarm.";
                    ControlRoomHiddenMessage1 = "Are you sure this is going to work? They'll never know the difference, but I fear that sooner or later, someone will figure it out.";
                    ControlRoomHiddenMessage2 = "RE: You and I both know that there is no way any human -- or being -- will figure it out. Not even the so called 'Ruler' of the trial understands it.";
                    ControlRoomHiddenMessage3 = "RE: Doctor Hewhay, I do not speak of the people in the trial, but instead the entities that control them. If they can figure out its purpose, our entire plan is in jeopardy. How will they ever trust us again?";
                    ControlRoomHiddenMessage4 = "RE: Fear not; this is all in my hands. You must remember that I am the one with power over all. I have any number of options should they figure it out.";
                    ClosingLogs = "Closing Logs...";


                    //Files MOSTLY CHECKED
			        //Whatchahoo dialog
			        WhatWillYouDo = "What will you do?";
			        LetUsBegin = "Let us begin.";
			        AvoidedTheAttack = "* avoided the attack!";
			        //Sewers
			        JournalDay1 = "Day 1: I have no idea what’s happened. Today I woke up in some kind of jail cell. It was so dark that I couldn’t see where I was. And then all of a sudden, someone attacked me. I had to fight back. I… killed them.";
			        JournalDay2 = "Day 2: I’ve been hiding in this locker for over a day now! Or what I think’s been a day. It seems every time I try to leave, that butcher’s always lurking around. I don’t know what to do. How much more of this can I take?";
			        JournalDay3 = "Day 3: The butcher was looking for something he dropped on the ground today. Whatever it is, maybe I could use it.";
			        JournalDay4 = "Day 4: I escaped the butcher, but barely. I ended up stabbing him in the back when he wasn’t looking, then ran out of the room. But no sooner am I safe than a pack of dogs starts chasing me through this confusing maze of a hallway. If I didn’t hide when I did, I’d probably be kibble.";
			        JournalDay5 = "Day 5: Found a map in the hallway. It should help in getting around this area. I wonder who made it. It looks like it’s seen it’s a lot of use…";
			        JournalDay6 = "Day 6: This can’t be real, can it? This place is just too bizarre. If this is a dream, I’d really like to wake up now.";
			        JournalDay7 = "Day 7: Met some faceless B-movie horror reject claiming to be the Angel of Death. Said I’m here as part of a trial? Whatever that’s supposed to mean. Think I pissed it off cause it left pretty quick.";
			        JournalDay8 = "Day 8: I’ve seen signs that others have been through here. People like me who are just lost. I haven’t run into anyone though. Well, anyone normal that is. Just… that guy from when I first got here.";
			        JournalDay9 = "Day 9: BE CAREFUL. I have to keep telling myself that. There are traps everywhere. Even the tiniest misstep or lapse in judgment can get you killed.";
			        JournalDay10 = "Day 10: Others have been here before me so it stands to reason that more people will show up eventually. If I wait around long enough, maybe help could come. Until then, I have to keep trying to find my own way out of here.";
			        //Waterfall
			        JournalDay11 = "Day 11: I can hear running water coming from somewhere. It might be a way outside. Now it’s just the matter of getting there. My path is always blocked by something like a wall or a locked door.";
			        //Labyrinth
			        JournalDay12 = "Day 12: Some of the puzzles (not sure what else to call them) are surprisingly straightforward, assuming you’re paying attention. I made it all the way through the labyrinth without any trouble.";
			        //Control Room
			        JournalDay13 = "Day 13: Something was chasing me and I had to break the door panel to the control room. At least I got away, but now I’ll need to find a work-around for that door.";
			        //Factory
			        JournalDay14 = "Day 14: I’ve mapped out as much of these areas as I can. This place makes absolutely no sense. It feels like whatever sick freak put this together was too lazy to make a coherent level. I mean, some rooms rely on torchlight while others have electricity? The layout shouldn’t even fit together the way it does. Can’t go on complaining though, have to keep moving.";
			        JournalDay15 = "Day 15: I’ve been all over this complex and still no sign of an exit. There are a few areas I haven’t been able to access, but I’m stuck. Is escape even possible? I pressed a few buttons on the control panel and a weird log of messages popped up. 8251. Some sick freaks are definitely controlling this… place.";
			        //Furnace
			        JournalDay16 = "Day 16: I hid my map in the Furnace. I tossed the crank in the Attic just to be safe.";
			        //Church
			        JournalDay17 = "Day 17: Lately, I’ve been wondering about this place. About the people before me and the people who will come after me. About what it all means. If it means anything at all.";
			        //Attic
			        JournalDay18 = "Day 18: At this point I’m just retracing my steps, hoping to find something new. In the past, doubling back has helped me out, but I wonder if there’s anything more to discover.";
			        JournalDay19 = "Day 19: Ugh, I stepped on a trap in the Control Room that shot tons of arrows everywhere. I dodged a lot of them, but a few hit me in the leg. I think I’ve been poisoned…";
			        //Fields
			        JournalDay20 = "Day 20: My body is aching. I don’t know how much longer I can live in this facility or whatever it is. I’ve been chased by dogs, dodged arrows, and killed other people to stay alive.";
			        JournalDay21 = "Day 21: I knew I couldn’t survive forever, but I never wanted to die like this. The venom has infected my leg and it’s spreading. I won’t be human much longer unless I can make it out of here…";
			        JournalDay22 = "Day 22: It’ll be over soon. All I can do is hole myself up somewhere and wait. I hope that maybe my experiences here can help someone else.";
			        //Fields 2
			        JournalDay23 = "Day 23: Scared… I’m scared.";
			        //Hidden Room
			        JournalDay24 = "Day 24: don’t go. the furnace";

			        //Ending CHECKED
			        Skip = "Skip";
			        CreatedBy = "Created by";
			        Programming = "Programming";
			        Story = "Story";
			        WithAssistanceFrom = "with assistance from";
			        SoundDesign = "Sound Design";
			        CharacterArt = "Character Art";
			        Backgrounds = "Backgrounds";
			        ItemArt = "Item Art";
			        Editor = "Editor";
			        UIDesign = "UI Design";
			        Translators = "Translators";
			        SpanishTranslation = "Spanish Translation";
			        FrenchTranslation = "French Translation";
			        GermanTranslation = "German Translation";
			        JapaneseTranslation = "Japanese Translation";
			        ChineseTranslation = "Chinese Translation";
			        KoreanTranslation = "Korean Translation";
			        VoiceActors = "Voice Actors";
			        SpecialThanks = "Special Thanks";
			        ThanksForPlaying = "Thanks for playing!";
			        AngelOfDeath = "Angel of Death";
			        Butcher = "Butcher";
			        Girl = "Girl";
			        SpiderQueen = "Spider Queen";
			        Demon = "Demon";
			        Monster = "Monster";
			        CloakedMan = "Cloaked Man";
			        Angela = "Angela";
			        FemaleVoice = "Female Voice";
			        MaleVoice = "Male Voice";


                    // Each case section ends with break because C# does not allow one section to
                    // run on into the next; a new case added without a break will not compile.
                    break;
                #endregion
                
                #region French
                case Languages.French:
                    break;
                #endregion


                #region Spanish
                case Languages.Spanish:

                    // The Spanish name is accented, so code comparing CurrentLanguage against a
                    // literal must use the accented form.
                    CurrentLanguage = "Español";

                    //Opening CHECKED
                    TheBookOfRegretsTitle = "El Libro de los Lamentos";
                    Confirm = "Aceptar";
                    Cancel = "Cancelar";
                    Close = "Cerrar";
                    Yes = "Sí";
                    No = "No";
                    On = "On";
                    Off = "Off";
                    // DefaultPlayerName is replaced here by a name chosen for Spanish rather than
                    // a translation of the English name.
                    DefaultPlayerName = "Daniel";
                    GeneralError = "Error sin resolver.";
                    PurchaseSuccess = "¡Has ascendido a premium!";
                    PurchaseFailure = "Hemos encontrado un problema con tu compra. Por favor, intenta de nuevo.";

              
                    //Main Menu CHECKED
                    //Area names	
                    DarkDungeon = "Calabozo Oscuro";
                    TortureChamber = "Cámara de Tortura";
                    Waterfall = "Cascada";
                    DimlyLitHallway = "Pasillo poco iluminado";
                    Church = "Iglesia";
                    Attic = "Ático";
                    Labyrinth = "Laberinto";
                    ControlRoom = "Cuarto de Control";
                    Furnace = "Horno";
                    Fields = "Campos";
                    Fields2 = "Campos";
                    HiddenRoom = "Habitación Oculta";
                    QuestionMarks = "???";

                    //Menu
                    Continue = "Continuar";
                    NewGame = "Nuevo Juego";
                    Stats = "Estadísticas";
                    Achievements = "Logros";
                    Trophies = "Trofeos";
                    Options = "Opciones";
                    PremiumUpgrade = "Mejorar a Premium";
                    CloudSaves = "Subir a la Nube";
                    ExitGame = "Salir del Juego";
                    SelectLanguage = "Seleccionar Idioma";

                    //Popups
                    WelcomeToTheBookOfRegretsPlease = "Bienvenido a the Book of Regrets! Por favor, introduce tu nombre para comenzar.";
                    PleaseEnsureANameIsEntered = "Por favor, asegurate que hayas introducido un nombre.";
                    PleaseDoNotEnterAnySpecialCharacters = "Por favor, no introduzcas ningún carácter especial ($, #, %, etc.)";
                    AreYouSureYouWantToBeginANewGame = "¿Estás seguro de querer comenzar un nuevo juego? Todo el progreso anterior será perdido.";
                    AreYouSureYouDontWantToBeginANewGame = "¿Estás seguro que no quieres comenzar un nuevo juego? El progreso actual no será perdido.";


                    //Options Menu CHECKED
                    //Stats
                    PremiumUser = "Usuario Premium";
                    PlayTime = "Tiempo de Juego";
                    FastestClear = "Tiempo más Rápido";
                    GameClears = "Juegos Completados";
                    Deaths = "Muertes";
                    ItemsFound = "Objetos Encontrados";
                    JournalEntries = "Entradas del Diario";
                    Endings = "Finales";

                    //Options
                    ChangeName = "Cambiar nombre";
                    PleaseEnterANewName = "Por favor, introduzca un nuevo nombre.";
                    MasterVolume = "Volumen Principal";
                    BGM = "Música de Fondo";
                    SFX = "Efectos de Sonido";
                    Voice = "Voz";
                    ControlType = "Tipos de Controles";
                    Touch = "Táctil";
                    Mouse = "Mouse";
                    Keyboard = "Teclado";
                    Controller = "Controlador";
                    IconSet = "Conjunto de Iconos";
                    Language = "Idioma";
                    Menus = "Menús";

                    //Achievements
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "Recomendamos jugar la primera partida sin tener conocimientos previos del juego ¡sin la influencia de los logros!";
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "Recomendamos jugar la primera partida sin tener conocimientos previos del juego ¡sin la influencia de los trofeos!";

			        //Premium Upgrade
			        UpgradingToPremiumWillRemoveAdsEtc = "Mejorar a Premium removerá las publicidades, reducirá los tiempos de carga, y añadirá diálogo en Inglés para las líneas habladas.";
			        GoToStore = "Ir a la tienda";
			        
			        //Cloud Saves
			        LocalData = "Datos Locales";
			        CloudData = "Datos en la Nube";
			        // Upload is written as "Subir/Cargar" and UploadInfo starts with the same pair
			        // of words, so the label and its explanation line up the way the English ones
			        // do.
			        Upload = "Subir/Cargar";
			        Download = "Descargar";
			        UploadInfo = "Subir/Cargar - Carga y guarda tus datos guardados actuales en línea.";
			        DownloadInfo = "Descargar -  Sobrescribe tus datos guardados actuales con  los datos ya guardados en la nube.";
			        DownloadConfirm = "¿Estas seguro que deseas sobrescribir tu partida actual de datos con este archivo de la nube?";

			        Leaderboards = "Tabla de Clasificación";
			        ClearTime = "Tiempo más Rápido";
			        ItemsObtained = "Objetos Encontrados";
			        EndingsObtained = "Finales";


                    //Pause Menu CHECKED
			        //In game
                    Log = "Registros";
                    Menu = "Menú";
			        //Popups
			        AchievementUnlocked = "¡Logro Desbloqueado!";
			        TrophyUnlocked = "¡Trofeo Desbloqueado!";
			        GameSaved = "Juego Guardado";
			        ControllerDetected = "Controlador Detectado";
			        GotNewItem = "¡Nuevo objeto!";
			        Items = "Objetos";
			        Journals = "Diarios";
			        MainMenu = "Menú Principal";
			        Location = "Ubicación";
			        MapCAPS = "MAPA";
			        AreYouSureYouWantToReturnToTheMainMenu = "¿Estás seguro de que quieres regresar al menú principal? Datos no guardados se perderán.";
			        YouDied = "HAS MUERTO";
			        ScrollObjects = "Ver Objetos";
			        ScrollLog = "Ver Registros";
			        ScrollAchievements = "Ver Logros";
			        ScrollTrophies = "Ver Trofeos";
			        ScrollStats = "Ver Estadísticas";
			        ScrollJournals = "Ver Diarios";



			        //Controls CHECKED
			        //Controls
			        UseTheControlPanelBelow = "Utiliza el Panel de Control abajo para introducir códigos.";
			        PressButton = "Presiona el Botón";
			        Backspace = "Borrar";
			        ExitMinigame = "Salir del Mini Juego";
			        ExitCPButton = "SALIR";
			        // PowerCPButton and ExitCPButton are in capitals in this case as well,
			        // matching the English style of the panel buttons.
			        PowerCPButton = "ENCENDER";
			        PressQTE = "PRESIONA";
			        DontPressQTE = "NO PRESIONES";
			        PressOnGreen1 = "Presiona";
			        PressOnGreen2 = "en Verde";
			        SelectAndDropTheItems = "Selecciona y suelta los objetos para que entren en el panel abajo.";
			        Objects = "Objetos";
			        Deselect = "Deseleccionar";
			        Leave = "Salir";
			        SelectObjectConfirm = "Seleccionar Objeto/Confirmar";
			        DeselectObject = "Deseleccionar Objecto";
			        AreYouSureYouWantToAbandonProgress = "¿Estas seguro de que quieres abandonar tu progreso en acertijo y regresar al juego?";


			        //Glitch CHECKED
			        //Glitch
			        WindowsIllusion = "BZZT";
			        MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
			        AndroidIllusion = "BZZT";
			        IphoneIllusion = "BZZT";
			        GlitchText5 = "BZZT";
			        GlitchText6 = "BZZT";
			        GlitchText7 = "BZZT";

			        GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
			        GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
			        GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
			        GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
			        GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
			        GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
			        GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";


                    //Start Scene CHECKED
                    PressAnywhereToBegin = "Presiona en cualquier parte para comenzar";
                    ClickAnywhereToBegin = "Presiona en cualquier parte para comenzar";
                    PressStart = "Presiona Comenzar";
                    PressTheEnterKey = "Presiona la tecla de Enter";

                    
                    //Control Room CHECKED
                    NowPoweringOnControlPanel = "Encendiendo Panel de Control...";
                    NowPoweringOff = "Apagando...";
                    PowerUpComplete = "Encendido completado. Por favor, introduce los códigos para realizar una función.";
                    CannotRemoveFromEmptyNumber = "No se puede eliminar a partir de un número vacío.";
                    // Removing and Adding keep the trailing space of the English strings, so
                    // appended values come out spaced the same way as in English.
                    Removing = "Suprimiendo: ";
                    Adding = "Añadiendo: ";
                    ErrorCannotAddNumber = "ERROR--NO SE PUEDE AÑADIR NÚMERO";
                    Processing = "Procesando...";
                    NowOpeningDoorToFurnace = "Ahora abriendo la puerta al Horno.";
                    FurnaceDoorHasAlreadyBeenOpened = "La puerta al Horno ya ha sido abierta. No puede volver a abrirse.";
                    NowReleasingHiddenOrb = "Liberando ahora Orbe oculto.";
                    OrbHasAlreadyBeenRemoved = "El Orbe ya ha sido retirado.";
                    NowReleasingHiddenCache = "Ahora abriendo el escondite secreto.";
                    HiddenCacheHasAlreadyBeenReleased = "El escondite secreto ya ha sido abierto.";
                    OpeningLogs = "Abriendo registros...";
                    IncorrectInput = "Entrada inválida.";
                    NumberOfIncorrectInputsHasExceededAllowedLimit = "El número de entradas inválidas ha alcanzado el límite permitido. Encendiendo alarma.";
                    ControlRoomHiddenMessage1 = "¿Estás seguro de que esto va a funcionar? Ellos nunca sabrán la diferencia, pero temo que tarde o temprano, alguien lo resolverá.";
                    ControlRoomHiddenMessage2 = "RE: Usted y yo sabemos que no hay forma de que cualquier humano - u otro ser - lo pueda resolver. Ni siquiera el llamado 'Gobernante' de la prueba lo comprende.";
                    ControlRoomHiddenMessage3 = "RE: Doctor Hewhay, no me refiero a la gente en las pruebas, pero en vez hablo de las entidades que los controlan. Si ellos pueden descifrar su propósito, todo nuestro plan está en peligro. ¿Cómo van a volver a confiar en nosotros?";
                    ControlRoomHiddenMessage4 = "RE: No temas; todo está en mis manos. Debes recordar que yo poseo el poder sobre todo. Tengo  un buen número de opciones si lo llegan a descifrar.";
                    ClosingLogs = "Cerrando registros...";


                    //Files CHECKED
			        //Whatchahoo dialog
			        WhatWillYouDo = "¿Que harás?";
			        LetUsBegin = "Empecemos.";
			        AvoidedTheAttack = "¡* ha evitado el ataque!";
			        //Sewers
			        JournalDay1 = "Día 1: No tengo idea de lo que ha pasado. Hoy me desperté en una especie de celda de cárcel. Estaba tan oscuro que no podía ver dónde estaba. Y entonces, de repente, alguien me atacó. Tuve que luchar. Yo... lo maté.";
			        JournalDay2 = "Día 2: ¡He estado escondido en este casillero durante más de un día! O lo que pienso que ha sido un día. Parece que cada vez que trato de salir, ese carnicero está siempre al acecho. No sé qué hacer. ¿Cuánto más de esto puedo soportar...?";
			        JournalDay3 = "Día 3: Hoy, el carnicero estaba buscando algo que dejó caer al suelo. Sea lo que sea, tal vez podría utilizarlo.";
			        JournalDay4 = "Día 4: Escapé del carnicero, pero apenas. Terminé por apuñalarlo en la espalda cuando él no estaba mirando, después, salí corriendo de la habitación. Pero tan pronto pienso que estoy a salvo, una manada de perros empieza a perseguirme a través de este confuso laberinto formado de pasillos.Si no me escondía cuando lo hice, probablemente sería croquetas para perros.";
			        JournalDay5 = "Día 5: He encontrado un mapa en el pasillo. Debería ayudarme alrededor de esta área. Me pregunto quién lo hizo. Parece que ha sido muy utilizado...";
			        JournalDay6 = "Día 6: Esto no puede ser real , ¿verdad? Este lugar es simplemente demasiado extraño. Si esto es un sueño, me gustaría mucho despertar ahora.";
			        JournalDay7 = "Día 7: Conocí a un villano sin rostro que fue rechazado de una película de terror de clase B que afirma ser el Ángel de la Muerte. ¿Dijo que estoy aquí como parte de una prueba? Lo que sea que eso signifique. Creo que hice que se enojara porque se fué bastante rápido.";
			        JournalDay8 = "Día 8: He visto señales de que otros han pasado por aquí. Gente como yo, que simplemente se pierde. Yo no me he topado con nadie, sin embargo. Bueno, no con alguien normal. Sólo... ese tipo de cuando llegué aquí.";
			        JournalDay9 = "Día 9: TEN CUIDADO. Tengo que seguir diciendome eso a mí mismo. Hay trampas por todas partes. Incluso el más pequeño paso en falso o error de juicio puede hacer que te maten.";
			        JournalDay10 = "Día 10: Otros han estado aquí antes que yo por lo que es lógico pensar que más personas aparecerán eventualmente. Si espero un tiempo suficiente, tal vez alguien podría venir a ayudar. Hasta ese entonces, tengo que seguir tratando de encontrar mi propia manera de salir de aquí.";
			        //Waterfall
			        JournalDay11 = "Día 11: Puedo escuchar una corriente de agua proveniente de algún lugar. Podría ser una forma de llegar al exterior. Ahora es sólo cuestión de llegar allí. Mi camino siempre está bloqueado por algo como una pared o una puerta cerrada.";
			        //Labyrinth
			        JournalDay12 = "Día 12: Algunos de los acertijos (no sé qué más llamarlos) son sorprendentemente sencillos, asumiendo que estás prestando atención. Hice todo el camino a través del laberinto sin ningún problema.";
			        //Control Room
			        JournalDay13 = "Día 13: Algo me estaba persiguiendo y debí romper el panel de la puerta de la sala de control. Al menos me escapé, pero ahora voy a tener que encontrar una manera de volver por esa puerta.";
			        //Factory
			        JournalDay14 = "Día 14: He trazado la mayor cantidad de estas áreas como he podido. Este lugar no tiene ningún sentido. Se siente como si el monstruo enfermo que creo esto era demasiado perezoso para hacer un nivel coherente. ¿Algunas habitaciones tienen antorchas mientras que otras tienen electricidad? La disposición ni siquiera debería encajar de la forma en que lo hace. Sin embargo, no puedo seguir quejandome, tengo que mantenerme en movimiento.";
			        JournalDay15 = "Día 15: He estado en todo este complejo y todavía no hay señales de una salida. Hay algunas áreas que no he podido accesar, pero estoy atascado. ¿Es posible escapar? He pulsado unos pocos botones en el panel de control y un registro de mensajes extraños ha aparecido. 8251. Algunos monstruos enfermos definitivamente tienen control de este... lugar.";
			        //Furnace
			        JournalDay16 = "Día 16: Escondí mi mapa en el horno. Arrojé la manivela en el ático sólo para estar seguro.";
			        //Church
			        JournalDay17 = "Día 17: Últimamente, he estado preguntando sobre este lugar. Sobre la gente que estuvo aqui antes que yo y las personas que vendrán después de mí. Sobre todo lo que significa este lugar. Si es que significa algo en absoluto.";
			        //Attic
			        JournalDay18 = "Día 18: En este momento sólo estoy volviendo sobre mis pasos, con la esperanza de encontrar algo nuevo. En el pasado, este proceso me ha ayudado, pero me pregunto si hay algo más que descubrir.";
			        JournalDay19 = "Día 19: Uf, pisé una trampa en la sala de control que disparó un montón de flechas en todas partes. Esquivé muchas de ellas, pero algunas me golpearón en la pierna. Creo que me han envenenado…";
			        //Fields
			        JournalDay20 = "Día 20: Mi cuerpo está dolorido. No sé cuánto tiempo más puedo vivir en esta instalación o lo que sea. He sido perseguido por perros, he esquivado flechas, y he matado a otras personas para mantenerme con vida.";
			        JournalDay21 = "Día 21: Yo sabía que no podía sobrevivir para siempre, pero nunca quería morir así . El veneno ha infectado mi pierna y se está extendiendo. No voy a ser un ser humano por mucho más tiempo a menos que pueda salir de aquí...";
			        JournalDay22 = "Día 22: Todo va a acabar pronto. Lo único que puedo hacer es buscar un agujero en algún lugar y esperar. Espero que tal vez mis experiencias aquí puedan ayudar a otra persona.";
			        //Fields 2
			        JournalDay23 = "Día 23: Miedo… Tengo miedo.";
			        //Hidden Room
			        JournalDay24 = "Día 24: no vayas. el horno";

			        //Ending CHECKED
			        Skip = "Saltar";
			        CreatedBy = "Creado por";
			        Programming = "Programación";
			        Story = "Historia";
			        WithAssistanceFrom = "Con la ayuda de";
			        SoundDesign = "Diseño de sonido";
			        CharacterArt = "Arte de personajes";
			        Backgrounds = "Fondos";
			        ItemArt = "Arte de los Objetos";
			        Editor = "Editor";
			        UIDesign = "Diseño de UI";
			        Translators = "Traductores";
			        SpanishTranslation = "Traducción al español";
			        FrenchTranslation = "Traducción al francés";
			        GermanTranslation = "Traducción al alemán";
			        JapaneseTranslation = "Traducción al japonés";
			        ChineseTranslation = "Traducción al chino";
			        KoreanTranslation = "Traducción al coreano";
			        VoiceActors = "Actores de doblaje";
			        SpecialThanks = "Agradecimientos especiales";
			        ThanksForPlaying = "¡Gracias por jugar!";
			        AngelOfDeath = "Ángel de la Muerte";
			        Butcher = "Carnicero";
			        Girl = "Niña";
			        SpiderQueen = "La Reina de las Arañas";
			        Demon = "Demonio";
			        Monster = "Monstruo";
			        CloakedMan = "Hombre con Capa";
			        Angela = "Ángela";
			        FemaleVoice = "Voz femenina";
			        MaleVoice = "Voz masculina";


                    break;
                #endregion

                
                #region German
                case Languages.German:
                    break;
                #endregion
                
                #region Italian
                case Languages.Italian:
                    break;
                #endregion
                
                #region Czech
                case Languages.Czech:
                    break;
                #endregion
                 
                #region Russian
                case Languages.Russian:
                    break;
                #endregion
                               
                #region Japanese
                case Languages.Japanese:

			        // The Japanese case sets CurrentLanguage in Japanese script, so a language
			        // list built from this field shows the name as a Japanese reader would write
			        // it.
			        CurrentLanguage = "日本語";
			
			
			        //Opening CHECKED
			        TheBookOfRegretsTitle = "疫病神と惜別の本";
			        Confirm = "正す";
			        Cancel = "キャンセル";
			        Close = "閉める";
			        Yes = "はい";
			        No = "いいえ";
			        On = "オン";
			        Off = "オフ";
			        DefaultPlayerName = "田中";
			        GeneralError = "Unresolved error.";
			        PurchaseSuccess = "Successfully upgraded to premium!";
			        PurchaseFailure = "There was a problem with your purchase. Please try again.";
			
			
			        //Main Menu CHECKED
			        //Area names	
			        DarkDungeon = "ダーク・ダンジョン";
			        TortureChamber = "拷問室";
			        Waterfall = "滝洞窟";
			        DimlyLitHallway = "照明の少ない廊下";
			        Church = "教会";
			        Attic = "屋根裏";
			        Labyrinth = "迷宮";
			        ControlRoom = "制御室";
			        Furnace = "火炉屋";
			        Fields = "田畑";
			        Fields2 = "田畑";
			        HiddenRoom = "秘密屋";
			        QuestionMarks = "？？？";
			
			        //Menu
			        Continue = "続く";
			        NewGame = "ニューゲーム";
			        Stats = "統計";
			        Achievements = "実績";
			        // Trophies is stored as a Latin word in capitals here, and TrophyUnlocked and
			        // ScrollTrophies embed that same word, so the three read consistently;
			        // changing the term in one means changing it in all three.
			        Trophies = "TROPHY";
			        Options = "設定";
			        PremiumUpgrade = "プレミアムアップグレード";
			        CloudSaves = "クラウドセーブデータ";
			        ExitGame = "終了";
			        SelectLanguage = "言語を選択";
			
			        //Popups
			        WelcomeToTheBookOfRegretsPlease = "Welcome to the Book of Regrets! Please enter a name to get started.";
			        PleaseEnsureANameIsEntered = "Please ensure a name is entered.";
			        PleaseDoNotEnterAnySpecialCharacters = "Please do not enter any special characters ($, #, %, etc.)";
			        AreYouSureYouWantToBeginANewGame = "Are you sure you want to begin a new game? Current playthrough progress will be lost.";
			        AreYouSureYouDontWantToBeginANewGame = "Are you sure you don't want to begin a new game? Current playthrough progress will not be lost.";
			
			
			        //Options Menu CHECKED
			        //Stats
			        PremiumUser = "プレミアムユーザー";
			        PlayTime = "ペレイ時間";
			        FastestClear = "一番早いクリア";
			        GameClears = "クリア番";
			        Deaths = "死番";
			        ItemsFound = "アイテムの見つける番";
			        JournalEntries = "日誌の見つける番";
			        Endings = "エンディングの見つける番";
			
			        //Options
			        ChangeName = "名を変更";
			        PleaseEnterANewName = "新名を入力してください。";
			        MasterVolume = "マスターボリューム";
			        BGM = "BGM";
			        SFX = "SFX";
			        Voice = "ボイス";
			        ControlType = "コントロール";
			        Touch = "触る";
			        Mouse = "マウス";
			        Keyboard = "キーボード";
			        Controller = "コントローラ";
			        IconSet = "アイコンセット";
			        Language = "言語";
			        Menus = "メニュー";
			
			        //Achievements
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "We highly recommend playing your first playthrough blind without influence from achievements!";
                    WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "We highly recommend playing your first playthrough blind without influence from trophies!";


                    //Premium Upgrade
			        UpgradingToPremiumWillRemoveAdsEtc = "Upgrading to Premium will remove ads, reduce loading times, and add fully voiced dialogue for spoken lines.";
			        GoToStore = "ストアへ";
			        
			        //Cloud Saves
			        LocalData = "システムデータ";
			        CloudData = "クラウドデータ";
			        Upload = "アップロード";
			        Download = "ダウンロード";
			        UploadInfo = "Upload - Uploads and saves your current save data online.";
			        DownloadInfo = "Download - Overwrites your current save data with save data from the cloud.";
			        DownloadConfirm = "Are you sure you want to overwrite your current save data with this file from the cloud?";

			        Leaderboards = "リーダーボード";
			        ClearTime = "Clear Time";
			        ItemsObtained = "Items Obtained";
			        EndingsObtained = "Endings";
			
			
			        //Pause Menu CHECKED
			        //In game
			        Log = "ログ";
			        Menu = "メニュー";
			        //Popups
			        AchievementUnlocked = "実績が解除されました";
			        TrophyUnlocked = "TROPHYが解除されました";
			        GameSaved = "セーブしました";
			        ControllerDetected = "コントローラにセット";
			        GotNewItem = "アイテムゲット！";
			        Items = "アイテム";
			        Journals = "日誌";
			        MainMenu = "メーンメニュー";
			        Location = "ロケーション";
			        MapCAPS = "マップ";
			        AreYouSureYouWantToReturnToTheMainMenu = "Are you sure you want to return to the main menu? All unsaved progress will be lost.";
			        YouDied = "死にました";
			        ScrollObjects = "スクロールオブジェクト";
			        ScrollLog = "スクロールログ";
			        ScrollAchievements = "スクロール実績";
			        ScrollTrophies = "スクロールTROPHY";
			        ScrollStats = "スクロール統計";
			        ScrollJournals = "スクロール日誌";
			
			
			
			        //Controls CHECKED
			        //Controls
			        UseTheControlPanelBelow = "下のコントロール・パネルでコードを入力";
			        PressButton = "ボタンを押す";
			        Backspace = "バックスペース";
			        ExitMinigame = "ミニゲームを出る";
			        ExitCPButton = "出る";
			        PowerCPButton = "パワー";
			        PressQTE = "押す";
			        DontPressQTE = "押しない";
			        // The Japanese case puts the colour phrase in PressOnGreen1 and the verb in
			        // PressOnGreen2, the reverse of English, so a caller must keep showing 1
			        // before 2 and let each language order its own words.
			        PressOnGreen1 = "緑で";
			        PressOnGreen2 = "を押す";
			        SelectAndDropTheItems = "Select and drop the items so they fit in the panel below.";
			        Objects = "オブジェクト";
			        Deselect = "選択解除";
			        Leave = "出る";
			        SelectObjectConfirm = "オブジェクト選択";
			        DeselectObject = "オブジェクト選択解除";
			        AreYouSureYouWantToAbandonProgress = "Are you sure you want to abandon progress on the puzzle and return to the game?";
			
			
			        //Glitch CHECKED
			        //Glitch
			        WindowsIllusion = "BZZT";
			        MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
			        AndroidIllusion = "BZZT";
			        IphoneIllusion = "BZZT";
			        GlitchText5 = "BZZT";
			        GlitchText6 = "BZZT";
			        GlitchText7 = "BZZT";
			
			        GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
			        GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
			        GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
			        GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
			        GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
			        GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
			        GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";
			
			
			        //Start Scene CHECKED
			        PressAnywhereToBegin = "どこでも押して";
			        ClickAnywhereToBegin = "どこでもクリック";
			        PressStart = "スタートを押して";
			        PressTheEnterKey = "エンターキーを押して";
			
			
			        //Control Room CHECKED
			        NowPoweringOnControlPanel = "コントロール・パネルがパワーオン中…";
			        NowPoweringOff = "パワーオフ中…";
			        PowerUpComplete = "パワーオンが完成された。\u3000コードを入力してください。";
			        CannotRemoveFromEmptyNumber = "数がないので引けない。";
			        Removing = "引く: ";
			        Adding = "足す: ";
			        ErrorCannotAddNumber = "エラー：数を足すのは無駄";
			        Processing = "情報処理中…";
			        NowOpeningDoorToFurnace = "Now opening door to Furnace.";
			        FurnaceDoorHasAlreadyBeenOpened = "Furnace door has already been opened. Cannot reopen.";
			        NowReleasingHiddenOrb = "Now releasing hidden orb.";
			        OrbHasAlreadyBeenRemoved = "Orb has already been removed.";
			        NowReleasingHiddenCache = "Now releasing hidden cache.";
			        HiddenCacheHasAlreadyBeenReleased = "Hidden cache has already been released.";
			        OpeningLogs = "ログを開く…";
			        IncorrectInput = "不正解な入力。";
			        NumberOfIncorrectInputsHasExceededAllowedLimit = "Number of incorrect inputs has exceeded allowed limit. Turning on alarm.";
			        ControlRoomHiddenMessage1 = "Are you sure this is going to work? They'll never know the difference, but I fear that sooner or later, someone will figure it out.";
			        ControlRoomHiddenMessage2 = "RE: You and I both know that there is no way any human -- or being -- will figure it out. Not even the so called 'Ruler' of the trial understands it.";
			        ControlRoomHiddenMessage3 = "RE: Doctor Hewhay, I do not speak of the people in the trial, but instead the entities that control them. If they can figure out its purpose, our entire plan is in jeopardy. How will they ever trust us again?";
			        ControlRoomHiddenMessage4 = "RE: Fear not; this is all in my hands. You must remember that I am the one with power over all. I have any number of options should they figure it out.";
			        ClosingLogs = "ログを閉める…";
			
			
			        //Files CHECKED
			        //Whatchahoo dialog
			        WhatWillYouDo = "あなたは\u3000どうする？";
			        LetUsBegin = "始まるぞ。";
			        AvoidedTheAttack = "*は アタックを避けた!";
			        //Sewers
			        JournalDay1 = "日１：あぁ…なんだった？\u3000牢獄に起こった。\u3000黒いレベルに見られなかった。\u3000そして、アタックされた。\u3000あの人を…殺しちゃった。";
			        JournalDay2 = "Day 2: I’ve been hiding in this locker for over a day now! Or what I think’s been a day. It seems every time I try to leave, that butcher’s always lurking around. I don’t know what to do. How much more of this can I take?";
			        JournalDay3 = "Day 3: The butcher was looking for something he dropped on the ground today. Whatever it is, maybe I could use it.";
			        JournalDay4 = "Day 4: I escaped the butcher, but barely. I ended up stabbing him in the back when he wasn’t looking, then ran out of the room. But no sooner am I safe than a pack of dogs starts chasing me through this confusing maze of a hallway. If I didn’t hide when I did, I’d probably be kibble.";
			        JournalDay5 = "Day 5: Found a map in the hallway. It should help in getting around this area. I wonder who made it. It looks like it’s seen it’s a lot of use…";
			        JournalDay6 = "Day 6: This can’t be real, can it? This place is just too bizarre. If this is a dream, I’d really like to wake up now.";
			        JournalDay7 = "Day 7: Met some faceless B-movie horror reject claiming to be the Angel of Death. Said I’m here as part of a trial? Whatever that’s supposed to mean. Think I pissed it off cause it left pretty quick.";
			        JournalDay8 = "Day 8: I’ve seen signs that others have been through here. People like me who are just lost. I haven’t run into anyone though. Well, anyone normal that is. Just… that guy from when I first got here.";
			        JournalDay9 = "Day 9: 気を付けて！ I have to keep telling myself that. There are traps everywhere. Even the tiniest misstep or lapse in judgment can get you killed.";
			        JournalDay10 = "Day 10: Others have been here before me so it stands to reason that more people will show up eventually. If I wait around long enough, maybe help could come. Until then, I have to keep trying to find my own way out of here.";
			        //Waterfall
			        JournalDay11 = "Day 11: I can hear running water coming from somewhere. It might be a way outside. Now it’s just the matter of getting there. My path is always blocked by something like a wall or a locked door.";
			        //Labyrinth
			        JournalDay12 = "Day 12: Some of the puzzles (not sure what else to call them) are surprisingly straightforward, assuming you’re paying attention. I made it all the way through the labyrinth without any trouble.";
			        //Control Room
			        JournalDay13 = "Day 13: Something was chasing me and I had to break the door panel to the control room. At least I got away, but now I’ll need to find a work-around for that door.";
			        //Factory
			        JournalDay14 = "Day 14: I’ve mapped out as much of these areas as I can. This place makes absolutely no sense. It feels like whatever sick freak put this together was too lazy to make a coherent level. I mean, some rooms rely on torchlight while others have electricity? The layout shouldn’t even fit together the way it does. Can’t go on complaining though, have to keep moving.";
			        JournalDay15 = "Day 15: I’ve been all over this complex and still no sign of an exit. There are a few areas I haven’t been able to access, but I’m stuck. Is escape even possible? I pressed a few buttons on the control panel and a weird log of messages popped up. 8251. Some sick freaks are definitely controlling this… place.";
			        //Furnace
			        JournalDay16 = "Day 16: I hid my map in the Furnace. I tossed the crank in the Attic just to be safe.";
			        //Church
			        JournalDay17 = "Day 17: Lately, I’ve been wondering about this place. About the people before me and the people who will come after me. About what it all means. If it means anything at all.";
			        //Attic
			        JournalDay18 = "Day 18: At this point I’m just retracing my steps, hoping to find something new. In the past, doubling back has helped me out, but I wonder if there’s anything more to discover.";
			        JournalDay19 = "Day 19: Ugh, I stepped on a trap in the Control Room that shot tons of arrows everywhere. I dodged a lot of them, but a few hit me in the leg. I think I’ve been poisoned…";
			        //Fields
			        JournalDay20 = "Day 20: My body is aching. I don’t know how much longer I can live in this facility or whatever it is. I’ve been chased by dogs, dodged arrows, and killed other people to stay alive.";
			        JournalDay21 = "Day 21: I knew I couldn’t survive forever, but I never wanted to die like this. The venom has infected my leg and it’s spreading. I won’t be human much longer unless I can make it out of here…";
			        JournalDay22 = "日２２：すぐ終わるかも。でも…死にたくない。";
			        //Fields 2
			        JournalDay23 = "Day 23: Scared… I’m scared.";
			        //Hidden Room
			        JournalDay24 = "Day 24: don’t go. the furnace";
			
			
			        //Ending CHECKED
			        Skip = "Skip";
			        CreatedBy = "Created By";
			        Programming = "Programming";
			        Story = "Story";
			        WithAssistanceFrom = "with assistance from";
			        SoundDesign = "Sound Design";
			        CharacterArt = "Character Art";
			        Backgrounds = "Backgrounds";
			        ItemArt = "Item Art";
			        Editor = "Editor";
			        UIDesign = "UI Design";
			        Translators = "Translators";
			        SpanishTranslation = "Spanish Translation";
			        FrenchTranslation = "French Translation";
			        GermanTranslation = "German Translation";
			        JapaneseTranslation = "Japanese Translation";
			        ChineseTranslation = "Chinese Translation";
			        KoreanTranslation = "Korean Translation";
			        VoiceActors = "Voice Actors";
			        SpecialThanks = "Special Thanks";
			        ThanksForPlaying = "Thanks for playing!";
			        AngelOfDeath = "Angel of Death";
			        Butcher = "Butcher";
			        Girl = "Girl";
			        SpiderQueen = "Spider Queen";
			        Demon = "Demon";
			        Monster = "Monster";
			        CloakedMan = "Cloaked Man";
			        Angela = "Angela";
			        FemaleVoice = "Female Voice";
			        MaleVoice = "Male Voice";
			
			
			        break;

                #endregion

                
                #region Chinese
                case Languages.Chinese:

                    // The two Chinese cases use different CurrentLanguage names, one in simplified
                    // and one in traditional script, so a list showing both can tell them apart.
                    CurrentLanguage = "简体中文";


                    //Opening CHECKED
                    TheBookOfRegretsTitle = "《悔恨之书》";
                    Confirm = "确认";
                    Cancel = "取消";
                    Close = "关闭";
                    Yes = "是";
                    No = "否";
                    On = "开";
                    Off = "关";
                    DefaultPlayerName = "小明";
                    GeneralError = "未解决的错误";
                    PurchaseSuccess = "成功升级至优等会员";
                    PurchaseFailure = "你的购买出了错误，请再试一次。";


                    //Main Menu CHECKED
                    //Area names	
                    DarkDungeon = "黑暗地牢";
                    TortureChamber = "酷刑室";
                    Waterfall = "瀑布";
                    DimlyLitHallway = "昏暗的通道";
                    Church = "教堂";
                    Attic = "阁楼";
                    Labyrinth = "大迷宫";
                    ControlRoom = "控制间";
                    Furnace = "火炉";
                    Fields = "草原";
                    Fields2 = "草原";
                    HiddenRoom = "隐藏的房间";
                    QuestionMarks = "？？？";

                    //Menu
                    Continue = "继续游戏";
                    NewGame = "开始新游戏";
                    Stats = "数据";
                    Achievements = "成就";
                    Trophies = "奖章";
                    Options = "选项";
                    PremiumUpgrade = "升级成优等会员";
                    CloudSaves = "云端存档";
                    ExitGame = "离开游戏";
                    SelectLanguage = "选择语言";

                    //Popups
                    WelcomeToTheBookOfRegretsPlease = "欢迎使用《悔恨之书》！请输入玩家名称。";
                    PleaseEnsureANameIsEntered = "请确认玩家名称已输入。";
                    PleaseDoNotEnterAnySpecialCharacters = "请勿输入特殊符号，如$、\u00AD#、%等等。 ";
                    AreYouSureYouWantToBeginANewGame = "你确定要开存新档？目前旧存档将消失。";
                    AreYouSureYouDontWantToBeginANewGame = "你确定不要开存新档？目前旧存档不会消失。";


                    //Options Menu CHECKED
                    //Stats
                    PremiumUser = "优等会员";
                    PlayTime = "游戏时间";
                    FastestClear = "最快完成时间";
                    GameClears = "游戏玩成次数";
                    Deaths = "死亡次数";
                    ItemsFound = "获得物品数";
                    JournalEntries = "日记数";
                    Endings = "不同结局数";
                    
                    //Options
                    ChangeName = "更变名称";
                    PleaseEnterANewName = "请输入新名称。";
                    MasterVolume = "总音量";
                    BGM = "背景音乐";
                    SFX = "音效";
                    Voice = "对话声";
                    ControlType = "控制类型";
                    Touch = "触摸屏";
                    Mouse = "鼠标";
                    Keyboard = "键盘";
                    Controller = "游戏控制器";
                    IconSet = "图标组";
                    Language = "语言";
                    Menus = "选单";

                    //Achievements
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "强烈建议初次闯关不要使用游戏攻略，也不要太过在意获得成就！";
                    WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "强烈建议初次闯关不要太在意奖章！";

			        //Premium Upgrade
			        UpgradingToPremiumWillRemoveAdsEtc = "升级成优等会员即可除去广告、减短加载时间、并可启动对话部分完整英语配音。";
			        GoToStore = "去商店";
			        
			        //Cloud Saves
			        LocalData = "本地资料";
			        CloudData = "云端资料";
			        Upload = "上传";
			        Download = "下载";
			        UploadInfo = "上传 – 把目前存盘上传至网络存取。";
			        DownloadInfo = "下载 – 下载云端存档，取代目前存档。";
			        DownloadConfirm = "你确定要用云端存档取代目前存档？目前存档将被改写。";

			        Leaderboards = "排行榜";
			        ClearTime = "最快完成时间";
			        ItemsObtained = "获得物品数";
			        EndingsObtained = "不同结局数";


                    //Pause Menu CHECKED
			        //In game
                    Log = "记录";
                    Menu = "选单";
			        //Popups
			        AchievementUnlocked = "获得成就！";
			        TrophyUnlocked = "获得奖章！";
			        GameSaved = "游戏存档成功";
			        ControllerDetected = "已侦测到控制器";
			        GotNewItem = "获得新物品！";
			        Items = "物品";
			        Journals = "日记";
			        MainMenu = "主选单";
			        Location = "地点";
			        MapCAPS = "地图";
			        AreYouSureYouWantToReturnToTheMainMenu = "确定要回到主选单？将失去所有未存盘进度。";
			        YouDied = "你死了";
			        ScrollObjects = "卷动物品";
			        ScrollLog = "卷动记录";
			        ScrollAchievements = "卷动成就";
			        ScrollTrophies = "卷动奖章";
			        ScrollStats = "卷动数据";
			        ScrollJournals = "卷动日记";


                    //Controls CHECKED
			        //Controls
			        UseTheControlPanelBelow = "请使用下方控制面板输入脚本。";
			        PressButton = "按下按钮";
			        Backspace = "倒退";
			        ExitMinigame = "离开小游戏";
			        ExitCPButton = "离开";
			        PowerCPButton = "电源";
			        PressQTE = "按下去";
			        DontPressQTE = "不要按";
			        PressOnGreen1 = "按下去";
			        PressOnGreen2 = "等绿灯";
			        SelectAndDropTheItems = "选择对象并放进下方面板。";
			        Objects = "物件";
			        Deselect = "取消选择";
			        Leave = "离开";
			        SelectObjectConfirm = "选择对象/确认";
			        DeselectObject = "取消对象选择";
			        AreYouSureYouWantToAbandonProgress = "你确定要放弃拼图进度，回到游戏主线？";


			        //Glitch CHECKED
			        //Glitch
			        WindowsIllusion = "A problem has been detected and Windows has been shut down to prevent damage to your computer.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your computer. If this screen appears again, follow these steps:\n\nCheck to make sure any new hardware and software has been properly installed. If this is a new installation, ask your hardware or software manufacturer for any Windows updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your computer, press F8 to select Advanced Startup Options, and then select Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk:@%";
			        MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
			        AndroidIllusion = "A problem has been detected and Android has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Android updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        IphoneIllusion = "A problem has been detected and your iPhone has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Apple updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        GlitchText5 = "BZZT";
			        GlitchText6 = "BZZT";
			        GlitchText7 = "BZZT";

			        GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
			        GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
			        GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
			        GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
			        GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
			        GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
			        GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";


                    //Start Scene CHECKED
                    PressAnywhereToBegin = "按下任何按键即可开始";
                    ClickAnywhereToBegin = "点击任何地方即可开始";
                    PressStart = "按开始";
                    // The Enter key's name is written in full-width Latin letters inside
                    // full-width brackets, which sit on the same character grid as the Chinese
                    // text around them.
                    PressTheEnterKey = "请按下输入（ＥＮＴＥＲ）键";


                    //Control Room CHECKED
                    NowPoweringOnControlPanel = "正在启动控制面板﹒﹒﹒";
                    NowPoweringOff = "正在关闭中﹒﹒﹒";
                    PowerUpComplete = "完成启动。请输入代码执行功能。";
                    CannotRemoveFromEmptyNumber = "无法从空白数减数。";
                    // Removing and Adding end with a full-width colon and no trailing space, so an
                    // appended value follows straight after it, for example 减去：3.
                    Removing = "减去：";
                    Adding = "加上：";
                    ErrorCannotAddNumber = "错误\u00AD：无法增加此数";
                    Processing = "处理中﹒﹒﹒";
                    NowOpeningDoorToFurnace = "正在开启火炉门。";
                    FurnaceDoorHasAlreadyBeenOpened = "火炉门已开启，不能再开启。";
                    NowReleasingHiddenOrb = "正在释出隐藏球体。";
                    OrbHasAlreadyBeenRemoved = "球体已被取出。";
                    NowReleasingHiddenCache = "正在释出隐藏物品。";
                    HiddenCacheHasAlreadyBeenReleased = "隐藏物品已释出。";
                    OpeningLogs = "开启记录中﹒﹒﹒";
                    IncorrectInput = "输入错误。";
                    NumberOfIncorrectInputsHasExceededAllowedLimit = "输入错误次数超越限制。警报器启动中。";
                    ControlRoomHiddenMessage1 = "你确定这样可以？他们不会看出来的，但我很怕迟早有人会发现的。";
                    ControlRoomHiddenMessage2 = "回复：你我都知道任何人类\u00AD，不，任何东西，都不可能发现的。就算是这试炼所谓的“统治者”都不了解它。";
                    ControlRoomHiddenMessage3 = "回复：修西博士，我所说的不是试炼中的人，而是控制试炼中的人的那些个体。如果他们发现了它的用途，我们的全盘计划都有危险。他们怎么可能还会再信任我们？ ";
                    ControlRoomHiddenMessage4 = "回复：别怕；一切都是我在控制的。要记得，总体而言权力都集中在我手中。若是 被他们发现了，我自有许多办法。";
                    ClosingLogs = "关闭记录中﹒﹒﹒";


                    //Files CHECKED
			        //Whatchahoo dialog
			        WhatWillYouDo = "你要怎么做？";
			        LetUsBegin = "我们开始吧。";
			        AvoidedTheAttack = "* 闪避了攻击！";
			        //Sewers
			        JournalDay1 = "第一日：我不知道发生了什么事。我今天在一个牢房一样的地方醒来。这里暗到我看不清楚自己到底在哪里。我突然间被人袭击了。我反击了。我﹒﹒﹒把那人杀了。";
			        JournalDay2 = "第二日：我在这锁柜里躲一天多了！至少感觉上已经躲了一天。我每次要逃，屠夫就在附近晃荡。我不知道该怎么办。这样下去我还能忍耐多久？ ";
			        JournalDay3 = "第三日：屠夫今天找着他落在地上的某个东西。不知道是什么东西，但我可能用得上。";
			        JournalDay4 = "第四日：我逃过了屠夫的追杀，不过差点就没命了。我最后趁他不注意，在他背上捅了一刀，从那房间逃了出来。不过才刚逃出来，就被一群狗追，在这些迷宫一样复杂的通道里跑。幸好及时躲了起来，不然就变成狗食了。";
			        JournalDay5 = "第五日：在通道里找到了一张地图，应该可以用它在这里找路。不知道是谁做的地图， 看起来好像被人用过很多次﹒﹒﹒";
			        JournalDay6 = "第六日：这不可能是真的吧？这地方实在太怪异了。如果是在做梦，我真想现在就醒来。";
			        JournalDay7 = "第七日：遇到了一个连Ｂ级鬼片都不能演的没有脸的家伙，说自己是什么死亡天使。他说我在这里是在参与什么试炼？不知道他在说什么东西。我应该是惹毛他了，他很快就走了。";
			        JournalDay8 = "第八日：我看到了一些线索，别人也来过这地方。像我一样迷途的人。不过我 还没遇到别人。至少说还没遇到什么正常人。只有﹒﹒﹒刚来的时候遇到的那个人。";
			        JournalDay9 = "第九日：要小心！我得不停跟自己这么说。这里到处都是陷阱，就是最小的错误，或只要缺乏半点判断能力，都有可能死掉。";
			        JournalDay10 = "第十日：这里有别人比我先来过，已后应该也会有人再来。如果我一直等，可能会有救兵来。在那之前我得自己想办法逃出去。";
			        //Waterfall
			        JournalDay11 = "第十一日：我听到了流水声，可能有出路。现在得想办法到那水流处。现在去路被一堵墙或是一扇锁住了的门之类的东西阻住了。";
			        //Labyrinth
			        JournalDay12 = "第十二日：有些拼图（此外不知道怎么形容它们）只要专心点，竟然还蛮简单的。 我毫无困难的通过了整个大迷宫。";
			        //Control Room
			        JournalDay13 = "第十三日：我被某个东西追杀，结果把控制间一扇门的控制面板打坏了。至少逃走了，但现在得另外想办法打开那扇门。";
			        //Factory
			        JournalDay14 = "第十四日：我尽可能画了这些地区的地图。这地方根本没半点理路可寻。好像设计这地方的变态狂根本懒得设计出有连贯性的关卡。有些房间靠火把照明，另一些房间竟然有电？搞什么鬼啊？这种布局理论上根本不可能像现在这样连通着。不过不能抱怨了，得继续走。";
			        JournalDay15 = "第十五日：我已经走遍了这整个地方，还是找不到出口。有几个地方我还到不了。我卡住了。真的有办法从这地方逃出去吗？我按了几颗控制面板上的按钮，结果出现一些奇怪的讯息记录。8251。这﹒﹒﹒地方﹒﹒﹒绝对是几个变态狂在控制的。";
			        //Furnace
			        JournalDay16 = "第十六日：我把地图藏到火炉里了。安全起见，我把曲柄丢到阁楼里去了。";
			        //Church
			        JournalDay17 = "第十七日：我最近一直在思考这地方的事，一直想着比我先来的人还有会在我之后来的人，想着这一切到底有什么涵义，甚至怀疑是不是根本没有涵义。";
			        //Attic
			        JournalDay18 = "第十八日：我现在重新的寻着原路，希望可以找到什么新的东西。以前旧路重寻的时候有过好的结果，但现在不知道还能不能有什么新发现。";
			        JournalDay19 = "第十九日：可恶，我在控制间里采到了陷阱，四处飞出了一堆箭。大部分的箭我都闪过了，但腿还是中了几支。我好像中毒了﹒﹒﹒";
			        //Fields
			        JournalDay20 = "Day 20: 第二十日：我现在全身疼痛。我不知道还能在这个处所里活多久。为了活着， 我被狗追了，闪躲了飞箭，还杀了人。";
			        JournalDay21 = "第二十一日：我知道不可能一直活下去，但我从来都不想这样死掉。毒性已经攻遍了我的腿，还在持续蔓延着。我如果不快点逃出去，不久后就不再是人类了﹒﹒﹒ ";
			        JournalDay22 = "第二十二日：快结束了。我现在只能在这躲着慢慢等。希望我在这地方的经历能帮得了谁。";
			        //Fields 2
			        JournalDay23 = "第二十三日：好怕﹒﹒﹒我好怕。";
			        //Hidden Room
			        JournalDay24 = "第二十四日：别去         火炉";

			        //Ending CHECKED
			        Skip = "略过";
			        CreatedBy = "制作";
			        // The role labels here end with a full-width colon, so a name shown after one
			        // needs no further separator from the caller.
			        Programming = "编程：";
			        Story = "故事写作：";
			        WithAssistanceFrom = "助手：";
			        SoundDesign = "声音设计：";
			        CharacterArt = "人物绘画：";
			        Backgrounds = "背景绘画：";
			        ItemArt = "物件绘画：";
			        Editor = "编辑：";
			        UIDesign = "UI设计：";
			        Translators = "译者";
			        SpanishTranslation = "西班牙文译者：";
			        FrenchTranslation = "法文译者：";
			        GermanTranslation = "德文译者：";
			        JapaneseTranslation = "日文译者：";
			        ChineseTranslation = "中文译者：";
			        KoreanTranslation = "韩文译者：";
			        VoiceActors = "配音演员";
			        SpecialThanks = "特别感谢：";
			        ThanksForPlaying = "谢谢玩家！";
			        AngelOfDeath = "死亡天使";
			        Butcher = "屠夫";
			        Girl = "女孩";
			        SpiderQueen = "蜘蛛女王";
			        Demon = "恶魔";
			        Monster = "怪物";
			        CloakedMan = "神秘斗篷男子";
			        Angela = "安洁拉";
			        FemaleVoice = "女声";
			        MaleVoice = "男声";


                    break;
                #endregion

                
                #region Chinese Traditional
                // The traditional Chinese case follows the same order as the simplified case, with
                // traditional characters and some different word choices, such as 滑鼠 for Mouse and
                // 觸控式螢幕 for Touch instead of 鼠标 and 触摸屏.
                case Languages.ChineseTraditional:

                    CurrentLanguage = "正體中文";


                    //Opening CHECKED
                    TheBookOfRegretsTitle = "《悔恨之書》";
                    Confirm = "確認";
                    Cancel = "取消";
                    Close = "關閉";
                    Yes = "是";
                    No = "否";
                    On = "開";
                    Off = "關";
                    DefaultPlayerName = "小明";
                    GeneralError = "未解決的錯誤";
                    PurchaseSuccess = "成功升級至優等會員";
                    PurchaseFailure = "你的購買出了錯誤，請再試一次。";


                    //Main Menu CHECKED
                    //Area names	
                    DarkDungeon = "黑暗地牢";
                    TortureChamber = "酷刑室";
                    Waterfall = "瀑布";
                    DimlyLitHallway = "昏暗的通道";
                    Church = "教堂";
                    Attic = "閣樓";
                    Labyrinth = "大迷宮";
                    ControlRoom = "控制間";
                    Furnace = "火爐";
                    Fields = "草原";
                    Fields2 = "草原";
                    HiddenRoom = "隱藏的房間";
                    QuestionMarks = "？？？";

                    //Menu
                    Continue = "繼續遊戲";
                    NewGame = "開始新遊戲";
                    Stats = "數據";
                    Achievements = "成就";
                    Trophies = "獎章";
                    Options = "選項";
                    PremiumUpgrade = "升級成優等會員";
                    CloudSaves = "雲端存檔";
                    ExitGame = "離開遊戲";
                    SelectLanguage = "選擇語言";

                    //Popups
                    WelcomeToTheBookOfRegretsPlease = "歡迎使用《悔恨之書》！請輸入玩家名稱。";
                    PleaseEnsureANameIsEntered = "請確認玩家名稱已輸入。";
                    PleaseDoNotEnterAnySpecialCharacters = "請勿輸入特殊符號，如$、#、%等等。 ";
                    AreYouSureYouWantToBeginANewGame = "你確定要開存新檔？目前舊存檔將消失。";
                    AreYouSureYouDontWantToBeginANewGame = "你確定不要開存新檔？目前舊存檔不會消失。";


                    //Options Menu CHECKED
                    //Stats
                    PremiumUser = "優等會員";
                    PlayTime = "遊戲時間";
                    FastestClear = "最快完成時間";
                    GameClears = "遊戲玩成次數";
                    Deaths = "死亡次數";
                    ItemsFound = "獲得物品數";
                    JournalEntries = "日記數";
                    Endings = "不同結局數";
                    
                    //Options
                    ChangeName = "更變名稱";
                    PleaseEnterANewName = "請輸入新名稱。";
                    MasterVolume = "總音量";
                    BGM = "背景音樂";
                    SFX = "音效";
                    Voice = "對話聲";
                    ControlType = "控制類型";
                    Touch = "觸控式螢幕";
                    Mouse = "滑鼠";
                    Keyboard = "鍵盤";
                    Controller = "遊戲控制器";
                    IconSet = "圖標組";
                    Language = "語言";
                    Menus = "選單";

                    //Achievements
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlind = "強烈建議初次闖關不要使用遊戲攻略， 也不要太過在意獲得成就！";
			        WeHighlyRecommendPlayingYourFirstPlaythroughBlindTrophies = "強烈建議初次闖關不要太在意獎章！";

			        //Premium Upgrade
			        UpgradingToPremiumWillRemoveAdsEtc = "升級成優等會員即可除去廣告、減短載入時間、並可啟動對話部分完整英語配音。";
			        GoToStore = "去商店";
			        
			        //Cloud Saves
			        LocalData = "本地資料";
			        CloudData = "雲端資料";
			        Upload = "上傳";
			        Download = "下載";
			        UploadInfo = "上傳 – 把目前存檔上傳至網路存取。";
			        DownloadInfo = "下載 – 下載雲端存檔，取代目前存檔。";
			        DownloadConfirm = "你確定要用雲端存檔取代目前存檔？目前存檔將被改寫。";

			        Leaderboards = "排行榜";
			        ClearTime = "最快完成時間";
			        ItemsObtained = "獲得物品數";
			        EndingsObtained = "不同結局數";


                    //Pause Menu CHECKED
			        //In game
                    Log = "記錄";
                    Menu = "選單";
			        //Popups
			        AchievementUnlocked = "獲得成就！";
			        TrophyUnlocked = "獲得獎章！";
			        GameSaved = "遊戲存檔成功";
			        ControllerDetected = "已偵測到控制器";
			        GotNewItem = "獲得新物品！";
			        Items = "物品";
			        Journals = "日記";
			        MainMenu = "主選單";
			        Location = "地點";
			        MapCAPS = "地圖";
			        AreYouSureYouWantToReturnToTheMainMenu = "確定要回到主選單？將失去所有未存檔進度。";
			        YouDied = "你死了";
			        ScrollObjects = "捲動物品";
			        ScrollLog = "捲動記錄";
			        ScrollAchievements = "捲動成就";
			        ScrollTrophies = "捲動獎章";
			        ScrollStats = "捲動數據";
			        ScrollJournals = "捲動日記";


                    //Controls CHECKED
			        //Controls
			        UseTheControlPanelBelow = "請使用下方控制面板輸入指令碼。";
			        PressButton = "按下按鈕";
			        Backspace = "倒退";
			        ExitMinigame = "離開小遊戲";
			        ExitCPButton = "離開";
			        PowerCPButton = "電源";
			        PressQTE = "按下去";
			        DontPressQTE = "不要按";
			        PressOnGreen1 = "按下去";
			        PressOnGreen2 = "等綠燈";
			        SelectAndDropTheItems = "選擇物件並放進下方面板。";
			        Objects = "物件";
			        Deselect = "取消選擇";
			        Leave = "離開";
			        SelectObjectConfirm = "選擇物件/確認";
			        DeselectObject = "取消物件選擇";
			        AreYouSureYouWantToAbandonProgress = "你確定要放棄拼圖進度，回到遊戲主線？";
			

			        //Glitch CHECKED
			        //Glitch
			        WindowsIllusion = "A problem has been detected and Windows has been shut down to prevent damage to your computer.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your computer. If this screen appears again, follow these steps:\n\nCheck to make sure any new hardware and software has been properly installed. If this is a new installation, ask your hardware or software manufacturer for any Windows updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your computer, press F8 to select Advanced Startup Options, and then select Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk:@%";
			        MacIllusion = "You need to restart your computer. Hold the power button for several seconds or press the restart button.\n\nVeuillez redémarrer votre ordinateur. Maintenez la touche de démarrage enfoncée pendant plusieurs secondes ou bien appuyez sur le bouton de réinitialisation.\n\nSie müssen Ihren Computer neu starten, Halten Sie dazu die Einschalttaste einige Sekunden gedrückt oder drücken Sie die Neustart-Taste.\n\nコンピューターを再起動する必要があります。パワーボタンを数数間押し続けるか、リセットボタンを押してください。";
			        AndroidIllusion = "A problem has been detected and Android has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Android updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        IphoneIllusion = "A problem has been detected and your iPhone has been shut down to prevent loss of data.\n\nError Code:\nDRIVER_IRQL_NOT_LESS_OR_EQUAL\n\nIf this is the first time you've seen this Stop error screen, restart your device. If this screen appears again, follow these steps:\n\nCheck to make sure any new drivers have been properly installed on your device. If this is a new installation, ask your hardware or software manufacturer for any Apple updates you may need.\n\nIf problems continue, disable or remove any newly installed hardware or software. Disable BIOS memory options such as caching or shadowing. If you need to use Safe Mode to remove or disable components, restart your device as normal and tap and hold the Power Off buton for a few seconds until your device asks you to confirm that you want to enter Safe Mode.\n\nTechnical Information:\n\n*** STOP: 0x000000D1 (0x0000000000000042, 0x0000000000000003, 0x0000000000000001, 0xFFFFF9800622275B)\n\n*** devicesetup.dll - Address FFFFF9800622275B base at FFFFF98006222000, DateStamp 4e11dbdd\n\nCollecting data for crash dump...\nInitializing disk for crash dump...\nBeginning dump of physical memory...\nDumping physical memory to disk: @%";
			        GlitchText5 = "BZZT";
			        GlitchText6 = "BZZT";
			        GlitchText7 = "BZZT";

			        GlitchNewGame1 = "N̡҉̵̵̝̻̥̘̝̗͈͎͍̻͠e̕̕͏̡͉̪̯̲̳̟̮̭͖̗͟w̛̖̪̫͔͎̣̯̟̩͜ ̸̸͈͉̦͖̼̬̤͕̳̀̕ͅG̶̗̳̺͎͓͉̤̦͞a҉͏̶̖̰̝̝̱͇̯̜̗̭͈͔̣̭̞m̷͉̘̙̙̰̼̭̝̹͔̘͍͙̱̮̠̯̘͕͟͞e̸̱̼͇͖͍̺̭̩̘̩̜̯͜͡";
			        GlitchNewGame2 = "N͓͚̗̑̅̃ͯ͆e͍̖̖̜̰͇͌ͪ͐w̮͉̺̯̺̉͐̆̇̃̋ͅ ̻̟̺̟̏ͧ̓ͬ̍̓̈́͌ͅG͕̘͍͇͈̠̥͋̾ͥͮ̇̔a͙͚̖̯͕̩͋ͫ̂̇m̳̫̩̯̖̺͛ͫͦ̈ͥ̒ͫe̻̹ͧ̀ͯ̂ͧ̇̐̍";
			        GlitchNewGame3 = "N͇͎̼̤̲̥̗̂ͣ̅́͘ĕ͚̦͋ͭ͆̓̈́w̎̃̂ͭͫ ̦̣̟̠̦̖G̲̭̲̭̭̙ͬ͝ͅă̩̖̫̥ͭ̊mͩ͆͌ͯ̔҉͇̟̫̮̠̳̘ė̻͖̆͘";
			        GlitchNewGame4 = "N̢̽̐͗̃̊͛́̚͜e͗͟͏w̵ͦ͑̿ͭ ̶̅͑ͬ͢͞G̸̛̐͒͒̒̋͋̄̒͡a̸̡͆̓͠m̶̧ͮ̄̅ë̔ͮͬͣ̔̃̇͑̀͘";
			        GlitchNewGame5 = "N̽ͧe͑ͥ̏̈́ͦ̂ͤw̸͛̌̓̒̈̚̚ ̑G̿̒͌́ͩ̊҉aͧ̋̿ͤ͗͌̂͟m̂͂̇̐̾eͥ̅̒̓͛̈ͦ";
			        GlitchNewGame6 = "N͉̬̥̱͓ͅe͔̩̘w̠͔͇͚̣͚̖ ̻͉͎͈̙̙ͅG̦̳̳͙̣ͅa̴̩͉m̵̱̲͙͚e";
			        GlitchExitGame = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";


                    //Start Scene CHECKED
                    PressAnywhereToBegin = "按下任何按鍵即可開始";
                    ClickAnywhereToBegin = "點擊任何地方即可開始";
                    PressStart = "按開始";
                    PressTheEnterKey = "請按下輸入（ＥＮＴＥＲ）鍵";


                    //Control Room CHECKED
                    NowPoweringOnControlPanel = "正在啟動控制面板﹒﹒﹒";
                    NowPoweringOff = "正在關閉中﹒﹒﹒";
                    PowerUpComplete = "完成啟動。請輸入代碼執行功能。";
                    CannotRemoveFromEmptyNumber = "無法從空白數減數。";
                    Removing = "減去：";
                    Adding = "加上：";
                    ErrorCannotAddNumber = "錯誤：無法增加此數";
                    Processing = "處理中﹒﹒﹒";
                    NowOpeningDoorToFurnace = "正在開啟火爐門。";
                    FurnaceDoorHasAlreadyBeenOpened = "火爐門已開啟，不能再開啟。";
                    NowReleasingHiddenOrb = "正在釋出隱藏球體。";
                    OrbHasAlreadyBeenRemoved = "球體已被取出。";
                    NowReleasingHiddenCache = "正在釋出隱藏物品。";
                    HiddenCacheHasAlreadyBeenReleased = "隱藏物品已釋出。";
                    OpeningLogs = "開啟記錄中﹒﹒﹒";
                    IncorrectInput = "輸入錯誤。";
                    NumberOfIncorrectInputsHasExceededAllowedLimit = "輸入錯誤次數超越限制。警報器啟動中。";
                    ControlRoomHiddenMessage1 = "你確定這樣可以？他們不會看出來的，但我很怕遲早有人會發現的。";
                    ControlRoomHiddenMessage2 = "回復：你我都知道任何人類，不，任何東西，都不可能發現的。就算是這試煉所謂的「統治者」都不了解它。";
                    ControlRoomHiddenMessage3 = "回復：修西博士，我所說的不是試煉中的人，而是控制試煉中的人的那些個體。如果他們發現了它的用途，我們的全盤計畫都有危險。他們怎麼可能還會再信任我們？ ";
                    ControlRoomHiddenMessage4 = "回復：別怕；一切都是我在控制的。要記得，總體而言權力都集中在我手中。若是 被他們發現了，我自有許多辦法。";
                    ClosingLogs = "關閉記錄中﹒﹒﹒";


                    //Files CHECKED
			        //Whatchahoo dialog
			        WhatWillYouDo = "你要怎麼做？";
			        LetUsBegin = "我們開始吧。";
			        AvoidedTheAttack = "* 閃避了攻擊！";
			        //Sewers
			        JournalDay1 = "第一日：我不知道發生了什麼事。我今天在一個牢房一樣的地方醒來。這裡暗到我看不清楚自己到底在哪裡。我突然間被人襲擊了。我反擊了。我﹒﹒﹒把那人殺了。";
			        JournalDay2 = "第二日：我在這鎖櫃裡躲一天多了！至少感覺上已經躲了一天。我每次要逃，屠夫就在附近晃蕩。我不知道該怎麼辦。這樣下去我還能忍耐多久？ ";
			        JournalDay3 = "第三日：屠夫今天找著他落在地上的某個東西。不知道是什麼東西，但我可能用得上。";
			        JournalDay4 = "第四日：我逃過了屠夫的追殺，不過差點就沒命了。我最後趁他不注意，在他背上捅了一刀，從那房間逃了出來。不過才剛逃出來，就被一群狗追，在這些迷宮一樣複雜的通道裡跑。幸好及時躲了起來，不然就變成狗食了。";
			        JournalDay5 = "第五日：在通道裡找到了一張地圖，應該可以用它在這裡找路。不知道是誰做的地圖， 看起來好像被人用過很多次﹒﹒﹒";
			        JournalDay6 = "第六日：這不可能是真的吧？這地方實在太怪異了。如果是在做夢，我真想現在就醒來。";
			        JournalDay7 = "第七日：遇到了一個連Ｂ級鬼片都不能演的沒有臉的傢伙，說自己是什麼死亡天使。他說我在這裡是在參與什麼試煉？不知道他在說什麼東西。我應該是惹毛他了，他很快就走了。";
			        JournalDay8 = "第八日：我看到了一些線索，別人也來過這地方。像我一樣迷途的人。不過我 還沒遇到別人。至少說還沒遇到什麼正常人。只有﹒﹒﹒剛來的時候遇到的那個人。";
			        JournalDay9 = "第九日：要小心！我得不停跟自己這麼說。這裡到處都是陷阱，就是最小的錯誤，或只要缺乏半點判斷能力，都有可能死掉。";
			        JournalDay10 = "第十日：這裡有別人比我先來過，已後應該也會有人再來。如果我一直等，可能會有救兵來。在那之前我得自己想辦法逃出去。";
			        //Waterfall
			        JournalDay11 = "第十一日：我聽到了流水聲，可能有出路。現在得想辦法到那水流處。現在去路被一堵牆或是一扇鎖住了的門之類的東西阻住了。";
			        //Labyrinth
			        JournalDay12 = "第十二日：有些拼圖（此外不知道怎麼形容它們）只要專心點，竟然還蠻簡單的。 我毫無困難的通過了整個大迷宮。";
			        //Control Room
			        JournalDay13 = "第十三日：我被某個東西追殺，結果把控制間一扇門的控制面板打壞了。至少逃走了，但現在得另外想辦法打開那扇門。";
			        //Factory
			        JournalDay14 = "第十四日：我盡可能畫了這些地區的地圖。這地方根本沒半點理路可尋。好像設計這地方的變態狂根本懶得設計出有連貫性的關卡。有些房間靠火把照明，另一些房間竟然有電？搞什麼鬼啊？這種布局理論上根本不可能像現在這樣連通著。不過不能抱怨了，得繼續走。";
			        JournalDay15 = "第十五日：我已經走遍了這整個地方，還是找不到出口。有幾個地方我還到不了。我卡住了。真的有辦法從這地方逃出去嗎？我按了幾顆控制面板上的按鈕，結果出現一些奇怪的訊息記錄。8251。這﹒﹒﹒地方﹒﹒﹒絕對是幾個變態狂在控制的。";
			        //Furnace
			        JournalDay16 = "第十六日：我把地圖藏到火爐裡了。安全起見，我把曲柄丟到閣樓裡去了。";
			        //Church
			        JournalDay17 = "第十七日：我最近一直在思考這地方的事，一直想著比我先來的人還有會在我之後來的人，想著這一切到底有什麼涵義，甚至懷疑是不是根本沒有涵義。";
			        //Attic
			        JournalDay18 = "第十八日：我現在重新的尋著原路，希望可以找到什麼新的東西。以前舊路重尋的時候有過好的結果，但現在不知道還能不能有什麼新發現。";
			        JournalDay19 = "第十九日：可惡，我在控制間裡採到了陷阱，四處飛出了一堆箭。大部分的箭我都閃過了，但腿還是中了幾支。我好像中毒了﹒﹒﹒";
			        //Fields
			        JournalDay20 = "Day 20: 第二十日：我現在全身疼痛。我不知道還能在這個處所裡活多久。為了活著， 我被狗追了，閃躲了飛箭，還殺了人。";
			        JournalDay21 = "第二十一日：我知道不可能一直活下去，但我從來都不想這樣死掉。毒性已經攻遍了我的腿，還在持續蔓延著。我如果不快點逃出去，不久後就不再是人類了﹒﹒﹒ ";
			        JournalDay22 = "第二十二日：快結束了。我現在只能在這躲著慢慢等。希望我在這地方的經歷能幫得了誰。";
			        //Fields 2
			        JournalDay23 = "第二十三日：好怕﹒﹒﹒我好怕。";
			        //Hidden Room
			        JournalDay24 = "第二十四日：別去         火爐";

			        //Ending CHECKED
			        Skip = "略過";
			        CreatedBy = "製作";
			        Programming = "編程：";
			        Story = "故事寫作：";
			        WithAssistanceFrom = "助手：";
			        SoundDesign = "聲音設計：";
			        CharacterArt = "人物繪畫：";
			        Backgrounds = "背景繪畫：";
			        ItemArt = "物件繪畫：";
			        Editor = "編輯：";
			        UIDesign = "UI設計：";
			        Translators = "譯者";
			        SpanishTranslation = "西班牙文譯者：";
			        FrenchTranslation = "法文譯者：";
			        GermanTranslation = "德文譯者：";
			        JapaneseTranslation = "日文譯者：";
			        ChineseTranslation = "中文譯者：";
			        KoreanTranslation = "韓文譯者：";
			        VoiceActors = "配音演員";
			        SpecialThanks = "特別感謝：";
			        ThanksForPlaying = "謝謝玩家！";
			        AngelOfDeath = "死亡天使";
			        Butcher = "屠夫";
			        Girl = "女孩";
			        SpiderQueen = "蜘蛛女王";
			        Demon = "惡魔";
			        Monster = "怪物";
			        CloakedMan = "神秘斗篷男子";
			        Angela = "安潔拉";
			        FemaleVoice = "女聲";
			        MaleVoice = "男聲";


                    break;
                #endregion
                
                #region Korean
                case Languages.Korean:
                    break;
                #endregion


                // Reached for any Languages value with no case above, including a number cast to
                // Languages that matches no named member. No field is written, so the previous
                // text stays, but the method still goes on to call
                // EventManager.RaiseChangeLanguage after the switch.
                default:
                    // The message uses Unity rich-text tags, which the Unity console shows as red
                    // bold text; in outputs that do not read those tags, such as a plain log file,
                    // the tags appear as literal characters.
                    UnityEngine.Debug.Log("<color=red><b>Trying to localize to non-applicable language.</b></color>");
                    break;
            }


            // Called after the switch, so every assignment of the chosen case has finished before
            // it runs, and anything reacting to it by rereading the fields gets the new text.
            // Moving it above the switch would announce the change while the old text was still in
            // place.
            EventManager.RaiseChangeLanguage();
        }



        #region Class Helper Methods
        /// <summary>
        /// Returns the display name for a scene by reading the area-name fields, so the answer
        /// depends on the last Localize call. Example: after Localize(Languages.Spanish),
        /// GetLocalizedAreaName(Scenes.Furnace) returns "Horno"; after Localize(Languages.Japanese)
        /// it returns "火炉屋"; before any Localize call it returns the initial "Furnace".
        /// </summary>
        public static string GetLocalizedAreaName(Scenes scene)
        {
            // Each call reads the field anew instead of caching a result, so a language change
            // takes effect on the next call with no reset; because the fields are public and
            // writable, the method returns whatever value any code last stored in them.
            switch (scene)
            {
                case Scenes.DarkDungeon:
                    return Localization.DarkDungeon;
                case Scenes.TortureChamber:
                    return Localization.TortureChamber;
                case Scenes.Waterfall:
                    return Localization.Waterfall;
                case Scenes.DimlyLitHallway:
                    return Localization.DimlyLitHallway;
                case Scenes.Church:
                    return Localization.Church;
                case Scenes.Attic:
                    return Localization.Attic;
                case Scenes.Labyrinth:
                    return Localization.Labyrinth;
                case Scenes.ControlRoom:
                    return Localization.ControlRoom;
                case Scenes.Furnace:
                    return Localization.Furnace;
                // Fields and Fields2 are separate scenes mapped to separate fields; with the texts
                // shown both return the same name, for example "Campos" in Spanish or "草原" in the
                // Chinese cases.
                case Scenes.Fields:
                    return Localization.Fields;
                case Scenes.Fields2:
                    return Localization.Fields2;
                case Scenes.HiddenRoom:
                    return Localization.HiddenRoom;
                // StartScene returns a fixed string that no language case changes, so it stays the
                // same whatever language is active.
                case Scenes.StartScene:
                    return "StartScene";
                // Any other Scenes value, or a number cast to Scenes that names no member, lands
                // here: the method logs and returns the literal "ERROR" instead of throwing or
                // returning null, so a missing case shows up as that word on screen and a red
                // console entry.
                default:
                    UnityEngine.Debug.Log("<color=red><b>Invalid scene name. Error.</></color>");
                    return "ERROR";
            }
        }
        #endregion
   }
}
