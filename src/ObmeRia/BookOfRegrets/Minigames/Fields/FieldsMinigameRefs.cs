/*
 * Holds the Fields battle screen's UI and audio references and runs their small setup jobs. SetUp
 * applies the stored SFX volume and the localized confirm label, AssignBattleAttackBSFX hooks
 * feedback sounds onto an attack button, and PlayBattleSFX plays one clip on the shared battle
 * source.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;

namespace ObmeRia.BookOfRegrets.Minigames.Fields
{    
    public class FieldsMinigameRefs : MonoBehaviour
    {
        public Text AttackInfoText;
        public Text AttackDisplayText;
        public ButtonSoundEffects BattleAttacksBSFX;
        public GameObject StatusPanels;
        public Animator FieldsMinigameAnimator;
        public GameObject AttacksPanel;
        public AudioSource BattleSoundsAudio;
        public List<AudioSource> SFX;
        public Text ConfirmAttackText;

        public void SetUp()
        {
            // Every source in the list gets the same stored SFX volume; an empty list changes
            // nothing.
            foreach (AudioSource audioSource in SFX)
            {
                audioSource.volume = DataContainer.SFXVolume;
            }

            ConfirmAttackText.text = Localization.Confirm;
        }

        public void AssignBattleAttackBSFX(Button attackButton)
        {
            // The button must already carry an EventTrigger, because entries are only added to it
            // and none is created. Calling this twice on one button adds a second set of entries,
            // so each sound then plays twice.
            EventTrigger eventTrigger = attackButton.GetComponent<EventTrigger>();

            // Hover and keyboard or controller selection both play the select sound, while click
            // and submit both play the press sound.
            EventTrigger.Entry pointerEnter = new EventTrigger.Entry();
            pointerEnter.eventID = EventTriggerType.PointerEnter;
            pointerEnter.callback.AddListener((eventData) => { BattleAttacksBSFX.SelectObject(); });

            EventTrigger.Entry pointerDown = new EventTrigger.Entry();
            pointerDown.eventID = EventTriggerType.PointerClick;
            pointerDown.callback.AddListener((eventData) => { BattleAttacksBSFX.PressObject(); });

            EventTrigger.Entry pointerSelect = new EventTrigger.Entry();
            pointerSelect.eventID = EventTriggerType.Select;
            pointerSelect.callback.AddListener((eventData) => { BattleAttacksBSFX.SelectObject(); });
            
            EventTrigger.Entry pointerSubmit = new EventTrigger.Entry();
            pointerSubmit.eventID = EventTriggerType.Submit;
            pointerSubmit.callback.AddListener((eventData) => { BattleAttacksBSFX.PressObject(); });

            eventTrigger.triggers.Add(pointerEnter);
            eventTrigger.triggers.Add(pointerDown);
            eventTrigger.triggers.Add(pointerSelect);
            eventTrigger.triggers.Add(pointerSubmit);
        }

        public void PlayBattleSFX(AudioClip soundClip)
        {
            // Swapping the clip on the one shared source and calling Play cuts off any battle
            // sound still playing there.
            BattleSoundsAudio.clip = soundClip;
            BattleSoundsAudio.Play();
        }
    }
}
