using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.PrefabObjects;
using ObmeRia.VisualNovel.TextProgression;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// The choices a dialogue line offers once it is typed, shown as buttons under ChoiceLayoutGroup,
    /// with an optional countdown whose time-out takes the fallback choice.
    /// </summary>
    public class ChoiceList : MonoBehaviour
    {
        /*
         *  COMPONENTS
         */
        public List<Choice> choices;                                        //The choices to show while they are visible, by priority.
        public GameObject singleChoiceObjectPrefab;                         //The button prefab of one choice (SingleChoiceObject).
        public float countdown;                                             //Seconds the player has to choose; 0 leaves the choice untimed.
        public Choice fallbackChoice;                                       //Taken when the countdown runs out.

        GameObject choiceLayoutGroup;
        GameObject dialogueContainer;
        ChoiceTimer choiceTimer;

        void Awake()
        {
            // GameObject.Find skips inactive objects, so all three must be active when Awake runs.
            choiceLayoutGroup = GameObject.Find("ChoiceLayoutGroup");
            dialogueContainer = GameObject.Find("DialogueContainer");
            choiceTimer = GameObject.Find("ChoiceTimer").GetComponent<ChoiceTimer>();
        }

        void OnDisable()
        {
            EventManager.onChoiceCountdownTimedOut -= TakeFallbackChoice;
            EventManager.onSendLastSelectedChoice -= SelectChoice;
        }

        /// <summary>
        /// Shows the visible choices in the current language, ordered by priority, and starts the
        /// countdown if there is one.
        /// </summary>
        public void DisplayChoices()
        {
            GameState.selectingChoice = true;
            // Hidden choices get no button. Lower priority comes first, so priorities 2, 0, 1 are
            // shown as 0, 1, 2.
            foreach (Choice choice in choices.Where(c => c.ChoiceVisible()).OrderBy(c => c.priority))
            {
                SingleChoiceObject choiceObject = Instantiate(singleChoiceObjectPrefab).GetComponent<SingleChoiceObject>();
                choiceObject.CorrespondingChoice = choice;
                choiceObject.SingleChoiceText.text = GetLocalizedText(choice);
                choiceObject.transform.SetParent(choiceLayoutGroup.transform, false);
                // choiceObject is declared inside the loop, so each listener performs its own
                // button's choice.
                choiceObject.GetComponent<Button>().onClick.AddListener(() => { PerformChoice(choiceObject.CorrespondingChoice); });
            }

            // Each call subscribes once more, and only OnDisable (also called from PerformChoice)
            // removes the handlers.
            EventManager.onChoiceCountdownTimedOut += TakeFallbackChoice;
            EventManager.onSendLastSelectedChoice += SelectChoice;
            if (countdown > 0)
            {
                choiceTimer.StartChoiceTimerCountdown(countdown);
            }

            //Controller and keyboard need a selected choice to move from
            if (GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
            {
                // This needs at least one visible choice, because with none GetChild(0) throws.
                SelectChoice(choiceLayoutGroup.transform.GetChild(0).gameObject);
            }
        }

        /// <summary>
        /// The choice's text in the current language (the fields follow the order of Languages),
        /// English when it has none.
        /// </summary>
        string GetLocalizedText(Choice choice)
        {
            string[] texts = { choice.choiceTextEN, choice.choiceTextFR, choice.choiceTextSP, choice.choiceTextGR, choice.choiceTextIT, choice.choiceTextCZ,
                choice.choiceTextRS, choice.choiceTextJP, choice.choiceTextCN, choice.choiceTextCN_T, choice.choiceTextKR };
            // The array is indexed by the Languages value, so a new language needs its text at the
            // same position here.
            string text = texts[(int)GameSettings.language];
            // A null or empty text falls back to English, so with no JP text choiceTextEN is
            // shown.
            return string.IsNullOrEmpty(text) ? choice.choiceTextEN : text;
        }

        void TakeFallbackChoice()
        {
            PerformChoice(fallbackChoice);
        }

        void SelectChoice(GameObject choiceObject)
        {
            EventSystem.current.SetSelectedGameObject(choiceObject);
        }

        /// <summary>
        /// Performs the choice's cases, places its dialogue block, clears the choices and lets the
        /// text go on.
        /// </summary>
        void PerformChoice(Choice choice)
        {
            // The timer is stopped first, so the countdown cannot run out and take the fallback
            // while this choice is performed.
            choiceTimer.TurnOffTimerCountdown();
            PerformAdditionalCase(choice);
            TextProgressor.PerformAchievementCase(choice.achievementCase, choice.checkForAchievement);

            GameObject newDialogueBlock = Instantiate(choice.goToDialogueBlock);
            // Passing false keeps the block's local layout instead of its world position.
            newDialogueBlock.transform.SetParent(dialogueContainer.transform, false);

            foreach (Transform choiceObject in choiceLayoutGroup.transform)
            {
                // Destroy takes effect at the end of the frame, so the buttons are still children
                // until then.
                Destroy(choiceObject.gameObject);
            }
            // Both handlers are dropped now, so a later time-out or selection event does not reach
            // this list again.
            OnDisable();
            GameState.selectingChoice = false;
            // This is set before RaiseChoiceClicked, so its listeners already see the choice
            // finished.
            GameState.state = GameState.States.Normal;
            EventManager.RaiseChoiceClicked();

            // After the next line has begun, as TextProgressor.Continue waits while the hallway moves.
            TextProgressor.PerformDimlyLitHallwayCase(choice.dimlyLitHallwayCase);
        }

        void PerformAdditionalCase(Choice choice)
        {
            // A case not listed here changes nothing at this point.
            switch (choice.additionalCase)
            {
                // BossDefeat falls through and sets the boolean parameter just as ChangeParam
                // does.
                case AdditionalCase.BossDefeat:
                case AdditionalCase.ChangeParam:
                    DataContainer.UpdateDataVariable(choice.editableParam, choice.newParamCond);
                    break;
                case AdditionalCase.ChangeParamInt:
                    DataContainer.UpdateDataVariable(choice.editableParamInt, choice.amount, choice.changeParamIntIncrementType);
                    break;
                case AdditionalCase.CharacterAnim:
                    EventManager.RaiseAnimateCharacter(choice.character, choice.characterAnim);
                    break;
                case AdditionalCase.ItemRemove:
                    EventManager.RaiseChoiceWithItemRemoveClicked(choice.removeItem);
                    break;
                case AdditionalCase.ScreenEffect:
                    EventManager.RaiseScreenEffect(choice.screenEffectType);
                    break;
                case AdditionalCase.ChangeSpecialParam:
                    DataContainer.UpdateSpecialDataVariable(choice.editableSpecialParam, choice.newParamCond);
                    break;
                case AdditionalCase.ChangePermanentParam:
                    DataContainer.UpdatePermanentVariable(choice.editablePermanentParam, choice.newParamCond);
                    break;
                case AdditionalCase.EndBackgroundSFX:
                    EventManager.RaiseEndBackgroundSfx();
                    break;
            }
        }
    }
}
