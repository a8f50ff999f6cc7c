using System;
using System.Collections.Generic;
using System.Linq;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.PlatformDependent;
using ObmeRia.BookOfRegrets.PrefabObjects;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.ScreenEffectTypes;
using ObmeRia.VisualNovel.TextProgression;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class SceneBuilders
{
    /// <summary>
    /// Every area of Scenes: the objects the area scripts find by name, the scripts joined as the
    /// scene joins them, the prefabs they instantiate, and a few dialogue lines for the area jobs.
    /// Roots wake in the order made: the save is read first, and listeners come before senders.
    /// </summary>
    static void BuildArea(Scenes scene)
    {
        Make("EventSystem", null, typeof(EventSystem));
        var canvas = Make("MainCanvas", null, typeof(Animator)).GetComponent<Animator>();
        var music = Make("AreaAudio", null, typeof(AudioSource)).GetComponent<AudioSource>();
        var arrow = Make("ContinueArrow", null, typeof(Animator));
        var container = Make("DialogueContainer", null);
        Make("ChoiceLayoutGroup", null);
        Script<BeginLoadLevel>().areaAudio = music;
        Script<LevelLoader>().AreaAudio = music;
        Script<AudioHandler>().BGM = music;
        var labels = Script<TextLocalizer>();

        var menu = Script<AnimatorFunctions>();
        menu.mainAnimator = canvas;
        Hide(Place(menu, menu.gameObject, "logPanel popUpPanelBackground"));
        Place(labels, menu.logPanel.gameObject, "CloseLogText ScrollLogsText");
        var area = labels.AreaParams = Script<AreaParameters>();
        area.sceneName = scene;
        area.characterAnimators = new List<Animator> { Make("Stranger", null, typeof(Animator)).GetComponent<Animator>() };
        Hide(Place(area, area.gameObject, "areaMapGlow"));

        var init = Script<AreaInitializer>();
        var settings = init.settingsHandler = Script<SettingsHandler>();
        init.mainAnimator = settings.mainAnimator = canvas;
        init.areaParameters = settings.areaParameters = area;
        Place(init, init.gameObject, "areaName")[0].AddComponent<Animation>();
        Script<DisableObject>().thisGameObject = init.areaName;
        settings.ButtonSFXNormal = Script<ButtonSoundEffects>();
        var splats = typeof(SettingsHandler).GetFields().Select(f => f.Name).Where(n => n.StartsWith("bloodSplat"));
        Hide(Place(settings, settings.gameObject, string.Join(" ", splats) + " map itemGetPanel"));
        Place(labels, settings.map, "DDText TCText WFText DLHText CHText ATText LBText CRText FRText FDText MapText");
        Place(settings, settings.itemGetPanel, "itemGetNameText itemGetImageBig");
        Place(labels, settings.itemGetPanel, "GotNewItemText CloseGotNewItemText");
        var items = Hidden("ItemsPanel");
        Place(settings, items, "itemContent ItemNameText ItemDescriptionText ItemImageBig");
        Place(labels, items, "ItemsText CloseItemsPanelText");
        var journals = Hidden("JournalsPanel");
        Place(settings, journals, string.Join(" ", Enumerable.Range(1, 24).Select(i => "JournalEntry" + i)));
        Place(menu, journals, "journalsScrollbar");
        Place(labels, journals, "JournalsText CloseJournalsPanelText ScrollJournalsText");
        Place(labels, Hidden("OptionsPanel"), "OptionsText MasterVolumeText BGMText SFXText VoiceVolumeText VoiceText VoiceOnText VoiceOffText " +
            "ControlTypeText TouchToggleText MouseToggleText KeyboardToggleText ControllerToggleText IconSetText LanguageText MenusPanel " +
            "MenusOnText MenusOffText CloseOptionsPanelText");
        Place(labels, Hidden("ReturnToMainMenuPanel"), "ReturnToMainMenuWarningText ReturnYesText ReturnCancelText");
        var slot = new GameObject("ItemObject").AsPrefab();
        Place(slot.AddComponent<ItemObject>(), slot, "NewItemTextIndicator")[0].AddComponent<Text>().text = "New!";
        slot.AddComponent<EventTrigger>();
        settings.itemObjectPrefab = slot;

        var progressor = Script<TextProgressor>();
        progressor.settingsHandler = settings;
        progressor.continueArrow = arrow;
        progressor.DialogueContainer = container;
        Place(progressor, menu.logPanel.gameObject, "LogsContent");
        progressor.LogTextObjectPrefab = new GameObject("LogTextObject").AsPrefab();
        progressor.LogTextObjectPrefab.AddComponent<LogTextObject>();

        var first = Script<LoadFirstDialogueBlock>();
        first.dialogueContainer = container;
        Items item = (Items)(int)scene;
        first.dialogueBlocks = AreaDialogue(scene, item).ToList();
        first.conditionList = new List<ConditionList> { Conditions(first.gameObject, Has(item)), Conditions(first.gameObject) };

        foreach (var t in new[] { typeof(TimeController), typeof(PopInHelper), typeof(PlatformController), typeof(ControllerDetector),
            typeof(ControllerIconChanger), typeof(LoadingScreenAnimatorFunctions) })
            Make(t.Name, null, t);
    }

    /// <summary>
    /// The area's dialogue blocks: first the return visit (chosen when the area's item is held),
    /// then the first visit (opened by the area's own job where it has one), whose lines reach the item get, skippable, showable-if, speaker,
    /// the additional cases and a branch on health.
    /// </summary>
    static DialogueBlock[] AreaDialogue(Scenes scene, Items item)
    {
        string place = Localization.GetLocalizedAreaName(scene);
        var quiet = Block("Quiet", ("The " + place + " is quiet.", null));
        var again = Block("Again", ("* is back in the " + place + ".", null));
        var calm = Block("Calm", ("The Stranger takes the gift back and walks away.", d => { d.additionalCase = AdditionalCase.ItemRemove; d.removeItem = item; }));
        var fight = Block("Fight",
            ("* strikes back, and the Stranger falls.", d => { d.additionalCase = AdditionalCase.BossDefeat; d.editableParam = DataVariables.cloakAlive; }),
            ("A vision flickers, then fades.", d => { d.additionalCase = AdditionalCase.ChangeParam; d.editableParam = DataVariables.sawVision; d.newParamCond = true; }),
            ("Somewhere, someone laughs.", d => { d.additionalCase = AdditionalCase.ChangeSpecialParam; d.editableSpecialParam = SpecialDataVariables.JokeEnding; d.newParamCond = true; }),
            ("* finds a torn journal page.", d => { d.additionalCase = AdditionalCase.ChangePermanentParam; d.editablePermanentParam = PermanentVariables.PermJournalSetA; d.newParamCond = true; }),
            ("The dripping stops.", d => d.additionalCase = AdditionalCase.EndBackgroundSFX));
        var opening = Block("Opening",
            ("* wakes up in the " + place + ". Someone is watching.", d =>
            {
                d.additionalCase = AdditionalCase.CharacterAnim;
                d.character = "Stranger";
                d.characterAnim = CharAnimParams.Appear;
                d.audible = new AudioClip { name = "Dripping" };
                d.isBackgroundSfx = true;
            }),
            ("At last you wake, *.", d => d.speakerEN = "Stranger"),
            ("* takes what lay at the Stranger's feet.", d => { d.specialCase = SpecialCase.ItemGet; d.getItem = item; }),
            ("There is nothing left to take.", d => { d.specialCase = SpecialCase.Skippable; d.skipOnCondition = Conditions(d.gameObject, Has(item)); }),
            ("Keep it close, *.", d => { d.speakerEN = "Stranger"; d.specialCase = SpecialCase.ShowableIf; d.skipOnCondition = Conditions(d.gameObject, Has(item)); }),
            ("The Stranger lashes out at *!", d =>
            {
                d.additionalCase = AdditionalCase.ChangeParamInt;
                d.editableParamInt = DataVariableIntegers.health;
                d.changeParamIntIncrementType = IncrementTypes.Decrement;
                d.amount = 1;
            }),
            ("Pain runs down *'s arm.", d => { d.additionalCase = AdditionalCase.ScreenEffect; d.screenEffectType = ScreenEffects.TakeDamage; }),
            ("...", d =>
            {
                d.specialCase = SpecialCase.Branch;
                d.branchList = d.gameObject.AddComponent<BranchList>();
                var hurt = new Condition { conditionType = ConditionTypes.IntCheckLessThan, dataVariableInteger = DataVariableIntegers.health, checkInt = 10 };
                d.branchList.branchList = new List<Branch>
                {
                    new Branch { conditionList = Conditions(d.gameObject, hurt), goToDialogueBlock = fight.gameObject },
                    new Branch { goToDialogueBlock = calm.gameObject },
                };
            }));
        foreach (var block in new[] { quiet, again, calm, fight })
            block.dialogues.Last().nextDialogueBlock = quiet.gameObject;
        return new[] { again, AreaJob(scene, opening) ?? opening };
    }

    /// <summary>
    /// The block that opens the first visit of an area with a job of its own (a minigame, a choice,
    /// a way out), its lines leading on to the opening; null for an area without one.
    /// </summary>
    static DialogueBlock AreaJob(Scenes scene, DialogueBlock opening)
    {
        switch (scene)
        {
            case Scenes.Furnace:
                return Block("Furnace", ("The furnace roars, and something crawls out of the flames!", null),
                    ("* runs for the door.", d => { d.specialCase = SpecialCase.Minigame; d.minigame = FurnaceMinigamePrefab(opening); }));
            case Scenes.Labyrinth:
                return Block("Labyrinth", ("The labyrinth's floor gives way ahead of *.", null),
                    ("* jumps.", d => { d.specialCase = SpecialCase.Minigame; d.minigame = LabyrinthMinigamePrefab(opening); }));
            default: return null;
        }
    }

    /// <summary>A dialogue block prefab whose lines follow one another; each line may set its cases.</summary>
    static DialogueBlock Block(string id, params (string text, Action<Dialogue> set)[] lines)
    {
        var block = new GameObject(id).AsPrefab().AddComponent<DialogueBlock>();
        block.dialogueBlockIdentifier = id;
        block.dialogues = new List<Dialogue>();
        foreach (var (text, set) in lines)
        {
            var line = Make(id + (block.dialogues.Count + 1), block.gameObject, typeof(Dialogue)).GetComponent<Dialogue>();
            line.textEN = text;
            set?.Invoke(line);
            if (block.dialogues.Count > 0) block.dialogues.Last().nextDialogue = line;
            block.dialogues.Add(line);
        }
        block.initialDialogue = block.dialogues[0];
        return block;
    }

    static ConditionList Conditions(GameObject on, params Condition[] conditions)
    {
        var list = on.AddComponent<ConditionList>();
        list.conditionList = conditions.ToList();
        return list;
    }

    static Condition Has(Items item) => new Condition { conditionType = ConditionTypes.ItemCheck, mustHaveItem = item };

    static T Script<T>() where T : Component => Make(typeof(T).Name, null, typeof(T)).GetComponent<T>();

    /// <summary>Objects that the scene holds inactive until the code shows them.</summary>
    static void Hide(params GameObject[] objects)
    {
        foreach (var go in objects) go.SetActive(false);
    }

    static GameObject Hidden(string name)
    {
        var go = Make(name, null);
        go.SetActive(false);
        return go;
    }
}
