using System;
using UnityEngine;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.VisualNovel.ScreenEffectTypes;
using ObmeRia.BookOfRegrets.BORAchievements;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// The serializable class that contains all information that a choice is to contain.
    /// </summary>
    [Serializable]
    public class Choice
    {
        /// <summary>
        /// TextArea only changes how the inspector edits this string. It is notes for editors, not
        /// text shown to the player.
        /// </summary>
        [TextArea]
        public string comments                      = string.Empty; //We can have comments appearing in the inspector to describe information within each choice with custom notes.
        /*
         *  Localized Choice Text
         */
        public string choiceTextEN                  = string.Empty; //The choice text in English.
        /// <summary>
        /// Each language string starts empty, so an untranslated choice holds an empty string, not
        /// null.
        /// </summary>
        public string choiceTextFR                  = string.Empty; //The choice text in French.
        public string choiceTextSP                  = string.Empty; //The choice text in Spanish.
        public string choiceTextGR                  = string.Empty; //The choice text in German.
        public string choiceTextIT                  = string.Empty; //The choice text in Italian.
        public string choiceTextCZ                  = string.Empty; //The choice text in Czech.
        public string choiceTextRS                  = string.Empty; //The choice text in Russian.
        public string choiceTextJP                  = string.Empty; //The choice text in Japanese.
        public string choiceTextCN                  = string.Empty; //The choice text in Simplified Chinese.
        public string choiceTextCN_T                = string.Empty; //The choice text in Traditional Chinese.
        public string choiceTextKR                  = string.Empty; //The choice text in Korean.

        /// <summary>
        /// Defaults to 2 for every new choice.
        /// </summary>
        public int priority                         = 2;            //The priority of the choice text to be shown (if multiple choices available to show).
        /// <summary>
        /// Null means the choice is always visible, because ChoiceVisible returns true without
        /// checking anything.
        /// </summary>
        public ConditionList conditionList;                         //The condition list to check for in the choice. If null, we can just send to a different dialogue block. This can allow the choice to be revealed or removed based
                                                                    //on if the conditions succeed.
        public GameObject goToDialogueBlock;                        //Goes to a new dialogue block prefab if the join has clearance.
        /// <summary>
        /// The fields below are grouped under headers naming the additionalCase values they serve.
        /// </summary>
        public AdditionalCase additionalCase;                       //Performs an additional case down below.

        /// <summary>
        /// Variables used for change data variables (additional case = changeParam or changeParamInt)
        /// </summary>
        public DataVariables editableParam;                         //Changes data variables to the specified boolean.
        /// <summary>
        /// The value written into editableParam for the boolean case.
        /// </summary>
        public bool newParamCond;                                   //Changes boolean data variables to the newparamcond.
        public DataVariableIntegers editableParamInt;      //Changes data variable integers to the specified number (this can be incremental or changed to a specific assigned number).
        public IncrementTypes changeParamIntIncrementType;          //Used for which int increment type we are performing (decrement commonly used for red arrows being used...increment for items bonus, etc.).
        /// <summary>
        /// Used together with changeParamIntIncrementType, which decides whether this is added,
        /// subtracted or assigned.
        /// </summary>
        public int amount;                                          //How much the value should change for the paramInt (only needed for ints).

        /// <summary>
        /// More additional cases (changeCharacterAnim, giveNewItem, removeItem, hideOverrideEffect)
        /// </summary>
        public string character;                                    //Animates the specified character.
        public CharAnimParams characterAnim;                        //Gives the animation of the character.
        public Items removeItem;                                    //Removes an item (duh).
        public ScreenEffects screenEffectType;                      //Used to hide an override effect (not used now in this version of the engine).

        /// <summary>
        /// Yet even more additional cases (changeSpecialParam, changePermanentParam, dimlyLitHallway)
        /// </summary>
        public SpecialDataVariables editableSpecialParam;        //Changes specific data variables (do not change - special case event).
        public PermanentVariables editablePermanentParam;           //Change permanent data variables (do not change these - they are changed in the novel and should not be changed in the engine).
        public DimlyLitHallwayCase dimlyLitHallwayCase;             //Used for the Dimly Lit Hallway case handling.

        /// <summary>
        /// And even more additional cases... (achievementUnlock)
        /// </summary>
        public AchievementCase achievementCase;                     //Used for achievement case handling.
        /// <summary>
        /// The achievement whose unlocked state is checked for the achievement case.
        /// </summary>
        public AchievementTitles checkForAchievement;               //We want to check if the achievement is unlocked or not.

        /// <summary>
        /// Constructor for the Choice class
        /// </summary>
        public Choice()
        {
        }

        /// <summary>
        /// Returns true while the conditions succeed. Uses the condition list to determine if a condition is false in which case we return false...if every condition succeeds then
        /// we return true.
        /// </summary>
        /// <returns></returns>
        public bool ChoiceVisible()
        {
            // Same rule as Branch.BranchSucceeds. With no condition list the choice is always
            // shown; otherwise it is shown only if every condition passes.
            if (conditionList != null)
            {
                //Perform a conditions check for the choice(s) to determine visible or not visible
                if (conditionList.ConditionsPass())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
