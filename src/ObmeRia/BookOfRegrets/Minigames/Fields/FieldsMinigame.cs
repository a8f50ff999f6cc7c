/*
 * Runs a turn-based battle between the player and a list of enemies, with text typed out letter by
 * letter. LoadMinigameData clones the battle canvas, builds the player fighter from saved data,
 * appends the inspector's enemies after it, creates one status panel per fighter and one button
 * per usable attack, then calls StartBattle. From there, control passes along a chain of
 * coroutines. Typewriter prints text and then checks for a win or a loss. When its endTurn flag is
 * set, it ticks cooldowns and starts TurnExecution. TurnExecution applies the acting fighter's
 * status effect, then either waits for the player's ConfirmAction or runs the enemy's move through
 * PerformAction, whose own Typewriter starts the next turn. The coroutines share the turn,
 * fighterPosition, skipTurn and handlingStatusEffect fields and the GameState text flag.
 */
namespace ObmeRia.BookOfRegrets.Minigames.Fields
{
    using System.Collections;
    using System.Collections.Generic;

    using UnityEngine;
    using UnityEngine.EventSystems;

    using ObmeRia.BookOfRegrets.ItemData;
    using ObmeRia.BookOfRegrets.Data;
    using ObmeRia.BookOfRegrets.Localizing;
    using ObmeRia.VisualNovel.Minigames;

    /// <summary>
    /// Entry point is LoadMinigameData. The result is reported through the inherited succeed flag
    /// and FinishMinigame, which CleanupMinigameAndReturn calls once the player or every enemy
    /// reaches 0 HP.
    /// </summary>
    public class FieldsMinigame : MinigameAbstract
    {
        // Objects & Components
        public GameObject FieldsMinigameCanvas;
        /// <summary>
        /// Component on the cloned canvas that holds every UI reference used here: panels, texts,
        /// animator and battle sound player. Its GameObject is destroyed in
        /// CleanupMinigameAndReturn.
        /// </summary>
        private FieldsMinigameRefs fieldsMinigameRefs;
        /// <summary>
        /// Instantiated once for each attack in CreateAttack and parented under the attacks panel.
        /// </summary>
        public GameObject AttackObjectPrefab;
        /// <summary>
        /// Instantiated once for each fighter in LoadInfo, in the same order as fighters.
        /// </summary>
        public GameObject StatusObjectPrefab;
        /// <summary>
        /// The player's attack buttons in creation order. That order decides which attack is
        /// highlighted first and which shown attack is picked at the start of each player turn.
        /// </summary>
        [HideInInspector] public List<AttackObject> AttacksList;
        /// <summary>
        /// Matches fighters index for index, because LoadInfo builds both in the same loop order.
        /// UpdateAllDisplays refreshes every entry.
        /// </summary>
        [HideInInspector] public List<StatusObject> StatusesList;

        // Triggers
        public const string ATTACK_PATH = "Attacks/";
        /// <summary>
        /// Animator bool set true when the UI is brought in by LoadAttacks and set false by
        /// CleanupMinigameAndReturn.
        /// </summary>
        public const string ACCESSIBLE = "Accessible";
        /// <summary>
        /// Animator bool that is true only while the player is choosing an action. TurnExecution
        /// sets it; ConfirmAction and cleanup clear it.
        /// </summary>
        public const string YOUR_TURN = "YourTurn";
        /// <summary>
        /// Resource name under ATTACK_PATH, loaded only when the spiderQueenAlly flag is set.
        /// </summary>
        public const string SPIDER_QUEEN_ATTACK = "SpiderQueen";

        // Time Constants
        private static float INCREMENT_TIME = GameSettings.incrementTime;
        /// <summary>
        /// Seconds to hold each fully typed line before the next line or the win/lose check.
        /// </summary>
        private const float END_LINE_WAIT_TIME = 2.5f;
        /// <summary>
        /// Seconds to wait after a win or loss is detected before the minigame is torn down.
        /// </summary>
        private const float END_MINIGAME_WAIT_TIME = 1.0f;

        // Attack Data
        public enum CombatTurns { Player, Enemy, Special, EndOfBattle }
        /// <summary>
        /// The attack ConfirmAction will use. Each button's click handler sets it, and the first
        /// CreateAttack call sets it as well.
        /// </summary>
        private AttackObject currentlyHighlightedAttack;

        // Fighter Data
        public List<Fighter> enemies;
        /// <summary>
        /// The player is added first, so index 0 is the player and indices 1 and up are enemies.
        /// ConfirmAction, TurnExecution and the win check all index it this way.
        /// </summary>
        [HideInInspector] public List<Fighter> fighters;
        /// <summary>
        /// The player's Fighter, built in LoadInfo from saved data rather than taken from the
        /// inspector.
        /// </summary>
        private Fighter you;

        // Combat Data (you don't need to initialize these at the beginning)
        private FieldsMinigame.CombatTurns turn = FieldsMinigame.CombatTurns.Special;
        /// <summary>
        /// Starts at 1 in StartBattle and goes up each time fighterPosition wraps past the last
        /// fighter.
        /// </summary>
        private int turnNumber;
        /// <summary>
        /// Index into fighters of the fighter whose turn is running. StartBattle sets it to -1 so
        /// the first increment lands on the player.
        /// </summary>
        private int fighterPosition;
        /// <summary>
        /// Set by a triggered paralysis. TurnExecution then performs no action for that fighter and
        /// chains straight to the next turn, resetting the flag first.
        /// </summary>
        private bool skipTurn;
        /// <summary>
        /// Set while a status effect's text is being typed. TurnExecution polls it every 0.1 s, and
        /// the endTurn-false Typewriter clears it once the text is done.
        /// </summary>
        private bool handlingStatusEffect;

        /// <summary>
        /// The order is required: the lists and refs must exist before LoadInfo and LoadAttacks
        /// parent new objects under the refs' panels, and StartBattle must come last because it
        /// starts the coroutine chain that reads all of them.
        /// </summary>
        public override void LoadMinigameData()
        {
            #region Setup
            AttacksList = new List<AttackObject>();
            StatusesList = new List<StatusObject>();
            fighters = new List<Fighter>();
            // The canvas is cloned and the referenced object destroyed. From here on, every UI
            // access goes through the clone's FieldsMinigameRefs.
            this.fieldsMinigameRefs = Instantiate(FieldsMinigameCanvas).GetComponent<FieldsMinigameRefs>();
            Destroy(FieldsMinigameCanvas);
            this.fieldsMinigameRefs.SetUp();
            #endregion
            #region Load Info
            LoadInfo();
            #endregion
            #region Load Attacks
            LoadAttacks();
            #endregion
            #region START THE BATTLE SEQUENCE
            StartBattle();
            #endregion
        }
        #region Local Methods

        #region Loading

        /// <summary>
        /// Builds the fighters list with the player first and then each inspector enemy. It then
        /// creates a status panel for each fighter in that same order.
        /// </summary>
        private void LoadInfo()
        {
            you = new Fighter(fighterName: DataContainer.PlayerName,
                              fighterMaxHealth: DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.health],
                              player: true);
            if (DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly])
            {
                // With the spider queen ally, both maximum and current HP rise by 2. For example,
                // a saved health of 10 starts the battle at 12 of 12.
                you.maxHP += 2;
                you.HP += 2;
            }

            fighters.Add(you);
            foreach (Fighter fighter in this.enemies)
            {
                // Each enemy is reset to its default values and given its localized name before
                // joining fighters. Its attacks get localized text and default values the same
                // way.
                fighter.AssignDefaultValuesToEnemy();
                fighter.LocalizeName();
                fighters.Add(fighter);

                foreach (Attack attack in fighter.enemyAttacks)
                {
                    attack.GetLocalizedText();
                    attack.SetDefaultVariableValues();
                }
            }

            for (int i = 0; i < this.fighters.Count; i++)
            {
                StatusObject statObj = Instantiate(StatusObjectPrefab).GetComponent<StatusObject>();
                // Passing false keeps the prefab's local layout relative to the status panel
                // parent instead of its world position.
                statObj.transform.SetParent(fieldsMinigameRefs.StatusPanels.transform, worldPositionStays: false);
                statObj.AssignFighterToObject(this.fighters[i]);
                statObj.UpdateStatusDisplay();
                this.StatusesList.Add(statObj);
            }
        }

        /// <summary>
        /// Adds one button for each owned item whose category is unlocked, then the spider queen
        /// attack when allied, then resets each loaded attack's values. Creation order sets
        /// AttacksList order, so the first button created becomes the default highlight.
        /// </summary>
        private void LoadAttacks()
        {
            #region Load Item-Based Attacks

            // Category 1: Items
            if (DataContainer.ItemsDictionary[Items.Knife])
            {
                CreateAttack(Items.Knife.ToString());
            }
            if (DataContainer.ItemsDictionary[Items.Hatchet])
            {
                CreateAttack(Items.Hatchet.ToString());
            }
            if (DataContainer.ItemsDictionary[Items.Rope])
            {
                CreateAttack(Items.Rope.ToString());
            }
            if (DataContainer.ItemsDictionary[Items.Crossbow])
            {
                CreateAttack(Items.Crossbow.ToString());
            }
            if (DataContainer.ItemsDictionary[Items.Lantern])
            {
                CreateAttack(Items.Lantern.ToString());
            }
            // Category 2: Mark of Evil
            if (DataContainer.DataVariablesDictionary[DataVariables.haveBOR] || DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly])
            {
                if (DataContainer.ItemsDictionary[Items.DemonicHand])
                {
                    CreateAttack(Items.DemonicHand.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.DevilsHeart])
                {
                    CreateAttack(Items.DevilsHeart.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.EvilEye])
                {
                    CreateAttack(Items.EvilEye.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.HellsInk])
                {
                    CreateAttack(Items.HellsInk.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.SoullessBottle])
                {
                    CreateAttack(Items.SoullessBottle.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.UnholyDoll])
                {
                    CreateAttack(Items.UnholyDoll.ToString());
                }
            }
            // Category 3: Orbs
            if (DataContainer.DataVariablesDictionary[DataVariables.haveSOC] || DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly])
            {
                if (DataContainer.ItemsDictionary[Items.OrbOfCourage])
                {
                    CreateAttack(Items.OrbOfCourage.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.OrbOfCunning])
                {
                    CreateAttack(Items.OrbOfCunning.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.OrbOfLife])
                {
                    CreateAttack(Items.OrbOfLife.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.OrbOfPower])
                {
                    CreateAttack(Items.OrbOfPower.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.OrbOfSpeedrunning])
                {
                    CreateAttack(Items.OrbOfSpeedrunning.ToString());
                }
                if (DataContainer.ItemsDictionary[Items.OrbOfWisdom])
                {
                    CreateAttack(Items.OrbOfWisdom.ToString());
                }
            }
            // Category 4: Spider Queen
            if (DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlly])
            {
                CreateAttack(SPIDER_QUEEN_ATTACK);
            }

            #endregion

            #region Set Default Values for Damages (for Items; reall only Item/Boss Fight stage, not any other stage)

            // Resets each attack component loaded from Resources to its default values before the
            // battle uses it.
            foreach (AttackObject atkObj in AttacksList)
            {
                atkObj.attack.SetDefaultVariableValues();
            }

            #endregion

            #region Bring in the Minigame
            // The UI is brought in only after every attack button has been created.
            BringInFieldsMinigameAnimation();
            #endregion
        }
        /// <summary>
        /// Loads the Attack from Resources under ATTACK_PATH plus the given name. For example,
        /// Items.Knife.ToString() loads "Attacks/Knife", so the item names and resource names must
        /// match. It then wires the button and adds it to AttacksList.
        /// </summary>
        private void CreateAttack(string attackName)
        {
            AttackObject atkObj = Instantiate(AttackObjectPrefab).GetComponent<AttackObject>();
            atkObj.transform.SetParent(fieldsMinigameRefs.AttacksPanel.transform, worldPositionStays: false);
            atkObj.attack = ((GameObject)Resources.Load(ATTACK_PATH + attackName)).GetComponent<Attack>();
            atkObj.attackButton.image.sprite = atkObj.attack.AttackSprite;
            // The click handler refreshes the localized description and moves the highlight
            // indicator from the previous attack to this one. The captured atkObj is the button
            // being created.
            atkObj.attackButton.onClick.AddListener(delegate
            {
                atkObj.attack.GetLocalizedText();
                this.fieldsMinigameRefs.AttackInfoText.text = atkObj.attack.AttackDescription;
                
                if (this.currentlyHighlightedAttack != null)
                {
                    this.currentlyHighlightedAttack.highlightedAttackIndicator.SetActive(false);
                }

                atkObj.highlightedAttackIndicator.SetActive(true);
                this.currentlyHighlightedAttack = atkObj;
            });
            fieldsMinigameRefs.AssignBattleAttackBSFX(atkObj.attackButton);
            this.AttacksList.Add(atkObj);

            // The first attack created is selected by firing its own click handler. Because
            // currentlyHighlightedAttack is already set to it, the handler turns its indicator off
            // and then back on, and fills in the description text.
            if (this.AttacksList.Count == 1)
            {
                this.currentlyHighlightedAttack = this.AttacksList[0];
                this.currentlyHighlightedAttack.attackButton.onClick.Invoke();
            }
        }
        private void BringInFieldsMinigameAnimation()
        {
            fieldsMinigameRefs.FieldsMinigameAnimator.SetBool(ACCESSIBLE, true);
        }

        #endregion

        #region Cleanups

        /// <summary>
        /// Clamps HP into the range 0 to maxHP. For example, HP 13 after a heal with maxHP 12
        /// becomes 12, and HP -3 after a hit becomes 0. The win and lose checks in Typewriter test
        /// for HP at or below 0.
        /// </summary>
        private void AttackCleanup(Fighter target)
        {
            if (target.HP > target.maxHP)
            {
                target.HP = target.maxHP;
            }
            if (target.HP <= 0)
            {
                target.HP = 0;
            }
        }

        /// <summary>
        /// Runs at the start of the fighter's own turn, before HandleStatusEffect. The effect is
        /// cleared only once the count drops below 0. For example, a duration of 2 goes 1, then 0,
        /// so the effect acts on two of that fighter's turns and is cleared at the third. A
        /// duration of 0 is cleared before it ever acts.
        /// </summary>
        private void StatusEffectCleanup(Fighter target)
        {
            if (target.statusEffect != Attack.StatusEffects.None)
            {
                target.statusTurnsLeft--;

                if (target.statusTurnsLeft < 0)
                {
                    target.statusEffect = Attack.StatusEffects.None;
                    target.statusEffectText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Setting EndOfBattle lets a TurnExecution that is waiting on a status effect stop without
        /// acting. FinishMinigame runs before the UI clone is destroyed.
        /// </summary>
        private void CleanupMinigameAndReturn()
        {
            this.turn = FieldsMinigame.CombatTurns.EndOfBattle;
            fieldsMinigameRefs.FieldsMinigameAnimator.SetBool(YOUR_TURN, false);
            fieldsMinigameRefs.FieldsMinigameAnimator.SetBool(ACCESSIBLE, false);
            FinishMinigame();
            Destroy(fieldsMinigameRefs.gameObject);
        }
        #endregion

        /// <summary>
        /// Fills the placeholders in the localized dialogue: % becomes the target's name, * the
        /// user's name, # the Damage (SEDamage in the status text) and $ the HealAmt. For example,
        /// "* strikes % for #" with user Hero, target Wolf and Damage 3 becomes "Hero strikes Wolf
        /// for 3". It mutates and returns the same Attack instance.
        /// </summary>
        private Attack GetCurrentActionAttack(Attack attack, Fighter target, Fighter user)
        {
            attack.GetLocalizedText();
            // Set values
            attack.AttackDialogueDisplay = attack.AttackDialogue.Replace("%", target.name);
            attack.AttackDialogueDisplay = attack.AttackDialogueDisplay.Replace("*", user.name);
            attack.AttackDialogueDisplay = attack.AttackDialogueDisplay.Replace("#", attack.Damage.ToString());
            attack.AttackDialogueDisplay = attack.AttackDialogueDisplay.Replace("$", attack.HealAmt.ToString());

            // The status and charging lines are rebuilt only when their English source text is
            // non-empty. Otherwise, their Display fields keep whatever they held before.
            if (!string.IsNullOrEmpty(attack.StatusEffectDialogueEN))
            {
                attack.StatusEffectDialogueDisplay = attack.StatusEffectDialogue.Replace("%", target.name);
                attack.StatusEffectDialogueDisplay = attack.StatusEffectDialogueDisplay.Replace("*", user.name);
                attack.StatusEffectDialogueDisplay = attack.StatusEffectDialogueDisplay.Replace("#", attack.SEDamage.ToString());
            }
            if (!string.IsNullOrEmpty(attack.ChargingDialogueEN))
            {
                attack.ChargingDialogueDisplay = attack.ChargingDialogue.Replace("%", target.name);
                attack.ChargingDialogueDisplay = attack.ChargingDialogueDisplay.Replace("*", user.name);
                attack.ChargingDialogueDisplay = attack.ChargingDialogueDisplay.Replace("#", attack.Damage.ToString());
            }
            return attack;
        }
        /// <summary>
        /// Called just before each new TurnExecution, while turn still names the fighter who just
        /// acted. For example, a player attack with CooldownTurns 2, once used, is set to 2 and
        /// ticked to 1, so it is hidden. After the next player action it is 0 and still hidden.
        /// After the action after that, it goes to -1, is reset to 0 and is shown again.
        /// </summary>
        private void HandleCooldowns()
        {
            if (this.turn == FieldsMinigame.CombatTurns.Player)
            {
                foreach (AttackObject atkObj in this.AttacksList)
                {
                    if (atkObj.attack.AttackCase != Attack.AttackCases.Cooldown)
                    {
                        continue;
                    }

                    atkObj.attack.RemainingCooldownTurns--;

                    if (atkObj.attack.RemainingCooldownTurns < 0)
                    {
                        atkObj.attack.RemainingCooldownTurns = 0;
                        atkObj.gameObject.SetActive(true);
                    }
                    else
                    {
                        atkObj.gameObject.SetActive(false);
                    }
                }
            }
            else if (this.turn == FieldsMinigame.CombatTurns.Enemy)
            {
                // An enemy's cooldowns tick only after that enemy's own turn and never go below 0.
                // Enemy attacks have no buttons to hide.
                foreach (Attack attack in fighters[fighterPosition].enemyAttacks)
                {
                    if (attack.AttackCase != Attack.AttackCases.Cooldown)
                    {
                        continue;
                    }
                    attack.RemainingCooldownTurns--;

                    if (attack.RemainingCooldownTurns < 0)
                    {
                        attack.RemainingCooldownTurns = 0;
                    }
                    else
                    {
                        ; // don't need to do anything
                    }
                }
            }
            else
            {
                ; // don't need to do anything.
            }
        }
        
        #endregion

        #region Turn Execution Methods
        
        /// <summary>
        /// Resolves the player's highlighted attack. Damaging and status-removing types hit
        /// fighters[1], the first enemy, while Defend, Heal and CureStatus use the player as both
        /// user and target. The Typewriter started inside PerformAction carries the battle on to
        /// the next fighter.
        /// </summary>
        public void ConfirmAction()
        {
            fieldsMinigameRefs.FieldsMinigameAnimator.SetBool(YOUR_TURN, false);

            switch (this.currentlyHighlightedAttack.attack.AttackType)
            {
                case Attack.AttackTypes.Attack:
                case Attack.AttackTypes.AttackAndHeal:
                case Attack.AttackTypes.RemoveOpponentStatus:
                    PerformAction(this.currentlyHighlightedAttack.attack, this.fighters[1], this.fighters[0]);
                    break;
                    
                case Attack.AttackTypes.Defend:
                case Attack.AttackTypes.Heal:
                case Attack.AttackTypes.CureStatus:
                    PerformAction(this.currentlyHighlightedAttack.attack, this.fighters[0], this.fighters[0]);
                    break;
                default:
                    Debug.Log("<color=red><b>Invalid Attack Type in Confirm Action for Fields Minigame.</b></color>");
                    break;
            }

            UpdateAllDisplays();
        }
        /// <summary>
        /// Shared by the player and enemies. Each branch starts an endTurn Typewriter, which is
        /// what advances the battle. After the branch, the cooldown is set, charging is cleared and
        /// both fighters' HP is clamped.
        /// </summary>
        public void PerformAction(Attack originalAttack, Fighter target, Fighter user) // player attack or item
        {
            Attack attack = GetCurrentActionAttack(originalAttack, target, user);
            // On the first use of a Charging attack, the attack is stored in nextAttack and only
            // the charging line is shown. On the fighter's next turn, TurnExecution calls this
            // again with charging true, so the stored attack resolves.
            if (attack.AttackCase == Attack.AttackCases.Charging && !user.charging)
            {
                user.nextAttack = attack;
                user.charging = true;
                StartCoroutine(Typewriter(true, attack.ChargingDialogueDisplay));
                return;
            }

            switch (attack.AttackType)
            {
                case Attack.AttackTypes.Attack:
                    // A defending target takes no damage and no status; only the avoided line is
                    // shown. Defending lasts until the start of the defender's next turn, where
                    // TurnExecution clears it.
                    if (!target.defending)
                    {
                        target.HP -= attack.Damage;
                        // An Immune target takes no new status. Otherwise, the attack's status
                        // replaces the current one with a fresh duration. Burn and Recovery store
                        // SEDamage as their per-turn amount, while Paralysis and Immune store 0.
                        if (target.statusEffect != Attack.StatusEffects.Immune)
                        {
                            switch (attack.StatusEffect)
                            {
                                case Attack.StatusEffects.Burn:
                                    target.statusEffect = Attack.StatusEffects.Burn;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = attack.SEDamage;
                                    
                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Paralysis:
                                    target.statusEffect = Attack.StatusEffects.Paralysis;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = 0;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Recovery:
                                    target.statusEffect = Attack.StatusEffects.Recovery;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = attack.SEDamage;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Immune:
                                    target.statusEffect = Attack.StatusEffects.Immune;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = 0;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // The player gets a screen effect, and an enemy gets an animation on its
                        // named character object.
                        if (target.isPlayer)
                        {
                            EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.TakeDamage);
                        }
                        else
                        {
                            EventManager.RaiseAnimateCharacter(target.gameObjectName, CharAnimParams.Hurt);
                        }

                        if (attack.AttackSFX != null)
                        {
                            fieldsMinigameRefs.PlayBattleSFX(attack.AttackSFX);
                        }

                        if (string.IsNullOrEmpty(attack.StatusEffectDialogue))
                        {
                            StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                        }
                        else
                        {
                            StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                        }
                    }
                    else
                    {
                        string newTextLine = Localization.AvoidedTheAttack.Replace("*", target.name);
                        StartCoroutine(Typewriter(true, showText: newTextLine));
                    }
                    break;
                case Attack.AttackTypes.Heal:
                    // HP may exceed maxHP at this point; the AttackCleanup call at the end clamps
                    // it. Only Recovery or Immune can be placed on the user by a heal.
                    user.HP += attack.HealAmt;
                    if (user.statusEffect != Attack.StatusEffects.Immune)
                    {
                        switch (attack.StatusEffect)
                        {
                            case Attack.StatusEffects.Recovery:
                                user.statusEffect = Attack.StatusEffects.Recovery;
                                user.statusTurnsLeft = attack.StatusEffectDuration;
                                user.statusEffectDOTDamage = attack.SEDamage;

                                user.statusEffectText = attack.StatusEffectDialogueDisplay;
                                user.statusEffectSFX = attack.StatusSFX;
                                break;
                            case Attack.StatusEffects.Immune:
                                user.statusEffect = Attack.StatusEffects.Immune;
                                user.statusTurnsLeft = attack.StatusEffectDuration;
                                user.statusEffectDOTDamage = 0;

                                user.statusEffectText = attack.StatusEffectDialogueDisplay;
                                user.statusEffectSFX = attack.StatusSFX;
                                break;
                            default:
                                break;
                        }
                    }

                    if (user.isPlayer)
                    {
                        EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.Heal);
                    }
                    else
                    {
                        EventManager.RaiseAnimateCharacter(user.gameObjectName, CharAnimParams.Recovery);
                    }

                    if (attack.AttackSFX != null)
                    {
                        fieldsMinigameRefs.PlayBattleSFX(attack.AttackSFX);
                    }

                    StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                    break;
                case Attack.AttackTypes.Defend:
                    // Makes the next Attack or AttackAndHeal aimed at this fighter miss, until
                    // this fighter's next turn begins.
                    user.defending = true;
                    StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                    break;
                // Damages the target, then heals the user by HealAmt, all inside the not-defending
                // check. The same StatusEffect is tested against both fighters: Burn or Paralysis
                // lands only on the target, while Recovery or Immune is applied to the target and
                // then to the user, each unless that fighter is already Immune.
                case Attack.AttackTypes.AttackAndHeal:
                    if (!target.defending)
                    {
                        target.HP -= attack.Damage;
                        if (target.statusEffect != Attack.StatusEffects.Immune)
                        {
                            switch (attack.StatusEffect)
                            {
                                case Attack.StatusEffects.Burn:
                                    target.statusEffect = Attack.StatusEffects.Burn;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = attack.SEDamage;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Paralysis:
                                    target.statusEffect = Attack.StatusEffects.Paralysis;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = 0;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Recovery:
                                    target.statusEffect = Attack.StatusEffects.Recovery;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = attack.SEDamage;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Immune:
                                    target.statusEffect = Attack.StatusEffects.Immune;
                                    target.statusTurnsLeft = attack.StatusEffectDuration;
                                    target.statusEffectDOTDamage = 0;

                                    target.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    target.statusEffectSFX = attack.StatusSFX;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (target.isPlayer)
                        {
                            EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.TakeDamage);
                        }
                        else
                        {
                            EventManager.RaiseAnimateCharacter(target.gameObjectName, CharAnimParams.Hurt);
                        }

                        if (attack.AttackSFX != null)
                        {
                            fieldsMinigameRefs.PlayBattleSFX(attack.AttackSFX);
                        }
                        
                        user.HP += attack.HealAmt;

                        if (user.statusEffect != Attack.StatusEffects.Immune)
                        {
                            switch (attack.StatusEffect)
                            {
                                case Attack.StatusEffects.Recovery:
                                    user.statusEffect = Attack.StatusEffects.Recovery;
                                    user.statusTurnsLeft = attack.StatusEffectDuration;
                                    user.statusEffectDOTDamage = attack.SEDamage;

                                    user.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    user.statusEffectSFX = attack.StatusSFX;
                                    break;
                                case Attack.StatusEffects.Immune:
                                    user.statusEffect = Attack.StatusEffects.Immune;
                                    user.statusTurnsLeft = attack.StatusEffectDuration;
                                    user.statusEffectDOTDamage = 0;

                                    user.statusEffectText = attack.StatusEffectDialogueDisplay;
                                    user.statusEffectSFX = attack.StatusSFX;
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (user.isPlayer)
                        {
                            EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.Heal);
                        }
                        else
                        {
                            EventManager.RaiseAnimateCharacter(user.gameObjectName, CharAnimParams.Recovery);
                        }

                        if (attack.AttackSFX != null)
                        {
                            fieldsMinigameRefs.PlayBattleSFX(attack.AttackSFX);
                        }

                        StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                    }
                    else
                    {
                        string newTextLine = Localization.AvoidedTheAttack.Replace("*", target.name);
                        StartCoroutine(Typewriter(true, showText: newTextLine));
                    }
                    break;
                case Attack.AttackTypes.CureStatus:
                    // Heals and clears the user's effect. The remaining turns and status text are
                    // left as they were, and StatusEffectCleanup ignores them once the effect is
                    // None.
                    user.HP += attack.HealAmt;
                    user.statusEffect = Attack.StatusEffects.None;
                    if (user.isPlayer)
                    {
                        EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.Heal);
                    }
                    else
                    {
                        EventManager.RaiseAnimateCharacter(user.gameObjectName, CharAnimParams.Recovery);
                    }

                    if (attack.AttackSFX != null)
                    {
                        fieldsMinigameRefs.PlayBattleSFX(attack.AttackSFX);
                    }

                    StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                    break;
                case Attack.AttackTypes.RemoveOpponentStatus:
                    // Clears the target's effect with no damage and no check for defending.
                    target.statusEffect = Attack.StatusEffects.None;
                    StartCoroutine(Typewriter(true, showText: attack.AttackDialogueDisplay));
                    break;
                default:
                    Debug.Log("<color=red><b>Invalid attack type used.</b></color>");
                    break;
            }

            if (attack.AttackCase == Attack.AttackCases.Cooldown)
            {
                // The count starts at full here. HandleCooldowns then ticks it once right after
                // this action's text finishes.
                attack.RemainingCooldownTurns = attack.CooldownTurns;
            }

            // Cleared after any resolved action, so a fighter that fired its charged attack picks
            // a fresh one next turn.
            user.charging = false;
            AttackCleanup(user);
            AttackCleanup(target);
        }

        /// <summary>
        /// Runs at the start of the affected fighter's turn. Burn, a triggered Paralysis and
        /// Recovery set handlingStatusEffect and type their text with endTurn false, so
        /// TurnExecution waits for the text and then continues the same turn. Immune, and anything
        /// else, falls to the default branch, which clears the flag.
        /// </summary>
        private void HandleStatusEffect(Attack.StatusEffects statusEffect, int dotDamage, Fighter target, string statusEffectText, AudioClip statusSFX)
        {
            switch (statusEffect)
            {
                case Attack.StatusEffects.Burn:
                    this.handlingStatusEffect = true;

                    // If the burn brings HP to 0, the Typewriter started here runs the win/lose
                    // check when its text finishes.
                    target.HP -= dotDamage;
                    if (target.isPlayer)
                    {
                        EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.TakeDamage);
                    }
                    else
                    {
                        EventManager.RaiseAnimateCharacter(target.gameObjectName, CharAnimParams.Hurt);
                    }

                    if (statusSFX != null)
                    {
                        fieldsMinigameRefs.PlayBattleSFX(statusSFX);
                    }

                    StartCoroutine(Typewriter(false, showText: statusEffectText));
                    AttackCleanup(target);
                    UpdateAllDisplays();
                    break;

                case Attack.StatusEffects.Paralysis:
                    this.handlingStatusEffect = true;

                    // Random.Range with integer arguments excludes the upper bound, so the roll is
                    // 0 to 9 and values 5 to 9 skip the turn.
                    if (UnityEngine.Random.Range(0, 10) > 4) // 50% of stopping a turn
                    {
                        skipTurn = true;
                        if (target.isPlayer)
                        {
                        }
                        else
                        {
                            EventManager.RaiseAnimateCharacter(target.gameObjectName, CharAnimParams.Paralysis);
                        }

                        if (statusSFX != null)
                        {
                            fieldsMinigameRefs.PlayBattleSFX(statusSFX);
                        }
                        
                        if (target.charging)
                        {
                            // Paralysis cancels a charge. The stored nextAttack is not fired, and
                            // a Charging attack used later starts charging again.
                            target.charging = false;
                        }

                        StartCoroutine(Typewriter(false, showText: statusEffectText));
                    }
                    // Status effect instances will get turned off in this.
                    else
                    {
                        // When paralysis does not trigger, no text is typed, so the flag is
                        // cleared at once and the turn goes on normally.
                        this.handlingStatusEffect = false;
                    }
                    AttackCleanup(target);
                    UpdateAllDisplays();
                    break;

                case Attack.StatusEffects.Recovery:
                    this.handlingStatusEffect = true;

                    // Recovery heals by the stored per-turn amount and is clamped right after.
                    target.HP += dotDamage;
                    if (target.isPlayer)
                    {
                        EventManager.RaiseScreenEffect(VisualNovel.ScreenEffectTypes.ScreenEffects.Heal);
                    }
                    else
                    {
                        EventManager.RaiseAnimateCharacter(target.gameObjectName, CharAnimParams.Recovery);
                    }

                    if (statusSFX != null)
                    {
                        fieldsMinigameRefs.PlayBattleSFX(statusSFX);
                    }

                    StartCoroutine(Typewriter(false, showText: statusEffectText));
                    AttackCleanup(target);
                    UpdateAllDisplays();
                    break;
                default:
                    // No per-turn effect here; clearing the flag keeps TurnExecution from waiting.
                    this.handlingStatusEffect = false;
                    break;
            }
        }
        /// <summary>
        /// The opening line is typed with endTurn true. Its end calls HandleCooldowns while turn is
        /// still Special, so nothing ticks, and then starts the first TurnExecution.
        /// </summary>
        public void StartBattle()
        {
            this.fighterPosition = -1; // 0 will get incremented to the player's first turn
            this.turnNumber = 1; // the battle begins at round 1.
            this.StartCoroutine(Typewriter(true, showText: Localization.LetUsBegin));
        }

        /// <summary>
        /// Runs one fighter's turn: it advances the index, drops expired statuses and defending,
        /// applies the status and waits, then acts. For the player it stops after showing the
        /// controls, and ConfirmAction continues from there. For an enemy or a charged attack,
        /// PerformAction's Typewriter chains the next turn.
        /// </summary>
        public IEnumerator TurnExecution()
        {
            if (succeed) yield break; // just in case something happens while waiting for the Minigame End text
            this.fighterPosition++;

            // Every time our fighter position is at the player, it should change the turn to the next number.
            // When our fighter position is at a number out of bounds, we should set our fighter position to
            // 0 and start a new turn.
            if (this.fighterPosition >= this.fighters.Count)
            {
                // With two enemies, fighters.Count is 3, so positions run 0, 1, 2 and then wrap
                // from 3 back to 0 as turnNumber goes from 1 to 2.
                this.fighterPosition = 0;
                this.turnNumber++;
            }

            if (this.fighterPosition == 0) // 0 = player
            {
                this.turn = FieldsMinigame.CombatTurns.Player;
            }
            else
            {
                this.turn = FieldsMinigame.CombatTurns.Enemy;
            }

            // reset Status Effects for better readability
            StatusEffectCleanup(fighters[fighterPosition]);
            // reset Defending
            if (fighters[fighterPosition].defending) fighters[fighterPosition].defending = false;

            // handle Status 
            if (fighters[fighterPosition].statusEffect != Attack.StatusEffects.None)
            {
                // Uses the effect copied onto the fighter by PerformAction, including its per-turn
                // amount, text and sound.
                HandleStatusEffect(fighters[fighterPosition].statusEffect, 
                                   fighters[fighterPosition].statusEffectDOTDamage,
                                   fighters[fighterPosition],
                                   fighters[fighterPosition].statusEffectText,
                                   fighters[fighterPosition].statusEffectSFX);
            }
            // Stays here until the status text's Typewriter clears the flag, or until
            // HandleStatusEffect clears it right away.
            while (this.handlingStatusEffect)
            {
                yield return new WaitForSeconds(0.1f);
            }
            // A status effect that ended the battle leaves no action to perform.
            if (this.turn == FieldsMinigame.CombatTurns.EndOfBattle) yield break;

            if (skipTurn)
            {
                // do nothing
            }
            else if (fighters[fighterPosition].charging) // if charging, activate next attack.
            {
                // A charged attack always targets across the two-fighter layout: the player hits
                // fighters[1], and an enemy hits fighters[0].
                if (fighters[fighterPosition].isPlayer)
                {
                    PerformAction(fighters[fighterPosition].nextAttack, fighters[1], fighters[0]);
                }
                else
                {
                    PerformAction(fighters[fighterPosition].nextAttack, fighters[0], fighters[fighterPosition]);
                }
                UpdateAllDisplays();
            }
            else
            {
                if (fighters[fighterPosition].isPlayer)
                {
                    // endTurn is false because the turn cannot advance until the player confirms
                    // an action.
                    StartCoroutine(Typewriter(false, showText: Localization.WhatWillYouDo));
                    fieldsMinigameRefs.FieldsMinigameAnimator.SetBool(YOUR_TURN, true);
                    
                    // HandleCooldowns hides an attack on cooldown by its GameObject. This picks the
                    // first shown attack and fires its click handler so the description and
                    // highlight refresh at the start of the turn.
                    foreach (AttackObject atkObj in  AttacksList)
                    {
                        if (atkObj.gameObject.activeSelf)
                        {
                            EventSystem.current.SetSelectedGameObject(atkObj.attackButton.gameObject);
                            atkObj.attackButton.onClick.Invoke();
                            break;
                        }
                    }
                }
                else
                {
                    // The enemy receives the player as target and itself as user. The chosen
                    // attack's type then decides whom PerformAction hits.
                    Attack enemyAttack = fighters[fighterPosition].EnemyPicksAttack(target: this.fighters[0], 
                                                                                    user: this.fighters[fighterPosition]);
                    // Only Attack, AttackAndHeal and RemoveOpponentStatus aim at the player. Every
                    // other enemy move (Heal, Defend, CureStatus) uses the enemy as both user and
                    // target.
                    if (enemyAttack.AttackType == Attack.AttackTypes.Attack)
                    {
                        PerformAction(enemyAttack, fighters[0], fighters[fighterPosition]);
                    }
                    else if (enemyAttack.AttackType == Attack.AttackTypes.AttackAndHeal ||
                             enemyAttack.AttackType == Attack.AttackTypes.RemoveOpponentStatus)
                    {
                        PerformAction(enemyAttack, fighters[0], fighters[fighterPosition]);
                    }
                    else
                    {
                        PerformAction(enemyAttack, fighters[fighterPosition], fighters[fighterPosition]);
                    }
                }
                // Refreshes the panels right after the action. The HP and status changes are shown
                // while its text is still typing.
                UpdateAllDisplays();
            }

            // skipped turn = nothing happens and just starts the next turn.
            if (skipTurn)
            {
                // The flag is reset before the next turn is chained, so only this fighter is
                // skipped. HandleCooldowns still uses this fighter's turn value, so its cooldowns
                // tick even though it did not act.
                skipTurn = false;
                HandleCooldowns();
                StartCoroutine(TurnExecution());
            }
        }

        #region Other Methods
        /// <summary>
        /// Types each line by showing prefixes of length 0 up to the full length, so "Hi" shows "",
        /// "H", then "Hi", one step every INCREMENT_TIME. While paused, i is stepped back and the
        /// same prefix is retried every 0.6 s. If the sending flag is cleared elsewhere mid-line,
        /// the remaining steps run without waiting or updating the text.
        /// </summary>
        private IEnumerator Typewriter(bool endTurn, params string[] showText)
        {
            for (var texts = 0; texts < showText.Length; texts++)
            {
                GameState.fieldsMinigameSendingText = true;
                for (int i = 0; i < showText[texts].Length + 1; i++)
                {
                    if (!GameState.isPaused && GameState.fieldsMinigameSendingText)
                    {
                        this.fieldsMinigameRefs.AttackDisplayText.text = showText[texts].Substring(0, i); // added this Substring here to print out one letter at a time
                        yield return new WaitForSeconds(INCREMENT_TIME);
                    }
                    else
                    {
                        if (GameState.fieldsMinigameSendingText)
                        {
                            i--; // this will make the loop wait again until otherwise
                            yield return new WaitForSeconds(0.6f);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                // The line counts as done here, and then the fixed end-of-line pause runs.
                GameState.fieldsMinigameSendingText = false;
                yield return new WaitForSeconds(END_LINE_WAIT_TIME);
            }

            // Lose Condition
            if (this.fighters[0].HP <= 0)
            {
                // The loss is checked first, so the player at 0 HP loses even if every enemy is
                // also at 0.
                this.succeed = false;
                yield return new WaitForSeconds(END_MINIGAME_WAIT_TIME);
                CleanupMinigameAndReturn();
                yield break;
            }
            // Win Condition
            else
            {
                // Counts enemies at 0 HP or below among fighters[1] onward. The player wins when
                // the count equals fighters.Count - 1; with two enemies, that is 3 - 1 = 2 dead.
                int numDeadEnemies = 0;

                for (int i = 1; i < this.fighters.Count; i++)
                {
                    if (this.fighters[i].HP <= 0)
                    {
                        numDeadEnemies++;

                        if (numDeadEnemies == this.fighters.Count - 1)
                        {
                            this.succeed = true;
                            yield return new WaitForSeconds(END_MINIGAME_WAIT_TIME);
                            CleanupMinigameAndReturn();
                        }
                    }
                }
            }

            // Turn Execution
            this.handlingStatusEffect = false;

            // A won battle still reaches this point. The check at the top of TurnExecution on
            // succeed is what stops it from running another turn.
            if (endTurn)
            {
                // Cooldowns tick for the fighter that just acted, before the next fighter's turn
                // begins.
                this.HandleCooldowns();
                StartCoroutine(this.TurnExecution());
            }
        }

        /// <summary>
        /// Refreshes every status panel from its fighter. It is called after each change to HP or
        /// status.
        /// </summary>
        private void UpdateAllDisplays()
        {
            for (int i = 0; i < this.StatusesList.Count; i++)
            {
                this.StatusesList[i].UpdateStatusDisplay();
            }
        }
        #endregion
        
        #endregion
    }
}
