using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Minigames.Fields;
using ObmeRia.BookOfRegrets.Minigames.General;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class SceneBuilders
{
    /// <summary>The general minigame prefab: its canvas, a child that it copies, carries the refs.</summary>
    static GeneralMinigame Game(string name)
    {
        var game = new GameObject("GeneralMinigame").AsPrefab().AddComponent<GeneralMinigame>();
        game.MinigameName = name;
        game.GeneralMinigameCanvas = Make("GeneralMinigameCanvas", game.gameObject, typeof(GeneralMinigameRefs));
        return game;
    }

    /// <summary>
    /// The Fields battle prefab: its canvas with the refs and the Confirm button, the attack and
    /// status prefabs, and the area's Stranger as the one enemy.
    /// </summary>
    static FieldsMinigame FieldsBattle()
    {
        var battle = new GameObject("FieldsMinigame").AsPrefab().AddComponent<FieldsMinigame>();
        var canvas = battle.FieldsMinigameCanvas = Make("FieldsMinigameCanvas", battle.gameObject);
        var refs = canvas.AddComponent<FieldsMinigameRefs>();
        Place(refs, canvas, "AttackInfoText AttackDisplayText BattleAttacksBSFX StatusPanels FieldsMinigameAnimator AttacksPanel BattleSoundsAudio");
        refs.SFX = new List<AudioSource> { refs.BattleSoundsAudio };
        Place(refs, Make("ConfirmButton", canvas, typeof(Button)), "ConfirmAttackText");
        battle.AttackObjectPrefab = new GameObject("AttackObject").AsPrefab();
        var button = Place(battle.AttackObjectPrefab.AddComponent<AttackObject>(), battle.AttackObjectPrefab, "attackButton")[0];
        button.AddComponent<Image>();
        button.AddComponent<EventTrigger>();
        battle.StatusObjectPrefab = new GameObject("StatusObject").AsPrefab();
        battle.StatusObjectPrefab.AddComponent<StatusObject>();
        battle.enemies = new List<Fighter>
        {
            new Fighter { ENName = "Stranger", gameObjectName = "Stranger", maxHP = 12, enemyAttacks = new List<Attack> { Resources.Load<Attack>("Attacks/Strike") } },
        };
        return battle;
    }
}
