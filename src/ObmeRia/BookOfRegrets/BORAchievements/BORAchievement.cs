/*
 * Holds one achievement's display data and platform IDs as a Unity component, with its name and
 * description stored once per supported language. GetLocalizedAchievementName and
 * GetLocalizedAchievementDescription pick the field that matches GameSettings.language at call
 * time. When the language has no case, they fall back to the English field and log a warning.
 * AchievementUnlock loads this component from Resources and reads its sprite, localized name and
 * andID.
 */
namespace ObmeRia.BookOfRegrets.BORAchievements
{
    /// <summary>
    /// Public fields are serialized by Unity, so the per-language strings are filled in on the
    /// asset, not in code.
    /// </summary>
    public class BORAchievement : UnityEngine.MonoBehaviour
    {

        public bool ViewAllLanguages;

        public AchievementTitles AchievementTitle;

        [UnityEngine.HideInInspector]
        public string AchievementName;
        /// <summary>
        /// The language suffixes follow the switch below: SP maps to Spanish, GR to German, RS to
        /// Russian, CN to Languages.Chinese and CN_T to Languages.ChineseTraditional.
        /// </summary>
        public string AchievementNameEN;
        public string AchievementNameFR;
        public string AchievementNameSP;
        public string AchievementNameGR;
        public string AchievementNameIT;
        public string AchievementNameCZ;
        public string AchievementNameRS;
        public string AchievementNameJP;
        public string AchievementNameCN;
        public string AchievementNameCN_T;
        public string AchievementNameKR;

        [UnityEngine.HideInInspector]
        public string AchievementDescription;
        /// <summary>
        /// Each description field pairs with the name field of the same suffix, and both getters
        /// use the same language mapping.
        /// </summary>
        public string AchievementDescriptionEN;
        public string AchievementDescriptionFR;
        public string AchievementDescriptionSP;
        public string AchievementDescriptionGR;
        public string AchievementDescriptionIT;
        public string AchievementDescriptionCZ;
        public string AchievementDescriptionRS;
        public string AchievementDescriptionJP;
        public string AchievementDescriptionCN;
        public string AchievementDescriptionCN_T;
        public string AchievementDescriptionKR;

        /// <summary>
        /// Shown in the unlock notification that AchievementUnlock raises.
        /// </summary>
        public UnityEngine.Sprite AchievementSprite;

        public bool Secret;

        public int Order;

        /// <summary>
        /// andID is the ID that AchievementUnlock passes to Social.ReportProgress after activating
        /// Play Games.
        /// </summary>
        public string andID;
        public string aplID;
        public string xbxID;
        public string psID;
        public string stmID;

        /// <summary>
        /// Returns the name field for the current language exactly as stored, with no fallback if
        /// that field is blank. English is used only when the language value itself matches no
        /// case. For example, Languages.Korean returns AchievementNameKR.
        /// </summary>
        public string GetLocalizedAchievementName()
        {
            string achievementName;

            switch (GameSettings.language)
            {
                case Languages.English:
                    achievementName = this.AchievementNameEN;
                    break;
                case Languages.French:
                    achievementName = this.AchievementNameFR;
                    break;
                case Languages.Spanish:
                    achievementName = this.AchievementNameSP;
                    break;
                case Languages.German:
                    achievementName = this.AchievementNameGR;
                    break;
                case Languages.Italian:
                    achievementName = this.AchievementNameIT;
                    break;
                case Languages.Czech:
                    achievementName = this.AchievementNameCZ;
                    break;
                case Languages.Russian:
                    achievementName = this.AchievementNameRS;
                    break;
                case Languages.Japanese:
                    achievementName = this.AchievementNameJP;
                    break;
                case Languages.Chinese:
                    achievementName = this.AchievementNameCN;
                    break;
                case Languages.ChineseTraditional:
                    achievementName = this.AchievementNameCN_T;
                    break;
                case Languages.Korean:
                    achievementName = this.AchievementNameKR;
                    break;
                // Fallback for a language value with no case, such as a newly added Languages
                // member: the English text is returned and the log line is written on every call.
                default:
                    achievementName = this.AchievementNameEN;
                    UnityEngine.Debug.Log("<color=red><b>Improper language selected. Setting achievement name to English.</b></color>");
                    break;

            }

            return achievementName;
        }

        /// <summary>
        /// Mirrors GetLocalizedAchievementName using the description fields, so a language added to
        /// one method must be added to the other as well.
        /// </summary>
        public string GetLocalizedAchievementDescription()
        {
            string achievementDescription;

            switch (GameSettings.language)
            {
                case Languages.English:
                    achievementDescription = this.AchievementDescriptionEN;
                    break;
                case Languages.French:
                    achievementDescription = this.AchievementDescriptionFR;
                    break;
                case Languages.Spanish:
                    achievementDescription = this.AchievementDescriptionSP;
                    break;
                case Languages.German:
                    achievementDescription = this.AchievementDescriptionGR;
                    break;
                case Languages.Italian:
                    achievementDescription = this.AchievementDescriptionIT;
                    break;
                case Languages.Czech:
                    achievementDescription = this.AchievementDescriptionCZ;
                    break;
                case Languages.Russian:
                    achievementDescription = this.AchievementDescriptionRS;
                    break;
                case Languages.Japanese:
                    achievementDescription = this.AchievementDescriptionJP;
                    break;
                case Languages.Chinese:
                    achievementDescription = this.AchievementDescriptionCN;
                    break;
                case Languages.ChineseTraditional:
                    achievementDescription = this.AchievementDescriptionCN_T;
                    break;
                case Languages.Korean:
                    achievementDescription = this.AchievementDescriptionKR;
                    break;
                // Same English fallback and per-call log as in the name getter.
                default:
                    achievementDescription = this.AchievementDescriptionEN;
                    UnityEngine.Debug.Log("<color=red><b>Improper language selected. Setting achievement description to English.</b></color>");
                    break;

            }
            return achievementDescription;
        }
    }
}
