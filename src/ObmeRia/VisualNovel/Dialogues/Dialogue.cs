using UnityEngine;
using System.Collections.Generic; //for list
using ObmeRia.VisualNovel.TextProgression;
using ObmeRia.BookOfRegrets.UIHelper;
using UnityEngine.UI; // for slider types
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData; //for adding items
using ObmeRia.VisualNovel;
using ObmeRia.VisualNovel.ScreenEffectTypes;
using ObmeRia.BookOfRegrets.BORAchievements;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// One line of dialogue plus the actions tied to it. text and speakerName are filled from the
    /// per-language fields each time GetLocalizedText runs.
    /// </summary>
    public class Dialogue : MonoBehaviour
    {
        //if true, exclude for invalid languages (just view any valid language)
        public bool viewAllLanguages = false; //part of next dialogue block

        //Current language
        [HideInInspector] public string text;
        //languages supported (11)
        public string textEN;
        public string textFR;
        public string textSP;
        public string textGR;
        public string textIT;
        public string textCZ;
        public string textRS;
        public string textJP;
        public string textCN;
        public string textCN_T;
        public string textKR;

        //Current Language Speaker
        public string speakerName;
        //11 Languages
        public string speakerEN;
        public string speakerFR;
        public string speakerSP;
        public string speakerGR;
        public string speakerIT;
        public string speakerCZ;
        public string speakerRS;
        public string speakerJP;
        public string speakerCN;
        public string speakerCN_T;
        public string speakerKR;

        public SpecialCase specialCase; //immediately go to special case --> no scene change
        public SpecialSceneChangeCase specialSceneChangeCase; // scene change before special case
        public AdditionalCase additionalCase; // allows 1 set of boolean conditional fail/passes
        public DimlyLitHallwayCase dimlyLitHallwayCase;
        public AchievementCase achievementCase;

        public AudioClip audible;
        public bool isBackgroundLoop = true;
        public bool isVoice = false;
        public bool isBackgroundSfx = false;

        public Dialogue nextDialogue; //next dialogue script in block

        public GameObject nextDialogueBlock; //if there is a special effect before load next dialogue block

        public ConditionList skipOnCondition; //if component attached, check bool then skip

        public BranchList branchList;

        public ChoiceList choiceList;

        public Items getItem; //if specified, add item to list on render

        public Scenes goToScene;

        public GameObject minigame;

        public DataVariables editableParam; //bool
        public bool newParamCond;
        public DataVariableIntegers editableParamInt; //int
        public IncrementTypes changeParamIntIncrementType;
        public int amount; //increment/decrement value for int

        public string character;
        public CharAnimParams characterAnim;

        public Items removeItem; //if specified, remove item from list on render

        public ScreenEffects screenEffectType;

        public SpecialDataVariables editableSpecialParam; //specialBool, attach approrpioate parameters accordingly
        public PermanentVariables editablePermanentParam;

        public AchievementTitles checkForAchievement;

        //on awake, get localized text
        void Awake()
        {
            // Runs on Awake, so a language change after this needs another GetLocalizedText call
            // before the line is shown.
            GetLocalizedText();
        }

        /// <summary>
        /// Gets the text based on current language for rendering.
        /// </summary>
        public void GetLocalizedText()
        {
            switch (GameSettings.language)
            {
                case Languages.English:
                    text = textEN;
                    speakerName = speakerEN;
                    break;
                case Languages.French:
                    text = textFR;
                    speakerName = speakerFR;
                    break;
                case Languages.Spanish:
                    text = textSP;
                    speakerName = speakerSP;
                    break;
                case Languages.German:
                    text = textGR;
                    speakerName = speakerGR;
                    break;
                case Languages.Italian:
                    text = textIT;
                    speakerName = speakerIT;
                    break;
                case Languages.Czech:
                    text = textCZ;
                    speakerName = speakerCZ;
                    break;
                case Languages.Russian:
                    text = textRS;
                    speakerName = speakerRS;
                    break;
                case Languages.Japanese:
                    text = textJP;
                    speakerName = speakerJP;
                    break;
                case Languages.Chinese:
                    text = textCN;
                    speakerName = speakerCN;
                    break;
                case Languages.ChineseTraditional:
                    text = textCN_T;
                    speakerName = speakerCN_T;
                    break;
                case Languages.Korean:
                    text = textKR;
                    speakerName = speakerKR;
                    break;
                // An unknown language falls back to English so text is never left unset.
                default:
                    text = textEN;
                    speakerName = speakerEN;
                    Debug.Log("<color=red><b>Improper language selected. Setting to English.</b></color>");
                    break;
            }
            EnsureFieldsAreFilled();
            ReplaceStarWithPlayerName();
        }

        //replaces * with player's name
        public void ReplaceStarWithPlayerName()
        {
            // Every * becomes the player's name. With the name "Ana", "Run, *!" becomes "Run,
            // Ana!". text has no null guard, so a null translation throws here.
            text = text.Replace("*", DataContainer.PlayerName);

            if (!string.IsNullOrEmpty(speakerName)) //replace speaker's name if they have one
                speakerName = speakerName.Replace("*", DataContainer.PlayerName);
        }

        //makes sure fields are filled if empty
        public void EnsureFieldsAreFilled()
        {
            // Missing translations fall back to English. speakerName is replaced only when
            // speakerEN has a value, so a line meant to have no speaker stays without one.
            if (string.IsNullOrEmpty(text))
            {
                Debug.Log("<color=red><b>Empty text at </b></color>" + this.gameObject.name);

                text = textEN;
            }

            if (string.IsNullOrEmpty(speakerName) && !string.IsNullOrEmpty(speakerEN))
            {
                Debug.Log("<color=red><b>Empty speaker at </b></color>" + this.gameObject.name);

                speakerName = speakerEN;
            }
        }
    }
}
