/*
 * A Unity component that holds the data for one minigame attack: its sprite, sounds, kind, damage,
 * heal and status numbers, cooldown counter, and every translation of its texts. When the
 * component wakes, GetLocalizedText copies the strings for the language in GameSettings.language
 * into the hidden unsuffixed fields, and SetDefaultVariableValues zeroes the cooldown counter.
 * From then on, TurnStart counts that counter down by one per call and never lets it go below
 * zero. Nothing in this class reads Damage, HealAmt or the status values, so callers decide what
 * those numbers mean.
 */
using UnityEngine;

namespace ObmeRia.BookOfRegrets.Minigames.Fields {
    public class Attack : MonoBehaviour {

        public Sprite AttackSprite;
        public bool ViewAllLanguages;

        /// <summary>
        /// Filled at runtime by GetLocalizedText from one of the suffixed fields below.
        /// HideInInspector only hides it in the Inspector. As a public field it is still
        /// serialized, so any value typed into it is overwritten on Awake.
        /// </summary>
        [HideInInspector]
        public string AttackDescription;
        public string AttackDescriptionEN; 
        public string AttackDescriptionFR;
        public string AttackDescriptionSP;
        public string AttackDescriptionGR;
        public string AttackDescriptionIT;
        public string AttackDescriptionCZ;
        public string AttackDescriptionRS;
        public string AttackDescriptionJP;
        public string AttackDescriptionCN; //Simplified Chinese
        public string AttackDescriptionCN_T; //Traditional Chinese
        public string AttackDescriptionKR;

        /// <summary>
        /// Same pattern as AttackDescription. GetLocalizedText sets this from the matching suffixed
        /// AttackDialogue field.
        /// </summary>
        [HideInInspector]
        public string AttackDialogue;
        [HideInInspector]
        public string AttackDialogueDisplay;
        public string AttackDialogueEN;
        public string AttackDialogueFR;
        public string AttackDialogueSP;
        public string AttackDialogueGR;
        public string AttackDialogueIT;
        public string AttackDialogueCZ;
        public string AttackDialogueRS;
        public string AttackDialogueJP;
        public string AttackDialogueCN; //Simplified Chinese
        public string AttackDialogueCN_T; //Traditional Chinese
        public string AttackDialogueKR;

        /// <summary>
        /// Filled from the StatusEffectDialogue field for the active language, like the other
        /// hidden text fields.
        /// </summary>
        [HideInInspector]
        public string StatusEffectDialogue;
        [HideInInspector]
        public string StatusEffectDialogueDisplay;
        public string StatusEffectDialogueEN;
        public string StatusEffectDialogueFR;
        public string StatusEffectDialogueSP;
        public string StatusEffectDialogueGR;
        public string StatusEffectDialogueIT;
        public string StatusEffectDialogueCZ;
        public string StatusEffectDialogueRS;
        public string StatusEffectDialogueJP;
        public string StatusEffectDialogueCN; //Simplified Chinese
        public string StatusEffectDialogueCN_T; //Traditional Chinese
        public string StatusEffectDialogueKR;

        /// <summary>
        /// Filled from the ChargingDialogue field for the active language. That text has its own
        /// slot, apart from the normal attack dialogue.
        /// </summary>
        [HideInInspector]
        public string ChargingDialogue;
        [HideInInspector]
        public string ChargingDialogueDisplay;
        public string ChargingDialogueEN;
        public string ChargingDialogueFR;
        public string ChargingDialogueSP;
        public string ChargingDialogueGR;
        public string ChargingDialogueIT;
        public string ChargingDialogueCZ;
        public string ChargingDialogueRS;
        public string ChargingDialogueJP;
        public string ChargingDialogueCN; //Simplified Chinese
        public string ChargingDialogueCN_T; //Traditional Chinese
        public string ChargingDialogueKR;
        
        public AudioClip AttackSFX;

        public AttackTypes AttackType;
        public int Damage;
        public int HealAmt;
        public StatusEffects StatusEffect;
        public int StatusEffectDuration;
        public int SEDamage;

        public AudioClip StatusSFX;

        public enum AttackTypes {  //The intention behind the attack.
            Attack,
            Defend,
            Heal,
            AttackAndHeal,
            CureStatus,
            RemoveOpponentStatus
        }

        public enum StatusEffects { //Used for attacks that apply a status effect (or cure one)
            None,
            Burn,
            Paralysis,
            Recovery,
            Immune
        }

        /// <summary>
        /// Marks this attack as plain, cooldown-limited or charging. This class only stores the
        /// value; the cooldown fields below are the only related state it updates.
        /// </summary>
        public AttackCases AttackCase;

        public enum AttackCases {
            None,
            Cooldown,
            Charging
        }

        /// <summary>
        /// CooldownTurns is the configured length. RemainingCooldownTurns is the live counter:
        /// SetDefaultVariableValues sets it to zero and TurnStart lowers it. This class never
        /// raises it, so a caller must set it to start a cooldown.
        /// </summary>
        public int CooldownTurns;
        public int RemainingCooldownTurns;

        /// <summary>
        /// Unity runs Awake once per instance, so the texts reflect the language chosen at that
        /// moment. If the language changes later, GetLocalizedText must be called again. The two
        /// calls do not depend on each other, so their order does not matter.
        /// </summary>
        private void Awake() {
            GetLocalizedText();
            SetDefaultVariableValues();
        }

        /// <summary>
        /// Public so callers can clear the cooldown again after Awake. CooldownTurns and all other
        /// fields stay as they are.
        /// </summary>
        public void SetDefaultVariableValues() {
            RemainingCooldownTurns = 0;
        }


        /// <summary>
        /// Example: with RemainingCooldownTurns at 2, three calls give 1, then 0, then 0. The clamp
        /// keeps the counter at zero on attacks that are not cooling down, so a "zero means ready"
        /// check keeps working however many turns pass.
        /// </summary>
        public void TurnStart() {
            RemainingCooldownTurns -= 1;
            if (RemainingCooldownTurns < 0) {
                RemainingCooldownTurns = 0;
            }
        }

        /// <summary>
        /// Each case copies the four strings whose suffix belongs to that language: Spanish reads
        /// SP, German reads GR, Russian reads RS, and Traditional Chinese reads CN_T. Only the
        /// default case falls back to English. So a listed language whose field was left blank
        /// shows blank text rather than English.
        /// </summary>
        public void GetLocalizedText() {
            //Fills the variable that will be displayed with the corresponding language, based on Game Settings.
            switch (GameSettings.language) {
                case Languages.English:
                    AttackDescription = AttackDescriptionEN;
                    AttackDialogue = AttackDialogueEN;
                    StatusEffectDialogue = StatusEffectDialogueEN;
                    ChargingDialogue = ChargingDialogueEN;
                    break;
                case Languages.French:
                    AttackDescription = AttackDescriptionFR;
                    AttackDialogue = AttackDialogueFR;
                    StatusEffectDialogue = StatusEffectDialogueFR;
                    ChargingDialogue = ChargingDialogueFR;
                    break;
                case Languages.Spanish:
                    AttackDescription = AttackDescriptionSP;
                    AttackDialogue = AttackDialogueSP;
                    StatusEffectDialogue = StatusEffectDialogueSP;
                    ChargingDialogue = ChargingDialogueSP;
                    break;
                case Languages.German:
                    AttackDescription = AttackDescriptionGR;
                    AttackDialogue = AttackDialogueGR;
                    StatusEffectDialogue = StatusEffectDialogueGR;
                    ChargingDialogue = ChargingDialogueGR;
                    break;
                case Languages.Italian:
                    AttackDescription = AttackDescriptionIT;
                    AttackDialogue = AttackDialogueIT;
                    StatusEffectDialogue = StatusEffectDialogueIT;
                    ChargingDialogue = ChargingDialogueIT;
                    break;
                case Languages.Czech:
                    AttackDescription = AttackDescriptionCZ;
                    AttackDialogue = AttackDialogueCZ;
                    StatusEffectDialogue = StatusEffectDialogueCZ;
                    ChargingDialogue = ChargingDialogueCZ;
                    break;
                case Languages.Russian:
                    AttackDescription = AttackDescriptionRS;
                    AttackDialogue = AttackDialogueRS;
                    StatusEffectDialogue = StatusEffectDialogueRS;
                    ChargingDialogue = ChargingDialogueRS;
                    break;
                case Languages.Japanese:
                    AttackDescription = AttackDescriptionJP;
                    AttackDialogue = AttackDialogueJP;
                    StatusEffectDialogue = StatusEffectDialogueJP;
                    ChargingDialogue = ChargingDialogueJP;
                    break;
                case Languages.Chinese:
                    AttackDescription = AttackDescriptionCN;
                    AttackDialogue = AttackDialogueCN;
                    StatusEffectDialogue = StatusEffectDialogueCN;
                    ChargingDialogue = ChargingDialogueCN;
                    break;
                case Languages.ChineseTraditional:
                    AttackDescription = AttackDescriptionCN_T;
                    AttackDialogue = AttackDialogueCN_T;
                    StatusEffectDialogue = StatusEffectDialogueCN_T;
                    ChargingDialogue = ChargingDialogueCN_T;
                    break;
                case Languages.Korean:
                    AttackDescription = AttackDescriptionKR;
                    AttackDialogue = AttackDialogueKR;
                    StatusEffectDialogue = StatusEffectDialogueKR;
                    ChargingDialogue = ChargingDialogueKR;
                    break;
                // Reached for any Languages value without its own case. It uses the English
                // strings and writes a rich-text warning (red, bold) to the Unity console. The
                // game keeps running.
                default:
                    AttackDescription = AttackDescriptionEN;
                    AttackDialogue = AttackDialogueEN;
                    StatusEffectDialogue = StatusEffectDialogueEN;
                    ChargingDialogue = ChargingDialogueEN;
                    Debug.Log("<color=red><b>Improper language selected.</b></color>");
                    break;
            }
        }
    }

}
