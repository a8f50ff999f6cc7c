/*
 * Keeps the game's saved state in static fields and enum-keyed dictionaries, and moves it to and
 * from Unity PlayerPrefs, storing each dictionary entry under its enum member's name.
 * RetrieveSavedData runs first. It calls InitializeData to create the dictionaries, then does one
 * of three things: loads every key, steps an older save up through versioned migrations, or writes
 * fresh values through SetGameDefaultValues and SetNewGameValues. During play, the Check and
 * Update methods read and change only the in-memory copies, and a missing key is logged and
 * otherwise ignored. SaveGame writes that memory state back and flushes it. The two
 * RevertToLastSaveAndUpdate overloads first reload the per-playthrough dictionaries from
 * PlayerPrefs, then record a death or an ending, then save.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.BORAchievements;
using ObmeRia.VisualNovel.Dialogues;

namespace ObmeRia.BookOfRegrets.Data {

	// Data that will be retrieved from saved game
    public static class DataContainer {

		/// <summary>
		/// Read from the premiumpurchased key on load. Neither SaveGame nor the default setters
		/// write it.
		/// </summary>
		public static bool PremiumPurchased;

		/// <summary>
		/// Overwritten from TimeController.playtime before each revert-and-save, and compared with
		/// FastestClear when an ending counts as a clear.
		/// </summary>
		public static int PlayTime;

		public static Scenes Area;

		public static bool CurrentPlaythroughClear;

		/// <summary>
		/// Enum settings like this one are stored as member-name strings and read back with
		/// Enum.Parse, and the load also copies them into GameSettings.
		/// </summary>
		public static ControlTypes ControlType;

		public static ConsoleTypes ConsoleType;

		public static Languages Language;

		public static bool SeenCredits;

		public static int TotalPlayTime;

		/// <summary>
		/// Zero means no clear has been recorded yet; RevertToLastSaveAndUpdate relies on that when
		/// it picks the faster time.
		/// </summary>
		public static int FastestClear;

		public static int Deaths;

		public static int GameClears;

		/// <summary>
		/// Set false at the start of SaveGame and true only on its last line, so it stays false if
		/// any step in between throws.
		/// </summary>
		public static bool doneSaving;

		/// <summary>
		/// Set true at the end of RetrieveSavedData, whichever of its three branches ran.
		/// </summary>
		public static bool retrievedSavedData;

		public static string PlayerName = "Erin";

		/// <summary>
		/// These initial values are what SetGameDefaultValues writes for a new save; a successful
		/// load replaces them with the stored floats.
		/// </summary>
		public static float MasterVolume = 1.0f;
		public static float BGMVolume = 1.0f;
		public static float SFXVolume = 1.0f;
		public static float VoiceVolume = 1.0f;

		public static bool Voice = true;
		public static bool Menus = true;

		/// <summary>
		/// Rolled again for each new game in SetNewGameValues and written to PlayerPrefs there.
		/// </summary>
		public static int DimlyLitHallwayMapType = 1;

		/// <summary>
		/// Every dictionary stays null until InitializeData runs, and the Check, Update and
		/// SaveGame methods use them without a null test, so InitializeData must run first.
		/// </summary>
		public static Dictionary<DataVariables, bool> DataVariablesDictionary { get; set; }

		public static Dictionary<DataVariableIntegers, int> DataVariableIntegersDictionary { get; set; }

		public static Dictionary<Items, bool> ItemsDictionary { get; set; }

		public static Dictionary<PermanentVariables, bool> PermanentVariablesDictionary { get; set; }

		public static Dictionary<NewItems, bool> NewItemsDictionary { get; set; }

		public static Dictionary<PermanentItems, bool> PermanentItemsDictionary { get; set; }

		public static Dictionary<AchievementTitles, bool> AchievementsDictionary { get; set; }

		public static Dictionary<WaitToUnlockAchievementTitles, bool> WaitAchievementsDictionary { get; set; }

		/// <summary>
		/// Never read from or written to PlayerPrefs, so its values last only for the session and
		/// reset to false whenever InitializeData runs.
		/// </summary>
		public static Dictionary<SpecialDataVariables, bool> SpecialDataVariablesDictionary { get; set; }

		/// <summary>
		/// Creates each dictionary only when it is null, so a repeated call keeps entries that were
		/// already loaded. Only the special dictionary gets its keys here; the others gain keys
		/// when data is loaded or defaults are set.
		/// </summary>
		public static void InitializeData() {
			// Creates the dictionaries' key-value pairs

			if (DataVariablesDictionary == null) {

				DataVariablesDictionary = new Dictionary<DataVariables, bool>();

			}

			if (DataVariableIntegersDictionary == null) {

				DataVariableIntegersDictionary = new Dictionary<DataVariableIntegers, int>();

            }

			if (ItemsDictionary == null) {

				ItemsDictionary = new Dictionary<Items, bool>();
                	
			}

			if (PermanentVariablesDictionary == null) {

				PermanentVariablesDictionary = new Dictionary<PermanentVariables, bool>();

			}

			if (NewItemsDictionary == null) {

				NewItemsDictionary = new Dictionary<NewItems, bool>();

			}

			if (PermanentItemsDictionary == null) {

				PermanentItemsDictionary = new Dictionary<PermanentItems, bool>();

			}

			if (AchievementsDictionary == null) {

				AchievementsDictionary = new Dictionary<AchievementTitles, bool>();

            }

			if (WaitAchievementsDictionary == null) {

				WaitAchievementsDictionary = new Dictionary<WaitToUnlockAchievementTitles, bool>();

			}

			if (SpecialDataVariablesDictionary == null) {

				SpecialDataVariablesDictionary = new Dictionary<SpecialDataVariables, bool>();

			}

			// Set defaults, as this SpecialDataVariablesDictionary is not retrieved from a saved game
			foreach (SpecialDataVariables var in System.Enum.GetValues(typeof(SpecialDataVariables))) {
				// Indexer assignment adds or overwrites, so running this loop again does not throw
				// on keys that already exist.
				SpecialDataVariablesDictionary[var] = false;
			}

		}

		// Retrieves from a previously saved game or sets a default value
		public static void RetrieveSavedData() {

			InitializeData();

			// Only the key's presence is tested, not its value. SetGameDefaultValues stores it as
			// false, which still sends a later call down this branch.
			if (PlayerPrefs.HasKey("saved_game")) {

				if (PlayerPrefs.HasKey("version")) {

					float currentSaveDataVersion = PlayerPrefs.GetFloat("version");

					// Each call runs one migration step: it writes the next version number, saves,
					// and recurses. Example: a 0.5 save runs the 0.52 step, recurses, runs the 0.6
					// step, then the 0.61 step, and the final recursion loads normally.
					if (currentSaveDataVersion < GameSettings.version) {

						// If saved data is outdated, only set certain keys to their default values

						if (currentSaveDataVersion < 0.52f) {

							// Update v0.50 saved data for demon glitch resolution

							PlayerPrefsX.SetBool("demonRanAway", false);
							PlayerPrefsX.SetBool("sawThroughDemon", false);
							PlayerPrefsX.SetBool("glitchResolved", false);

							PlayerPrefs.SetFloat("version", 0.52f);
							PlayerPrefs.Save();

							// When this call returns, the data is already loaded, so this frame
							// only falls through to set retrievedSavedData.
							RetrieveSavedData();

						}

						else if (currentSaveDataVersion < 0.6f) {

							// Update all NewItems to false

							foreach (NewItems var in System.Enum.GetValues(typeof(NewItems))) {

								// Keys are the enum member names, which are the same names the
								// load loops read back.
								PlayerPrefsX.SetBool(var.ToString(), false);

							}

							PlayerPrefs.SetFloat("version", 0.6f);
							PlayerPrefs.Save();

							RetrieveSavedData();

						}
						else if (currentSaveDataVersion < 0.61f) {

							// Update seencredits

							PlayerPrefsX.SetBool("seencredits", false);

							PlayerPrefs.SetFloat("version", 0.61f);
							PlayerPrefs.Save();

							RetrieveSavedData();

						}

						else {

							// This load sequence is repeated in the up-to-date branch below, so a
							// key added to one must also be added to the other.
							foreach (DataVariables var in System.Enum.GetValues(typeof(DataVariables))) {

								DataVariablesDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

							}

							foreach (DataVariableIntegers var in System.Enum.GetValues(typeof(DataVariableIntegers))) {

								// PlayerPrefs.GetInt returns 0 for a key that was never stored, so
								// new integer variables start at 0 on old saves.
								DataVariableIntegersDictionary[var] = PlayerPrefs.GetInt(var.ToString());

							}

							foreach (Items var in System.Enum.GetValues(typeof(Items))) {

								ItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

							}

							foreach (PermanentVariables var in System.Enum.GetValues(typeof(PermanentVariables))) {

								PermanentVariablesDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

							}

							foreach (NewItems var in System.Enum.GetValues(typeof(NewItems))) {

							NewItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

							}

							foreach (PermanentItems var in System.Enum.GetValues(typeof(PermanentItems))) {

								PermanentItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

							}

							foreach (AchievementTitles var in System.Enum.GetValues(typeof(AchievementTitles)))
							{

								AchievementsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());
							}

							foreach (WaitToUnlockAchievementTitles var in System.Enum.GetValues(typeof(WaitToUnlockAchievementTitles)))
							{

								WaitAchievementsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());
							}

							PremiumPurchased = PlayerPrefsX.GetBool("premiumpurchased");

							// Enum.Parse throws if the stored string is not a member name of
							// Scenes, and that stops the rest of this load.
							Area = (Scenes)Enum.Parse(typeof(Scenes), PlayerPrefs.GetString("area"));

							PlayTime = PlayerPrefs.GetInt("playtime");

							PlayerName = PlayerPrefs.GetString("playername");

							CurrentPlaythroughClear = PlayerPrefsX.GetBool("currentplaythroughclear");

							MasterVolume = PlayerPrefs.GetFloat("mastervolume");
							BGMVolume = PlayerPrefs.GetFloat("bgmvolume");
							SFXVolume = PlayerPrefs.GetFloat("sfxvolume");
							VoiceVolume = PlayerPrefs.GetFloat("voicevolume");

							Voice = PlayerPrefsX.GetBool("voice");
							// Loaded settings are pushed into GameSettings so the rest of the game
							// can use them without reading these fields.
							GameSettings.voices = Voice;

							ControlType = (ControlTypes)Enum.Parse(typeof(ControlTypes), PlayerPrefs.GetString("controltype"));
							GameSettings.controlType = ControlType;

							ConsoleType = (ConsoleTypes)Enum.Parse(typeof(ConsoleTypes), PlayerPrefs.GetString("consoletype"));
							GameSettings.consoleType = ConsoleType;

							Language = (Languages)Enum.Parse(typeof(Languages), PlayerPrefs.GetString("language"));
							GameSettings.language = Language;

							SeenCredits = PlayerPrefsX.GetBool("seencredits");

							DimlyLitHallwayMapType = PlayerPrefs.GetInt("dimlylithallwaymaptype");

							TotalPlayTime = PlayerPrefs.GetInt("totalplaytime");

							FastestClear = PlayerPrefs.GetInt("fastestclear");

							Deaths = PlayerPrefs.GetInt("deaths");

							GameClears = PlayerPrefs.GetInt("gameclears");

						}

					}

					else {

						// The stored version is not behind the running one, so data loads directly
						// with no migration.
						foreach (DataVariables var in System.Enum.GetValues(typeof(DataVariables))) {

							DataVariablesDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

						}

						foreach (DataVariableIntegers var in System.Enum.GetValues(typeof(DataVariableIntegers))) {

							DataVariableIntegersDictionary[var] = PlayerPrefs.GetInt(var.ToString());

						}

						foreach (Items var in System.Enum.GetValues(typeof(Items))) {

							ItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

						}

						foreach (PermanentVariables var in System.Enum.GetValues(typeof(PermanentVariables))) {

							PermanentVariablesDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

						}

						foreach (NewItems var in System.Enum.GetValues(typeof(NewItems))) {

							NewItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

						}

						foreach (PermanentItems var in System.Enum.GetValues(typeof(PermanentItems))) {

							PermanentItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

						}

						foreach (AchievementTitles var in System.Enum.GetValues(typeof(AchievementTitles))) {

							AchievementsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());
						}

						foreach (WaitToUnlockAchievementTitles var in System.Enum.GetValues(typeof(WaitToUnlockAchievementTitles))) {

							WaitAchievementsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());
						}

						PremiumPurchased = PlayerPrefsX.GetBool("premiumpurchased");

						Area = (Scenes)Enum.Parse(typeof(Scenes), PlayerPrefs.GetString("area"));

						PlayTime = PlayerPrefs.GetInt("playtime");

						PlayerName = PlayerPrefs.GetString("playername");

						CurrentPlaythroughClear = PlayerPrefsX.GetBool("currentplaythroughclear");

						MasterVolume = PlayerPrefs.GetFloat("mastervolume");
						BGMVolume = PlayerPrefs.GetFloat("bgmvolume");
						SFXVolume = PlayerPrefs.GetFloat("sfxvolume");
						VoiceVolume = PlayerPrefs.GetFloat("voicevolume");

						Voice = PlayerPrefsX.GetBool("voice");
						GameSettings.voices = Voice;

						ControlType = (ControlTypes)Enum.Parse(typeof(ControlTypes), PlayerPrefs.GetString("controltype"));
						GameSettings.controlType = ControlType;

						ConsoleType = (ConsoleTypes)Enum.Parse(typeof(ConsoleTypes), PlayerPrefs.GetString("consoletype"));
						GameSettings.consoleType = ConsoleType;

						Language = (Languages)Enum.Parse(typeof(Languages), PlayerPrefs.GetString("language"));
						GameSettings.language = Language;

						SeenCredits = PlayerPrefsX.GetBool("seencredits");

						DimlyLitHallwayMapType = PlayerPrefs.GetInt("dimlylithallwaymaptype");

						TotalPlayTime = PlayerPrefs.GetInt("totalplaytime");

						FastestClear = PlayerPrefs.GetInt("fastestclear");

						Deaths = PlayerPrefs.GetInt("deaths");

						GameClears = PlayerPrefs.GetInt("gameclears");

					}

				}

				else {

					// A save with no version field cannot be placed in the migration chain, so
					// everything is wiped and defaults are written instead.
					Debug.Log("<color=yellow><b>No version field found. Erasing data and setting to default values.</b></color>");

					PlayerPrefs.DeleteAll();

					// The dictionaries already exist from the call at the top; this call only
					// resets the special flags again.
					InitializeData();

					SetGameDefaultValues();

				}

			}

			else {

				Debug.Log("<color=yellow><b>No saved data found. Setting to default values.</b></color>");

				InitializeData();

				SetGameDefaultValues();

			}

			retrievedSavedData = true;

		}

		/// <summary>
		/// Writes the settings fields as they currently stand, which on a fresh start are their
		/// field initializers and enum defaults. It then clears permanent progress and achievements
		/// and hands over to SetNewGameValues for per-playthrough data. Nothing in this chain calls
		/// PlayerPrefs.Save; SaveGame does the flush.
		/// </summary>
		public static void SetGameDefaultValues() {

			// Variables defined by a Dictionary and PlayerPrefs key

			PlayerPrefs.SetString("area", Scenes.DarkDungeon.ToString());
			PlayerPrefs.SetString("playername", PlayerName);
			PlayerPrefs.SetInt("playtime", 0);

			PlayerPrefsX.SetBool("currentplaythroughclear", false);

			PlayerPrefs.SetFloat("mastervolume", MasterVolume);
			PlayerPrefs.SetFloat("bgmvolume", BGMVolume);
			PlayerPrefs.SetFloat("sfxvolume", SFXVolume);
			PlayerPrefs.SetFloat("voicevolume", VoiceVolume);

			PlayerPrefsX.SetBool("voice", Voice);

			PlayerPrefs.SetString("controltype", ControlType.ToString());
			PlayerPrefs.SetString("consoletype", ConsoleType.ToString());
			PlayerPrefs.SetString("language", Language.ToString());

			PlayerPrefsX.SetBool("seencredits", SeenCredits);

			// Written as false, but RetrieveSavedData checks only that this key exists.
			PlayerPrefsX.SetBool("saved_game", false);

			// Stamping the running version keeps the next load out of the migration branch.
			PlayerPrefs.SetFloat("version", GameSettings.version);

			// Iterate through dictionaries to set each saved data to default

			foreach (PermanentVariables var in System.Enum.GetValues(typeof(PermanentVariables))) {

				// Permanent dictionaries and achievements are reset only here, not in
				// SetNewGameValues, so a later new game leaves them intact.
				PermanentVariablesDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);

			}

			foreach (PermanentItems var in System.Enum.GetValues(typeof(PermanentItems))) {

				PermanentItemsDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);

			}

			foreach (AchievementTitles var in System.Enum.GetValues(typeof(AchievementTitles))) {

				AchievementsDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);
			}

			foreach (WaitToUnlockAchievementTitles var in System.Enum.GetValues(typeof(WaitToUnlockAchievementTitles))) {

				WaitAchievementsDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);
			}

			SetNewGameValues();

		}

		/// <summary>
		/// Resets per-playthrough state in memory and in PlayerPrefs together so the two stay in
		/// step. Permanent variables, permanent items and achievements are not touched.
		/// </summary>
		public static void SetNewGameValues() {

			// Iterate through dictionaries to set each value to default

			foreach (DataVariables var in System.Enum.GetValues(typeof(DataVariables))) {

				DataVariablesDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);

			}

			// Default alive/dead state for boss characters is alive

			if (!DataVariablesDictionary[DataVariables.butcherAlive]) {

				// The loop above has just set every flag false, so each of these checks passes and
				// the boss flag ends up true in both stores.
				DataVariablesDictionary[DataVariables.butcherAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.butcherAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.cloakAlive]) {

				DataVariablesDictionary[DataVariables.cloakAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.cloakAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.demonAlive]) {

				DataVariablesDictionary[DataVariables.demonAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.demonAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.spiderQueenAlive]) {

				DataVariablesDictionary[DataVariables.spiderQueenAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.spiderQueenAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.monsterAlive]) {

				DataVariablesDictionary[DataVariables.monsterAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.monsterAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.girlAlive]) {

				DataVariablesDictionary[DataVariables.girlAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.girlAlive.ToString(), true);

			}

			if (!DataVariablesDictionary[DataVariables.AODAlive]) {

				DataVariablesDictionary[DataVariables.AODAlive] = true;

				PlayerPrefsX.SetBool(DataVariables.AODAlive.ToString(), true);

			}

			foreach (DataVariableIntegers var in System.Enum.GetValues(typeof(DataVariableIntegers))) {

				DataVariableIntegersDictionary[var] = 0;

				PlayerPrefs.SetInt(var.ToString(), 0);

			}

			// Set defaults for certain DataVariableIntegers fields

			if (DataVariableIntegersDictionary[DataVariableIntegers.health] != ConstantData.STARTING_HEALTH) {

				// Health is the only integer here given a non-zero start; if STARTING_HEALTH were
				// 5, the entry would go from 0 to 5.
				DataVariableIntegersDictionary[DataVariableIntegers.health] = ConstantData.STARTING_HEALTH;

				PlayerPrefs.SetInt(DataVariableIntegers.health.ToString(), ConstantData.STARTING_HEALTH);

			}
			
			foreach (Items var in System.Enum.GetValues(typeof(Items))) {

				ItemsDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);
            }

			foreach (NewItems var in System.Enum.GetValues(typeof(NewItems))) {

				NewItemsDictionary[var] = false;

				PlayerPrefsX.SetBool(var.ToString(), false);

			}

			// Both the field and the key are set, because SaveGame writes the field and would
			// otherwise put the previous Area back.
			Area = Scenes.DarkDungeon;
			PlayerPrefs.SetString("area", Area.ToString());

			PlayTime = 0;
			PlayerPrefs.SetFloat("playtime", 0f);

			CurrentPlaythroughClear = false;
			PlayerPrefsX.SetBool("currentplaythroughclear", false);

			// Random.Range with int arguments excludes the upper bound, so the value is 1, 2 or 3.
			DimlyLitHallwayMapType = UnityEngine.Random.Range(1, 4);
			PlayerPrefs.SetInt("dimlylithallwaymaptype", DimlyLitHallwayMapType);

		}

		/// <summary>
		/// Writes every dictionary entry and the scalar fields, then flushes with PlayerPrefs.Save.
		/// Only keys present in a dictionary are written, so InitializeData and a load or reset
		/// must have filled them. SpecialDataVariablesDictionary, PremiumPurchased and
		/// DimlyLitHallwayMapType are not written here.
		/// </summary>
		public static void SaveGame(bool skipSaveGameAnim) {

			doneSaving = false;

			foreach (var pair in DataVariablesDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in DataVariableIntegersDictionary) {

				PlayerPrefs.SetInt(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in ItemsDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in PermanentVariablesDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in NewItemsDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in PermanentItemsDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in AchievementsDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			foreach (var pair in WaitAchievementsDictionary) {

				PlayerPrefsX.SetBool(pair.Key.ToString(), pair.Value);

			}

			PlayerPrefs.SetString("area", Area.ToString());

			PlayerPrefs.SetString("playername", PlayerName);
			PlayerPrefs.SetInt("playtime", PlayTime);

			PlayerPrefsX.SetBool("currentplaythroughclear", CurrentPlaythroughClear);

			PlayerPrefs.SetFloat("mastervolume", MasterVolume);
			PlayerPrefs.SetFloat("bgmvolume", BGMVolume);
			PlayerPrefs.SetFloat("sfxvolume", SFXVolume);
			PlayerPrefs.SetFloat("voicevolume", VoiceVolume);

			PlayerPrefsX.SetBool("voice", Voice);

			PlayerPrefs.SetString("controltype", ControlType.ToString());
			PlayerPrefs.SetString("consoletype", ConsoleType.ToString());
			PlayerPrefs.SetString("language", Language.ToString());

			PlayerPrefsX.SetBool("seencredits", SeenCredits);

			// Stamping the running version keeps the next RetrieveSavedData from migrating this
			// save.
			PlayerPrefs.SetFloat("version", GameSettings.version);

			PlayerPrefs.SetInt("totalplaytime", TotalPlayTime);

			PlayerPrefs.SetInt("fastestclear", FastestClear);

			PlayerPrefs.SetInt("deaths", Deaths);

			PlayerPrefs.SetInt("gameclears", GameClears);

			// Flushes every key set above, plus any keys the reset or ending code set earlier, to
			// disk.
			PlayerPrefs.Save();

			if (!skipSaveGameAnim) {

				// Skipped when the caller passes true, which both revert methods do.
				EventManager.RaiseGameSaved();

            }

			Debug.Log("<color=yellow><b>Game saved!</b></color>");

			doneSaving = true;

		}

		/// <summary>
		/// Wipes all PlayerPrefs, keeps only the premiumupgrade flag if it was set, and reloads the
		/// start scene. The static fields in memory are not reset here.
		/// </summary>
		public static void DeleteAllSavedData() {

			var hasPremium = false;

			// If additional purchases are available, file will be wiped, only premium upgrade is retained

			if (PlayerPrefs.HasKey("premiumupgrade") && PlayerPrefsX.GetBool("premiumupgrade")){

				hasPremium = true;

			}

			// The flag is read before DeleteAll because the wipe removes it.
			PlayerPrefs.DeleteAll();

			if (hasPremium) {

				PlayerPrefsX.SetBool("premiumupgrade", true);

			}

			PlayerPrefs.Save();

			// Application.LoadLevel takes a scene name, built here from the enum member.
			Application.LoadLevel(Scenes.StartScene.ToString());

        }

		// Checking functions to ensure dictionary keys exist before retrieving values

		public static bool CheckDataVariable(DataVariables dataVariable, bool desiredReturnType) {

			// Returns true only when the key exists and its value equals desiredReturnType. A
			// missing key logs and returns false, even when false was the value asked for.
			if (DataVariablesDictionary.ContainsKey(dataVariable)) {

				if (DataVariablesDictionary[dataVariable] == desiredReturnType) {

					return true;

                }

                else {

					return false;

                }

            }

			else {

                Debug.Log("<color=red><b>Missing key in DataVariablesDictionary: </b></color>" + dataVariable);

				return false;

            }

		}

		public static bool CheckDataVariable(DataVariableIntegers dataVariableInteger, int intToCheck, ConditionTypes condType) {

			// Comparisons are strict. With a stored value of 3 and intToCheck 3, IntCheckEquals
			// gives true, while IntCheckGreaterThan and IntCheckLessThan both give false.
			if (DataVariableIntegersDictionary.ContainsKey(dataVariableInteger)) {

				switch (condType) {

					case (ConditionTypes.IntCheckEquals):

						if (DataVariableIntegersDictionary[dataVariableInteger] == intToCheck) {

							return true;

                        }

						else {

							return false;

                        }

					case (ConditionTypes.IntCheckGreaterThan):

						if (DataVariableIntegersDictionary[dataVariableInteger] > intToCheck) {

							return true;

						}

						else {

							return false;

						}

					case (ConditionTypes.IntCheckLessThan):

						if (DataVariableIntegersDictionary[dataVariableInteger] < intToCheck) {

							return true;

						}

						else {

							return false;

						}

					default:

						// Any other ConditionTypes member ends up here and counts as not met.
						Debug.Log("<color=red><b>Invalid ConditionType in CheckDataVariable(Int)</b></color>");

						return false;

                }

            }

			else {

                Debug.Log("<color=red><b>Missing key in DataVariableIntegersDictionary: </b></color>" + dataVariableInteger);

				return false;

            }

		}

		public static bool CheckSpecialDataVariable(SpecialDataVariables specialDataVariable, bool desiredReturnType) {

			// InitializeData fills this dictionary for every member, so the missing-key branch is
			// reached only if this runs before InitializeData.
			if (SpecialDataVariablesDictionary.ContainsKey(specialDataVariable)) {

				if (SpecialDataVariablesDictionary[specialDataVariable] == desiredReturnType) {

					return true;

				}

				else {

					return false;

				}

			}

			else {

				Debug.Log("<color=red><b>Missing key in SpecialDataVariablesDictionary: </b></color>" + specialDataVariable);

				return false;

			}

		}

		public static bool CheckItem(Items items, bool desiredReturnType) {

			// Same rule as the flag check: true on a matching value, false on a mismatch or a
			// missing key.
			if (ItemsDictionary.ContainsKey(items)) {

				if (ItemsDictionary[items] == desiredReturnType) {

					return true;

                }

                else {

					return false;

                }

            }

			else {

                Debug.Log("<color=red><b>Missing key in ItemsDictionary: </b></color>" + items);

				return false;

            }

		}

		public static bool CheckGameClears(int requiredClears) {

			// The test is inclusive: with 2 clears, requiredClears of 2 passes and 3 fails.
			if (GameClears >= requiredClears) {

				return true;

            }

            else {

				return false;

            }

        }

		// Update check functions

		public static void UpdateDataVariable(DataVariables dataVariable, bool newValue) {

			// Changes only the in-memory value. It reaches PlayerPrefs at the next SaveGame, and
			// is lost if a revert reloads first.
			if (DataVariablesDictionary.ContainsKey(dataVariable)) {

				DataVariablesDictionary[dataVariable] = newValue;

            }

			else {

                Debug.Log("<color=red><b>Missing key in DataVariablesDictionary: </b></color>" + dataVariable);

            }

		}

		public static void UpdateDataVariable(DataVariableIntegers dataVariableInteger, int amount, IncrementTypes incrementType) {

			if (DataVariableIntegersDictionary.ContainsKey(dataVariableInteger)) {

				// Nothing is clamped, so health 3 decremented by 5 becomes -2. Int arithmetic also
				// wraps on overflow in C#'s default unchecked context.
				switch (incrementType) {

					case (IncrementTypes.Increment):

						DataVariableIntegersDictionary[dataVariableInteger] += amount;

						break;

					case (IncrementTypes.Decrement):

						DataVariableIntegersDictionary[dataVariableInteger] -= amount;

						break;

					case (IncrementTypes.Set):

						DataVariableIntegersDictionary[dataVariableInteger] = amount;

						break;

					default:

						Debug.Log("<color=red><b>Invalid IncrementType in UpdateDataVariable(Int)</b></color>");

						break;

                }

            }

            else {

                Debug.Log("<color=red><b>Missing key in DataVariableIntegersDictionary: </b></color>" + dataVariableInteger);

            }

		}

		public static void UpdateSpecialDataVariable(SpecialDataVariables specialDataVariable, bool newValue) {

			if (SpecialDataVariablesDictionary.ContainsKey(specialDataVariable)) {

				// Memory only for the whole session, because no save or load touches this
				// dictionary.
				SpecialDataVariablesDictionary[specialDataVariable] = newValue;

			}

			else {

				Debug.Log("<color=red><b>Missing key in SpecialDataVariablesDictionary: </b></color>" + specialDataVariable);

			}

		}

		public static void UpdatePermanentVariable(PermanentVariables permanentVariable, bool newValue) {

			// RetrieveSpecificSavedData does not reload this dictionary, so a value set here
			// survives a revert and is written by that revert's SaveGame.
			if (PermanentVariablesDictionary.ContainsKey(permanentVariable)) {

				PermanentVariablesDictionary[permanentVariable] = newValue;

			}

			else {

                Debug.Log("<color=red><b>Missing key in PermanentVariablesDictionary: </b></color>" + permanentVariable);

            }

		}

		public static void RevertToLastSaveAndUpdate(SpecialSceneChangeCase sscCase) {

			// Reloads the per-playthrough dictionaries from the last save, discarding unsaved
			// choices. The play-time counters are taken from TimeController instead.
			RetrieveSpecificSavedData();

			PlayTime = TimeController.playtime;

			TotalPlayTime = TimeController.totalPlaytime;

            switch (sscCase) {

				case (SpecialSceneChangeCase.EndingBOR):
				case (SpecialSceneChangeCase.EndingSOC):
				case (SpecialSceneChangeCase.EndingANGELA_BOR):
				case (SpecialSceneChangeCase.EndingANGELA_SOC):
				case (SpecialSceneChangeCase.EndingSQ):
				case (SpecialSceneChangeCase.EndingAOD):
					// Only these six endings count as a clear, and only once per playthrough. The
					// flag is set and written at once, so a second ending before SetNewGameValues
					// adds nothing more.
					if (!CurrentPlaythroughClear) {

						CurrentPlaythroughClear = true;

						PlayerPrefsX.SetBool("currentplaythroughclear", true);

						GameClears++;

						// Zero marks that there is no previous clear. Example: a first clear at
						// PlayTime 3600 stores 3600; a later clear at 4000 leaves it, and one at
						// 3000 replaces it.
						if (FastestClear == 0)
						{

							FastestClear = PlayTime;

						}

						else if (PlayTime < FastestClear)
						{

							FastestClear = PlayTime;

						}

					}
					break;

            }

			// Each ending flag is written to both memory and PlayerPrefs. The two ANGELA cases set
			// their base ending and the ANGELA flag, while LABYRINTH and PACIFIST set flags
			// without counting a clear above.
			switch (sscCase) {

                case (SpecialSceneChangeCase.EndingBOR):

					PermanentVariablesDictionary[PermanentVariables.EndingBOR] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingBOR.ToString(), true);

					break;

                case (SpecialSceneChangeCase.EndingSOC):

					PermanentVariablesDictionary[PermanentVariables.EndingSOC] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingSOC.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingANGELA_BOR):

					PermanentVariablesDictionary[PermanentVariables.EndingBOR] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingBOR.ToString(), true);

					PermanentVariablesDictionary[PermanentVariables.EndingANGELA] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingANGELA.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingANGELA_SOC):

					PermanentVariablesDictionary[PermanentVariables.EndingSOC] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingSOC.ToString(), true);

					PermanentVariablesDictionary[PermanentVariables.EndingANGELA] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingANGELA.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingSQ):

					PermanentVariablesDictionary[PermanentVariables.EndingSQ] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingSQ.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingAOD):

					PermanentVariablesDictionary[PermanentVariables.EndingAOD] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingAOD.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingLABYRINTH):

					PermanentVariablesDictionary[PermanentVariables.EndingLABYRINTH] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingLABYRINTH.ToString(), true);

					break;

				case (SpecialSceneChangeCase.EndingPACIFIST):

					PermanentVariablesDictionary[PermanentVariables.EndingPACIFIST] = true;

					PlayerPrefsX.SetBool(PermanentVariables.EndingPACIFIST.ToString(), true);

					break;

				// Any other case changes no ending flag and only logs.
				default:

					Debug.Log("<color=red><b>No applicable ending to set to true.</b></color>");

					break;

			}

			// Runs on every ending case; the clear-time score is reported only once the
			// playthrough counts a clear.
			UpdateLeaderboards();

			// For ending screen to accurately reflect updated values, the skipSaveGameAnim should be true

			SaveGame(true);

		}

		/// <summary>
		/// Counts the unlocked endings out of the seven tracked and reports it, with the clear time
		/// once the playthrough counts a clear.
		/// The dictionary indexer throws if an ending key is missing, so
		/// PermanentVariablesDictionary must be fully populated before this runs.
		/// </summary>
		public static void UpdateLeaderboards() {

			// Update number of endings obtained

			int numEndingsObtained = 0;

			// From the 7 main endings except final (true)
			if (PermanentVariablesDictionary[PermanentVariables.EndingBOR])
				numEndingsObtained++;

			if (PermanentVariablesDictionary[PermanentVariables.EndingSOC])
				numEndingsObtained++;

			if (PermanentVariablesDictionary[PermanentVariables.EndingANGELA])
				numEndingsObtained++;

			if (PermanentVariablesDictionary[PermanentVariables.EndingSQ])
				numEndingsObtained++;

			if (PermanentVariablesDictionary[PermanentVariables.EndingAOD])
				numEndingsObtained++;

			if (PermanentVariablesDictionary[PermanentVariables.EndingPACIFIST])
				numEndingsObtained++;
			
			if (PermanentVariablesDictionary[PermanentVariables.EndingLABYRINTH])
				numEndingsObtained++;

			// Leaderboard for Clear Time
			if (CurrentPlaythroughClear)
				Social.ReportScore(PlayTime * 1000, "LEADERBOARD_CLEAR_TIME_ID", success =>
				{

					// The score sent is PlayTime times 1000, so 95 becomes 95000. The callback may
					// run after this method returns, and it reads the static PlayTime at that
					// moment for its log line.
					if (success)
					{

						Debug.Log("Successfully added clear time: " + PlayTime);

					}

					else
					{

						Debug.Log("<color=red>Could not add clear time.</color>");

					}

				});

			// Leaderboard for Endings Obtained
			Social.ReportScore(numEndingsObtained, "LEADERBOARD_ENDINGS_ID", success =>
			{

				// The lambda captures the local numEndingsObtained, so the logged count matches
				// the score that was sent.
				if (success)
				{

					Debug.Log("Successfully added number of endings: " + numEndingsObtained);

				}

				else
				{

					Debug.Log("<color=red>Could not add endings number obtained.</color>");

				}

			});
		}

		/// <summary>
		/// Reloads player choices, keeps the TimeController play times, adds one death when isDeath
		/// is true, and saves without the save animation.
		/// </summary>
		public static void RevertToLastSaveAndUpdate(bool isDeath) {

			RetrieveSpecificSavedData();

			PlayTime = TimeController.playtime;

			TotalPlayTime = TimeController.totalPlaytime;

			if (isDeath) {

				Deaths++;

            }

			SaveGame(true);

		}

		// Not all of saved data variables are returned, only those dependent on player action / choice
		public static void RetrieveSpecificSavedData() {

			// Permanent variables, permanent items, achievements and the scalar fields stay as
			// they are in memory, so the SaveGame after a revert keeps progress such as ending
			// flags set since the last save.
			foreach (DataVariables var in System.Enum.GetValues(typeof(DataVariables))) {

				DataVariablesDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

			}

			foreach (DataVariableIntegers var in System.Enum.GetValues(typeof(DataVariableIntegers))) {

				DataVariableIntegersDictionary[var] = PlayerPrefs.GetInt(var.ToString());

			}

			foreach (Items var in System.Enum.GetValues(typeof(Items))) {

				ItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

			}

			foreach (NewItems var in System.Enum.GetValues(typeof(NewItems))) {

				NewItemsDictionary[var] = PlayerPrefsX.GetBool(var.ToString());

			}

		}

	}

}
