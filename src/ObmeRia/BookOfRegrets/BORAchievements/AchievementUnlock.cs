/*
 * Decides whether an achievement should be granted and, if so, announces it in game and reports it
 * to Google Play Games. CheckForUnlock loads the title's BORAchievement asset from Resources to
 * get its sprite, localized name and andID. It then checks the title's flag in
 * DataContainer.AchievementsDictionary and, for some titles, extra game-state conditions. When all
 * of them hold, it raises EventManager.RaiseAchievementUnlocked and passes control to Unlock.
 * Unlock sets the flag to true, activates the Play Games platform, signs the user in if needed and
 * reports 100 percent progress. The flag in AchievementsDictionary is the shared state that stops
 * this class from granting a title twice.
 */
namespace ObmeRia.BookOfRegrets.BORAchievements
{
    /// <summary>
    /// Holds no state of its own; the unlock flags it checks and sets live in
    /// DataContainer.AchievementsDictionary.
    /// </summary>
    public static class AchievementUnlock
    {
        /// <summary>
        /// Can be called any number of times for the same title: a call changes nothing if the flag
        /// is already true or a condition fails, so a caller can check again later, for example
        /// after another journal set or area is recorded. Every lookup uses the dictionary indexer,
        /// so each key a case reaches must already be present in its dictionary, or the lookup
        /// throws KeyNotFoundException.
        /// </summary>
        public static void CheckForUnlock(AchievementTitles achievementTitle)
        {
            // The enum member's name is the asset path under a Resources folder; for example,
            // AchievementTitles.AchMurder loads "Achievements/AchMurder". An asset with exactly
            // that name and a BORAchievement component must exist for every title passed in.
            // Otherwise Resources.Load returns null and the property reads below throw before any
            // check runs.
            BORAchievement achievement = UnityEngine.Resources.Load<BORAchievement>("Achievements/" + achievementTitle.ToString());

            // The sprite, name and ID are gathered on every call, before the switch, including
            // calls for titles that are already unlocked or that end in the default branch.
            UnityEngine.Sprite unlockSprite = achievement.AchievementSprite;
            // The name is localized at call time from GameSettings.language, so the notification
            // uses whatever language is active when the unlock happens.
            string achNameText = achievement.GetLocalizedAchievementName();
            // andID is the ID string that Unlock sends to Social.ReportProgress; the other ID
            // fields of BORAchievement are not read here.
            string achID = achievement.andID;

            // Each case tests the title's own entry in AchievementsDictionary first; because &&
            // short-circuits, the extra conditions are never evaluated once a title is unlocked.
            switch (achievementTitle)
            {
                // Plain case: the title is granted on the first call whatever the game state, so
                // the caller alone decides when the triggering event has happened. Most cases
                // below have this same shape.
                case AchievementTitles.AchDireEscape:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchDireEscape])
                    {
                        // The event is raised before Unlock sets the flag, so a listener that
                        // reads AchievementsDictionary during the event still sees false for this
                        // title. Every case keeps this same order.
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchMurder:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchMurder])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchChurchgoer:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchChurchgoer])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchStairmaster:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchStairmaster])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchMasterOfUnlocking:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchMasterOfUnlocking])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchCodebreaker:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchCodebreaker])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchFreedomFighter:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchFreedomFighter])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchAKingsTale:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchAKingsTale])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                // Needs both DangelaBOR and DangelaSOC set in PermanentVariablesDictionary. If
                // only one is set, the call does nothing, and a later call made after the other is
                // set grants the title.
                case AchievementTitles.AchMysteriousSavior:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchMysteriousSavior] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.DangelaBOR] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.DangelaSOC])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchArtAficionado:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchArtAficionado])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchCloseCall:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchCloseCall])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchL337Skillz:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchL337Skillz])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchLetThereBeLight:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchLetThereBeLight])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchCranky:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchCranky])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchRecordKeeper:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchRecordKeeper])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                // Requires all six journal-set flags, A to F, in one AND. The order in which they
                // were set does not matter, only that all are true at the time of the call.
                case AchievementTitles.AchATrueMonster:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchATrueMonster] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetA] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetB] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetC] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetD] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetE] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermJournalSetF])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                // Requires all twelve _visited flags, from PermDD_visited to PermHR_visited;
                // PermFD_visited and PermFD2_visited count separately. A single false flag blocks
                // the whole achievement.
                case AchievementTitles.AchWorldTraveler:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchWorldTraveler] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermDD_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermTC_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermWF_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermDL_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermCH_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermAT_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermLB_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermCR_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermFR_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermFD_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermFD2_visited] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.PermanentVariablesDictionary[ObmeRia.BookOfRegrets.Data.PermanentVariables.PermHR_visited])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                // Uses the opposite polarity from the cases above: all seven Alive flags in
                // DataVariablesDictionary, from butcherAlive to AODAlive, must be false. A single
                // true flag leaves the achievement locked.
                case AchievementTitles.AchEfficient:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchEfficient] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.butcherAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.cloakAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.spiderQueenAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.girlAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.demonAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.monsterAlive] &&
                        !ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.AODAlive])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchSpeedrunner:
                    // Strict less-than: a TimeController.playtime exactly equal to
                    // ConstantData.SPEED_RUN_RECORD_TIME does not qualify. Playtime is read at the
                    // moment of the call, so when the caller checks decides which time is
                    // compared.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchSpeedrunner] &&
                        TimeController.playtime < ConstantData.SPEED_RUN_RECORD_TIME)
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchCompulsive:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchCompulsive])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchThatWasntRight:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchThatWasntRight])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchQuestionMarks:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchQuestionMarks])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchBurnBabyBurn:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchBurnBabyBurn])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchExplosiveEffects:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchExplosiveEffects])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchIHateSpiders:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchIHateSpiders])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchBRT:
                    // Inclusive bound: the title is granted when areaChanges equals
                    // ConstantData.FEWEST_NUMBER_OF_AREA_CHANGES_POSSIBLE, and not for any count
                    // above it.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchBRT] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.DataVariableIntegersDictionary[ObmeRia.BookOfRegrets.Data.DataVariableIntegers.areaChanges] <= ConstantData.FEWEST_NUMBER_OF_AREA_CHANGES_POSSIBLE)
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchHealthNut:
                    // Exact equality with ConstantData.STARTING_HEALTH: any other health value
                    // fails, including one point below it.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchHealthNut] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.DataVariableIntegersDictionary[ObmeRia.BookOfRegrets.Data.DataVariableIntegers.health] == ConstantData.STARTING_HEALTH)
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchIEatButchersForBreakfast:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchIEatButchersForBreakfast])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchShiningBright:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchShiningBright])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchStrongWilled:

                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchStrongWilled])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchPeacemaker:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchPeacemaker])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchPurificationComplete:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchPurificationComplete])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchWhatAQTE:
                    // Granted only if hitByMonsterAmount is exactly 0 at the time of the call; a
                    // count of 1 or more fails.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchWhatAQTE] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.DataVariableIntegersDictionary[ObmeRia.BookOfRegrets.Data.DataVariableIntegers.hitByMonsterAmount] == 0)
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchAintNobodyGotTimeFoDat:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchAintNobodyGotTimeFoDat])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchHeroic:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchHeroic])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchTheBookOfRegrets:
                    // Unlike the plain cases, this one also needs haveBOR set in
                    // DataVariablesDictionary, so a call made before that flag is set does
                    // nothing.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchTheBookOfRegrets] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.haveBOR])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchTheStaffOfConfidence:
                    // Same pattern as the case above, keyed on haveSOC.
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchTheStaffOfConfidence] &&
                        ObmeRia.BookOfRegrets.Data.DataContainer.DataVariablesDictionary[ObmeRia.BookOfRegrets.Data.DataVariables.haveSOC])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchLabyrinthOfEternity:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchLabyrinthOfEternity])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchTruePacifist:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchTruePacifist])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                case AchievementTitles.AchUnbeliever:
                    if (!ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[AchievementTitles.AchUnbeliever])
                    {
                        EventManager.RaiseAchievementUnlocked(unlockSprite, achNameText);
                        Unlock(achID, achievementTitle);
                    }
                    break;

                // Reached for any AchievementTitles value that has no case here, so a title added
                // to the enum needs its own case before it can ever unlock. The asset load above
                // still runs before this log is written.
                default:
                    UnityEngine.Debug.Log("<color=red><b>Trying to unlock invalid achievement.</b></color>");
                    break;
            }
        }

        /// <summary>
        /// Marks the title unlocked locally, then reports it through UnityEngine.Social. The local
        /// flag is written first and without condition, so later CheckForUnlock calls skip this
        /// title even if sign-in or the report does not succeed.
        /// </summary>
        private static void Unlock(string achievementID, AchievementTitles achievementTitle)
        {
            ObmeRia.BookOfRegrets.Data.DataContainer.AchievementsDictionary[achievementTitle] = true;
            // Activate makes Play Games the platform behind UnityEngine.Social, so the Social
            // calls below go to Google Play Games. It runs on every unlock, before the
            // authentication check.
            GooglePlayGames.PlayGamesPlatform.Activate();

            // The report is wrapped in a delegate so the same code can run from both branches
            // below: at once when the user is signed in, or later from the Authenticate callback.
            // It captures achievementID and achievementTitle for whenever it runs.
            System.Action report = delegate
            {
                // A progress of 100.0 marks the achievement fully complete in Unity's Social API;
                // the result arrives later, in this callback.
                UnityEngine.Social.ReportProgress(achievementID, 100.0, delegate (bool success)
                {
                    UnityEngine.Debug.Log("Unlocking achievement: " + achievementTitle.ToString() + " w/ ID: " + achievementID);
                });
            };
            // Sign-in is tried only when the local user is not yet authenticated; an authenticated
            // user gets the report at once.
            if (!UnityEngine.Social.localUser.authenticated)
            {
                // Authenticate completes asynchronously, so the report waits for its callback.
                UnityEngine.Social.localUser.Authenticate(delegate (bool success)
                {
                    // report runs only inside this callback, after a successful sign-in.
                    if (success)
                    {
                        UnityEngine.Debug.Log("<color=cyan>Logging in user before achievement!</color>");
                        report();
                    }
                    // A failed sign-in only writes a log: the flag in AchievementsDictionary stays
                    // true and nothing is reported during this call.
                    if (!success)
                    {
                        UnityEngine.Debug.Log("<color=red>Used failed to log in.</color>");
                    }
                });
            }
            else
            {
                // Already authenticated: report is called directly, with no sign-in round trip.
                report();
            }
        }
    }
}
