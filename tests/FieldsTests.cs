/*
 * Plays the Fields minigames: the general win/fail game in Fields2 and the turn-based battle in
 * Fields. Battle saves the given items plus the haveBOR and haveSOC flags, enters Fields and waits
 * 4 s for the player's first turn. Turn clicks the n-th shown attack button, confirms, and waits
 * 12 s so the enemy's turn is over. Attacks counts the active attack buttons. HP values are read
 * from the "show" output, where the foe's HealthText and the player's both appear.
 */
using System.Collections.Generic;
using System.Linq;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Minigames.Fields;
using ObmeRia.VisualNovel.TextProgression;
using UnityEngine;
using Xunit;
using static SceneHelper;

/// <summary>The Fields minigames: the general win/fail game and the battle, played through the example's scenes.</summary>
public class FieldsTests
{
    [Fact]
    public void Job29GeneralMinigameWinAndFailLeadToTheirBlocks()
    {
        NewSave();
        EnterArea("Fields2");
        Run("press Continue", "wait 0.1");
        Assert.Equal(GameState.States.Minigame, GameState.state);
        Assert.Equal("Cross the Fields", Text("MinigameNameText"));
        // WinMinigame and FailMinigame are called directly on the clone; each leads after 1.5 s to
        // its own block and removes the minigame canvas.
        Run("call GeneralMinigame(Clone) WinMinigame", "wait 1.5");
        Assert.Equal("Mira wins, and the scarecrow bows.", Text("mainText"));
        Assert.Null(GameObject.Find("GeneralMinigameCanvas(Clone)"));

        EnterArea("Fields2");
        Run("press Continue", "wait 0.1", "call GeneralMinigame(Clone) FailMinigame", "wait 1.5");
        Assert.Equal("Mira loses, and the scarecrow laughs.", Text("mainText"));
        Assert.Equal(GameState.States.Normal, GameState.state);
    }

    [Fact]
    public void Job24BattleWonLeadsToTheSuccessBlock()
    {
        Battle(Items.Hatchet);
        string start = Run("show");
        Assert.Contains("NameText: Stranger", start);
        // The foe starts at 12 HP. A hatchet turn takes it to 8/12 while the player drops from 10
        // to 7/10, so the foe's answer costs 3.
        Assert.Contains("HealthText: HP: 12/12", start);
        Assert.Contains("AttackInfoText: Swing the hatchet. Deals 4 damage.", start);
        Turn(1);
        string after = Run("show");
        Assert.Contains("HealthText: HP: 8/12", after);
        Assert.Contains("HealthText: HP: 7/10", after);
        Assert.Equal("trigger", Get<Animator>("Stranger").parameters["Hurt"]);
        Turn(1);
        // Three hatchet hits of 4 take the foe from 12 to 0, which ends the battle in the success
        // block.
        Turn(1);
        Assert.Equal("The Stranger falls into the grass and does not rise.", Text("mainText"));
        Assert.Equal(GameState.States.Normal, GameState.state);
        Assert.Null(GameObject.Find("FieldsMinigameCanvas(Clone)"));
    }

    [Fact]
    public void Job24BattleLostLeadsToTheFailureBlockAndTakesNoFurtherTurn()
    {
        Battle(Items.Knife);
        var battle = Get<Animator>("FieldsMinigameAnimator");
        Turn(1);
        Turn(1);
        Turn(1);
        // Three foe turns of 3 leave the player at 1/10, so the fourth turn ends in the failure
        // block with YourTurn left false.
        Assert.Contains("HealthText: HP: 1/10", Run("show"));
        Turn(1);
        Assert.Equal("Mira collapses, and the Stranger walks away.", Text("mainText"));
        Assert.False(battle.GetBool("YourTurn"));
    }

    [Fact]
    public void Job13JapanesePickedInAnAreaShowsTheEnglishLineAndTheBattlePlays()
    {
        NewSave();
        EnterArea();
        Run("call AnimatorFunctions OpenMenu", "call AnimatorFunctions OpenPopUp OptionsPanel", "set JapaneseToggle true",
            "call AnimatorFunctions ClosePopUp", "call AnimatorFunctions CloseMenu", "wait 1");
        Next();   // no line has a Japanese text, so each falls back to English
        Assert.Equal("At last you wake, Mira.", Text("mainText"));
        // The menu button switches to Japanese text even though the dialogue line stays English.
        Assert.Equal("メニュー", Text("TopRightMenuButtonText"));
        // The Hatchet is set in memory without a new save, and the battle still deals the same 3
        // damage to the player as in English.
        DataContainer.ItemsDictionary[Items.Hatchet] = true;
        EnterArea("Fields");
        Run("press Continue", "wait 4");
        Turn(1);
        Assert.Contains("HealthText: HP: 7/10", Run("show"));
    }

    [Fact]
    public void BurnHurtsTheFoeOnEachOfItsTurnsForItsDuration()
    {
        Battle(Items.Knife, Items.HellsInk);
        Turn(2);   // 2 damage, then the burn's first turn
        // 12 minus 2 from the ink and 1 from the burn gives 9/12. The next turn gives 9-2-1=6, and
        // the turn after that 6-2=4, so the burn ticks on two turns.
        Assert.Contains("HealthText: HP: 9/12", Run("show"));
        Assert.True(Active("BurnStatusImage"));
        Turn(1);   // 2 damage, then the second burn
        Turn(1);   // 2 damage, and the burn is over
        Assert.Contains("HealthText: HP: 4/12", Run("show"));
        Assert.False(Active("BurnStatusImage"));
    }

    [Fact]
    public void CooldownHidesTheAttackUntilItsTurnsHavePassed()
    {
        Battle(Items.OrbOfPower, Items.OrbOfSpeedrunning);
        // Using the first orb deals 5 and hides it, leaving one button. Confirming with no click
        // uses the other for 3, and one more turn for 3 brings back both buttons. That makes
        // 12-5-3-3=1/12.
        Turn(1);   // 5 damage
        Assert.Equal(1, Attacks());
        Run("call FieldsMinigame(Clone) ConfirmAction", "wait 12");   // the first attack shown is the one picked: 3 damage
        Assert.Equal(1, Attacks());
        Turn(1);
        Assert.Equal(2, Attacks());
        Assert.Contains("HealthText: HP: 1/12", Run("show"));
    }

    [Fact]
    public void RemovingTheFoesStatusEndsItsBurn()
    {
        Battle(Items.Knife, Items.HellsInk);
        Turn(2);   // 2 damage, then the burn's first turn
        // Instantiate makes a copy, so changing its AttackType leaves the loaded Knife asset as it
        // was; putting the copy in slot 0 makes attack button 1 the status removal.
        var douse = Object.Instantiate(Resources.Load<Attack>("Attacks/Knife"));
        douse.AttackType = Attack.AttackTypes.RemoveOpponentStatus;
        Get<FieldsMinigame>("FieldsMinigame(Clone)").AttacksList[0].attack = douse;
        Turn(1);
        // HP stays at 9/12 after the removal turn, and the burn icon is gone.
        Assert.Contains("HealthText: HP: 9/12", Run("show"));
        Assert.False(Active("BurnStatusImage"));
    }

    [Fact]
    public void ChargedAttackOfASecondFoeIsItsOwn()
    {
        NewSave(change: () => DataContainer.ItemsDictionary[Items.Hatchet] = true);
        EnterArea("Fields");
        // The Wolf is added to the minigame's enemy list before Continue starts the battle; it
        // reuses the Stranger's game object name.
        TextProgressor.currentDialogue.minigame.GetComponent<FieldsMinigame>().enemies.Add(new Fighter
            { ENName = "Wolf", gameObjectName = "Stranger", maxHP = 5, enemyAttacks = new List<Attack> { Resources.Load<Attack>("Attacks/Crossbow") } });
        Run("press Continue", "wait 4");
        Turn(1);   // the Wolf takes aim
        Run("click attackButton 1", "call FieldsMinigame(Clone) ConfirmAction");
        // Polls up to 100 times, 0.1 s apart, until the attack display mentions shooting, then
        // checks that the shooter is the Wolf.
        for (int i = 0; i < 100 && !Text("AttackDisplayText").Contains("shoots"); i++) Run("wait 0.1");
        Assert.StartsWith("Wolf shoots", Text("AttackDisplayText"));
    }

    /// <summary>Fields entered with the items held (and the marks that let their attacks be used), to the player's first turn.</summary>
    static void Battle(params Items[] items)
    {
        NewSave(change: () =>
        {
            foreach (var item in items) DataContainer.ItemsDictionary[item] = true;
            DataContainer.DataVariablesDictionary[DataVariables.haveBOR] = DataContainer.DataVariablesDictionary[DataVariables.haveSOC] = true;
        });
        EnterArea("Fields");
        Run("press Continue", "wait 4");
    }

    /// <summary>The player's turn with the n-th attack shown, then the enemy's.</summary>
    static void Turn(int attack) => Run("click attackButton " + attack, "call FieldsMinigame(Clone) ConfirmAction", "wait 12");

    /// <summary>
    /// Only active buttons named attackButton are counted, so attacks hidden by cooldown are left
    /// out.
    /// </summary>
    static int Attacks() => Engine.AllObjects().Count(g => g.activeInHierarchy && g.name == "attackButton");
}
