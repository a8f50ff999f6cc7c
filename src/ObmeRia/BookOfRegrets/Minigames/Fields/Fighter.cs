/*
 * Describes one combatant in the Fields battle: its per-language names, its health, its status
 * effect state and, for enemies, a list of attacks to pick from. The constructors and
 * AssignDefaultValuesToEnemy set HP to the maximum. LocalizeName copies the name for the current
 * language into name. EnemyPicksAttack filters the enemy's attacks against the current state of
 * both fighters before choosing one at random. The hidden fields hold runtime state rather than
 * inspector settings, and apart from name, HP and isPlayer none of them is changed here.
 */
using System.Collections.Generic;
using UnityEngine;

using ObmeRia.VisualNovel.Minigames;

namespace ObmeRia.BookOfRegrets.Minigames.Fields
{
    [System.Serializable]
    public class Fighter
    {
        /// <summary>
        /// Filled by the constructors or by LocalizeName, so it is hidden from the inspector where
        /// the per-language fields are edited.
        /// </summary>
        [HideInInspector]
        public string name;
        public string ENName;
        public string FRName;
        public string SPName;
        public string GRName;
        public string ITName;
        public string CZName;
        public string RSName;
        public string JPName;
        public string CNName;
        public string CN_TName;
        public string KRName;
        public string gameObjectName;
        public int maxHP;
        /// <summary>
        /// Current health; both constructors and AssignDefaultValuesToEnemy set it to maxHP.
        /// </summary>
        [HideInInspector]
        public int HP;
        [HideInInspector]
        public Attack.StatusEffects statusEffect;
        [HideInInspector]
        public int statusTurnsLeft;
        [HideInInspector]
        public string statusEffectText;
        [HideInInspector]
        public int statusEffectDOTDamage;
        [HideInInspector]
        public AudioClip statusEffectSFX;

        [HideInInspector]
        public bool isPlayer;
        [HideInInspector]
        public bool defending;
        [HideInInspector]
        public bool charging;

        [HideInInspector]
        public Attack nextAttack;

        /// <summary>
        /// Candidate moves for EnemyPicksAttack; the enemy can only pick from this list.
        /// </summary>
        public List<Attack> enemyAttacks;

        public Fighter() { }

        public Fighter(string fighterName, int fighterMaxHealth, bool player)
        {
            name = fighterName;
            maxHP = fighterMaxHealth;
            HP = fighterMaxHealth;
            isPlayer = player;
        }

        public Fighter(string fighterName, int fighterMaxHealth, string fighterGameObjectName)
        {
            name = fighterName;
            maxHP = fighterMaxHealth;
            HP = fighterMaxHealth;
            gameObjectName = fighterGameObjectName;
            isPlayer = false;
        }

        /// <summary>
        /// HP and isPlayer are hidden from the inspector, so they are set here for enemies whose
        /// other fields were configured there; HP restarts at full.
        /// </summary>
        public void AssignDefaultValuesToEnemy()
        {
            HP = maxHP;
            isPlayer = false;
        }

        /// <summary>
        /// Copies enemyAttacks, strikes out each attack that fails one of the rules below for the
        /// current state of target and user, then returns a random survivor. Each failed check ends
        /// with continue, which jumps to the next attack, so an attack is removed at most once and
        /// its later checks are skipped. At least one attack must survive: with an empty list
        /// Random.Range(0, 0) returns 0 and indexing it throws.
        /// </summary>
        public Attack EnemyPicksAttack(Fighter target, Fighter user)
        {
            int randomAttackNum = 0;

            // The loop walks the original list while removing from this copy, so removal never
            // disturbs iteration.
            List<Attack> enemyAttacksLeft = new List<Attack>(enemyAttacks);

            foreach (Attack attack in enemyAttacks)
            {
                switch (attack.AttackType)
                {
                    case Attack.AttackTypes.Attack:
                        {
                            // Strong charging attacks are dropped when the target is low: damage
                            // 10 against target HP 4 gives 4 < 5, so the attack is removed.
                            if (attack.Damage > 4 && attack.AttackCase == Attack.AttackCases.Charging
                                && target.HP < attack.Damage / 2)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackTypes.Heal:
                        {
                            // A heal is dropped when three quarters of it would overshoot the
                            // maximum: HP 90, max 100 and heal 20 give 90 + 15 = 105 > 100.
                            if (user.HP + (attack.HealAmt * 0.75f) > user.maxHP)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackTypes.AttackAndHeal:
                        {
                            // AttackAndHeal moves are dropped above 75% health: HP 80 of 100
                            // removes them, while HP 75 keeps them.
                            if (user.HP > user.maxHP * 0.75f)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackTypes.Defend:
                        {
                            // maxHP / 3 is integer division, so with max 100 the cutoff is 33 and
                            // defending is dropped at HP 32 or lower.
                            if (user.HP < user.maxHP / 3)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackTypes.CureStatus:
                        {
                            // Curing is only kept when the user has a status other than None,
                            // Recovery or Immune.
                            if (user.statusEffect == Attack.StatusEffects.None ||
                            user.statusEffect == Attack.StatusEffects.Recovery ||
                            user.statusEffect == Attack.StatusEffects.Immune)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackTypes.RemoveOpponentStatus:
                        {
                            // Removing the opponent's status is only kept when the target has a
                            // status other than None, Burn, Paralysis or Immune.
                            if (target.statusEffect == Attack.StatusEffects.None ||
                            target.statusEffect == Attack.StatusEffects.Burn ||
                            target.statusEffect == Attack.StatusEffects.Paralysis ||
                            target.statusEffect == Attack.StatusEffects.Immune)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                }

                switch (attack.AttackCase)
                {
                    case Attack.AttackCases.Charging:
                        {
                            // Charging is dropped while the user stays paralysed for more than one
                            // more turn; with one turn left it can still be chosen.
                            if (user.statusEffect == Attack.StatusEffects.Paralysis && user.statusTurnsLeft > 1)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.AttackCases.Cooldown:
                        {
                            // Cooldown attacks stay out of the pool until RemainingCooldownTurns
                            // reaches 0.
                            if (attack.RemainingCooldownTurns > 0)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                }

                switch (attack.StatusEffect)
                {
                    // Moves that inflict Paralysis or Burn are dropped when the target already has
                    // either of these two statuses.
                    case Attack.StatusEffects.Paralysis:
                        {
                            if (target.statusEffect == Attack.StatusEffects.Paralysis ||
                            target.statusEffect == Attack.StatusEffects.Burn)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                    case Attack.StatusEffects.Burn:
                        {
                            if (target.statusEffect == Attack.StatusEffects.Paralysis ||
                            target.statusEffect == Attack.StatusEffects.Burn)
                            {
                                enemyAttacksLeft.Remove(attack);
                                continue;
                            }
                            break;
                        }
                }
            }

            // The int overload of Random.Range excludes the upper bound, so every remaining attack
            // is equally likely.
            randomAttackNum = Random.Range(0, enemyAttacksLeft.Count);
            return (enemyAttacksLeft[randomAttackNum]);
        }

        public void LocalizeName()
        {
            string currentFighterName = string.Empty;

            // Unlisted language values fall back to the English name and log an error.
            switch (GameSettings.language)
            {
                case Languages.English:
                    currentFighterName = ENName;
                    break;
                case Languages.French:
                    currentFighterName = FRName;
                    break;
                case Languages.Spanish:
                    currentFighterName = SPName;
                    break;
                case Languages.German:
                    currentFighterName = GRName;
                    break;
                case Languages.Italian:
                    currentFighterName = ITName;
                    break;
                case Languages.Czech:
                    currentFighterName = CZName;
                    break;
                case Languages.Russian:
                    currentFighterName = RSName;
                    break;
                case Languages.Japanese:
                    currentFighterName = JPName;
                    break;
                case Languages.Chinese:
                    currentFighterName = CNName;
                    break;
                case Languages.ChineseTraditional:
                    currentFighterName = CN_TName;
                    break;
                case Languages.Korean:
                    currentFighterName = KRName;
                    break;
                default:
                    currentFighterName = ENName;
                    Debug.Log("<color=red><b>Improper language selected. Setting choice to defaults.</b></color>");
                    break;
            }

            // Overwrites name, including a name passed to a constructor.
            name = currentFighterName;
        }
    }
}
