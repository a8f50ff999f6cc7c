/*
 * Builds one area scene in code, along with the dialogue it plays on arrival. BuildArea creates
 * the root objects and hands shared Animators, AudioSources and handlers to the scripts that need
 * them. It then asks AreaDialogue for the first blocks. AreaDialogue writes the return and
 * first-visit blocks, and AreaJob replaces the first visit's entry with an area-specific job block
 * for some scenes. Blocks, lines, choices, branches and conditions all come from the small helpers
 * at the end, and those helpers attach ConditionLists and ChoiceLists to the line's own
 * GameObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObmeRia.BookOfRegrets.BORAchievements;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.Minigames.ControlRoom;
using ObmeRia.BookOfRegrets.PlatformDependent;
using ObmeRia.BookOfRegrets.PrefabObjects;
using ObmeRia.VisualNovel.Dialogues;
using ObmeRia.VisualNovel.Minigames;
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
        // The EventSystem root is what lets the Buttons and EventTriggers made below receive
        // pointer and controller input.
        Make("EventSystem", null, typeof(EventSystem));
        // This single Animator becomes the mainAnimator of AnimatorFunctions, AreaInitializer and
        // SettingsHandler, so all three drive the same canvas.
        var canvas = Make("MainCanvas", null, typeof(Animator)).GetComponent<Animator>();
        // One AudioSource is shared by BeginLoadLevel, LevelLoader and AudioHandler.BGM, so
        // loading and settings act on the same music.
        var music = Make("AreaAudio", null, typeof(AudioSource)).GetComponent<AudioSource>();
        // The arrow and the container are consumed later: the arrow by TextProgressor, and the
        // container by both TextProgressor and LoadFirstDialogueBlock.
        var arrow = Make("ContinueArrow", null, typeof(Animator));
        var container = Make("DialogueContainer", null);
        Make("ChoiceLayoutGroup", null);
        Make("ChoiceTimer", null, typeof(Animator), typeof(ChoiceTimer));
        // Script<T> makes a root named after the type, so each script here sits on its own object.
        Script<BeginLoadLevel>().areaAudio = music;
        Script<LevelLoader>().AreaAudio = music;
        var audio = Script<AudioHandler>();
        audio.BGM = music;
        var labels = Script<TextLocalizer>();

        var menu = Script<AnimatorFunctions>();
        menu.mainAnimator = canvas;
        // Place creates the named children and fills the component's members of the same names,
        // because menu.logPanel is read on the next line. Hide then starts both children inactive.
        Hide(Place(menu, menu.gameObject, "logPanel popUpPanelBackground"));
        // The log texts belong to TextLocalizer but sit under the log panel, so they show only
        // with it.
        Place(labels, menu.logPanel.gameObject, "CloseLogText ScrollLogsText");
        // The chained assignment makes labels.AreaParams and area the same component.
        var area = labels.AreaParams = Script<AreaParameters>();
        area.sceneName = scene;
        // The animator's object is named Stranger, the same name the opening line puts in
        // d.character for its CharacterAnim case.
        area.characterAnimators = new List<Animator> { Make("Stranger", null, typeof(Animator)).GetComponent<Animator>() };
        Hide(Place(area, area.gameObject, "areaMapGlow"));

        var init = Script<AreaInitializer>();
        var settings = init.settingsHandler = Script<SettingsHandler>();
        init.mainAnimator = settings.mainAnimator = canvas;
        init.areaParameters = settings.areaParameters = area;
        // Place returns the created objects in the order named, so [0] is areaName, which gains an
        // Animation component.
        Place(init, init.gameObject, "areaName")[0].AddComponent<Animation>();
        // init.areaName was filled by the Place call above, so DisableObject targets that same
        // object.
        Script<DisableObject>().thisGameObject = init.areaName;
        settings.ButtonSFXNormal = Script<ButtonSoundEffects>();
        // Reflection collects every public SettingsHandler field whose name starts with
        // bloodSplat. Each new field of that kind is therefore placed and hidden without touching
        // this list.
        var splats = typeof(SettingsHandler).GetFields().Select(f => f.Name).Where(n => n.StartsWith("bloodSplat"));
        // The splat names are joined with spaces, the format Place splits, and map and
        // itemGetPanel are added to the same hidden batch.
        Hide(Place(settings, settings.gameObject, string.Join(" ", splats) + " map itemGetPanel"));
        // These texts are children of settings.map, which exists only because the previous line
        // created it.
        Place(labels, settings.map, "DDText TCText WFText DLHText CHText ATText LBText CRText FRText FDText MapText");
        Place(settings, settings.itemGetPanel, "itemGetNameText itemGetImageBig");
        Place(labels, settings.itemGetPanel, "GotNewItemText CloseGotNewItemText");
        // Hidden gives an inactive root; the children placed under it stay unseen until the panel
        // is activated.
        var items = Hidden("ItemsPanel");
        Place(settings, items, "itemContent ItemNameText ItemDescriptionText ItemImageBig");
        Place(labels, items, "ItemsText CloseItemsPanelText");
        var journals = Hidden("JournalsPanel");
        // Enumerable.Range(1, 24) produces JournalEntry1 through JournalEntry24, and all of them
        // start hidden.
        Hide(Place(settings, journals, string.Join(" ", Enumerable.Range(1, 24).Select(i => "JournalEntry" + i))));
        // The scrollbar is AnimatorFunctions' member, yet it is placed inside the journals panel.
        Place(menu, journals, "journalsScrollbar");
        Place(labels, journals, "JournalsText CloseJournalsPanelText ScrollJournalsText");
        var options = Hidden("OptionsPanel");
        Place(labels, options, "OptionsText MasterVolumeText BGMText SFXText VoiceVolumeText VoiceText VoiceOnText VoiceOffText " +
            "ControlTypeText TouchToggleText MouseToggleText KeyboardToggleText ControllerToggleText IconSetText LanguageText MenusPanel " +
            "MenusOnText MenusOffText CloseOptionsPanelText");
        var platform = Script<PlatformController>();
        // The method group labels.LocalizeToLanguage is passed along with the audio and platform
        // handlers, so the options can call it later.
        BuildOptions(options, audio, platform, labels.LocalizeToLanguage);
        Place(labels, Hidden("ReturnToMainMenuPanel"), "ReturnToMainMenuWarningText ReturnYesText ReturnCancelText");
        // This is the item-slot prefab SettingsHandler instantiates: an ItemObject with a "New!"
        // indicator child and an EventTrigger for pointer events.
        var slot = new GameObject("ItemObject").AsPrefab();
        Place(slot.AddComponent<ItemObject>(), slot, "NewItemTextIndicator")[0].AddComponent<Text>().text = "New!";
        slot.AddComponent<EventTrigger>();
        settings.itemObjectPrefab = slot;

        var progressor = Script<TextProgressor>();
        progressor.settingsHandler = settings;
        progressor.continueArrow = arrow;
        progressor.DialogueContainer = container;
        // LogsContent goes under the log panel made at the top, so TextProgressor's log entries
        // appear in that panel.
        Place(progressor, menu.logPanel.gameObject, "LogsContent");
        // The log-entry prefab carries only a LogTextObject component.
        progressor.LogTextObjectPrefab = new GameObject("LogTextObject").AsPrefab();
        progressor.LogTextObjectPrefab.AddComponent<LogTextObject>();

        var first = Script<LoadFirstDialogueBlock>();
        first.dialogueContainer = container;
        // The area's item is the Items value with the same number as the scene. For example, the
        // Scenes member numbered 3 yields the Items member numbered 3.
        Items item = (Items)(int)scene;
        // The list holds the return-visit block first, then the first-visit entry.
        first.dialogueBlocks = AreaDialogue(scene, item).ToList();
        // The condition lists pair with those blocks by position. Has(item) goes with the return
        // visit, and the empty list, which has no condition, goes with the first visit. Both lists
        // are components on the loader's own object.
        first.conditionList = new List<ConditionList> { Conditions(first.gameObject, Has(item)), Conditions(first.gameObject) };

        var detector = Script<ControllerDetector>();
        // The detector shares PlatformController's toggle and its group, and reading .group needs
        // the toggle in place once BuildOptions has run.
        detector.ControllerToggle = platform.ControllerToggle;
        detector.ControllerToggleGroup = platform.ControllerToggle.group;
        var icons = Script<ControllerIconChanger>();
        // The two corner images are created on the icon changer and then handed to
        // SettingsHandler, so both components point at the same objects.
        Place(icons, icons.gameObject, "TopLeftControllerImage TopRightControllerImage");
        settings.TopLeftControllerImage = icons.TopLeftControllerImage;
        settings.TopRightControllerImage = icons.TopRightControllerImage;
        // These three scripts need no wiring, only a root named after their type.
        foreach (var t in new[] { typeof(TimeController), typeof(PopInHelper), typeof(LoadingScreenAnimatorFunctions) })
            Make(t.Name, null, t);
    }

    /// <summary>
    /// The area's dialogue blocks: first the return visit (chosen when the area's item is held),
    /// then the first visit (opened by the area's own job where it has one), whose lines reach the item get, skippable, showable-if, speaker,
    /// the additional cases and a branch on health.
    /// </summary>
    static DialogueBlock[] AreaDialogue(Scenes scene, Items item)
    {
        // The localized area name is read once and spliced into several lines below.
        string place = Localization.GetLocalizedAreaName(scene);
        // Quiet is the block every ending here reaches. Because it is also in the loop at the end
        // of this method, its own last line leads back to quiet.
        var quiet = Block("Quiet", ("The " + place + " is quiet.", null));
        var again = Block("Again", ("* is back in the " + place + ".", null));
        // The Calm block's ItemRemove takes back the area's own item, the same one the opening
        // grants.
        var calm = Block("Calm", ("The Stranger takes the gift back and walks away.", d => { d.additionalCase = AdditionalCase.ItemRemove; d.removeItem = item; }));
        // Each Fight line carries a different additional case. They run in turn: boss defeat on
        // cloakAlive, a flag, a special flag, a permanent flag, and then stopping background
        // sound.
        var fight = Block("Fight",
            ("* strikes back, and the Stranger falls.", d => { d.additionalCase = AdditionalCase.BossDefeat; d.editableParam = DataVariables.cloakAlive; }),
            ("A vision flickers, then fades.", d => { d.additionalCase = AdditionalCase.ChangeParam; d.editableParam = DataVariables.sawVision; d.newParamCond = true; }),
            ("Somewhere, someone laughs.", d => { d.additionalCase = AdditionalCase.ChangeSpecialParam; d.editableSpecialParam = SpecialDataVariables.JokeEnding; d.newParamCond = true; }),
            ("* finds a torn journal page.", d => { d.additionalCase = AdditionalCase.ChangePermanentParam; d.editablePermanentParam = PermanentVariables.PermJournalSetA; d.newParamCond = true; }),
            ("The dripping stops.", d => d.additionalCase = AdditionalCase.EndBackgroundSFX));
        var opening = Block("Opening",
            ("* wakes up in the " + place + ". Someone is watching.", d =>
            {
                // The CharacterAnim case uses the character name and the Appear animation. The
                // sound clip is a blank named clip flagged as background SFX, which the Fight
                // block's EndBackgroundSFX line stops.
                d.additionalCase = AdditionalCase.CharacterAnim;
                d.character = "Stranger";
                d.characterAnim = CharAnimParams.Appear;
                d.audible = new AudioClip { name = "Dripping" };
                d.isBackgroundSfx = true;
            }),
            ("At last you wake, *.", d => { d.speakerEN = "Stranger"; d.achievementCase = AchievementCase.CheckForUnlock; d.checkForAchievement = AchievementTitles.AchHealthNut; }),
            ("* takes what lay at the Stranger's feet.", d => { d.specialCase = SpecialCase.ItemGet; d.getItem = item; }),
            ("There is nothing left to take.", d => { d.specialCase = SpecialCase.Skippable; d.skipOnCondition = Conditions(d.gameObject, Has(item)); }),
            ("Keep it close, *.", d => { d.speakerEN = "Stranger"; d.specialCase = SpecialCase.ShowableIf; d.skipOnCondition = Conditions(d.gameObject, Has(item)); }),
            ("The Stranger lashes out at *!", d =>
            {
                // ChangeParamInt with Decrement and an amount of 1 lowers health by one. For
                // example, 10 becomes 9.
                d.additionalCase = AdditionalCase.ChangeParamInt;
                d.editableParamInt = DataVariableIntegers.health;
                d.changeParamIntIncrementType = IncrementTypes.Decrement;
                d.amount = 1;
            }),
            ("Pain runs down *'s arm.", d => { d.additionalCase = AdditionalCase.ScreenEffect; d.screenEffectType = ScreenEffects.TakeDamage; }),
            ("...", d =>
            {
                // The BranchList component lives on this line's object and is made before its
                // branches are assigned.
                d.specialCase = SpecialCase.Branch;
                d.branchList = d.gameObject.AddComponent<BranchList>();
                // The check is health below 10. If health was 10 before the lashing, the decrement
                // above leaves it at 9, and the listed first branch's condition holds, leading to
                // Fight. If health was 12, it drops to 11 and only the unconditioned branch, Calm,
                // applies.
                var hurt = new Condition { conditionType = ConditionTypes.IntCheckLessThan, dataVariableInteger = DataVariableIntegers.health, checkInt = 10 };
                d.branchList.branchList = new List<Branch>
                {
                    new Branch { conditionList = Conditions(d.gameObject, hurt), goToDialogueBlock = fight.gameObject },
                    new Branch { goToDialogueBlock = calm.gameObject },
                };
            }));
        // The last line of each of these four blocks is pointed at quiet, so every path through
        // them ends there.
        foreach (var block in new[] { quiet, again, calm, fight })
            block.dialogues.Last().nextDialogueBlock = quiet.gameObject;
        // When AreaJob returns null, ?? falls back to the opening. When it returns a job, the
        // opening is not in the array and is reached only through the job's own blocks.
        return new[] { again, AreaJob(scene, opening) ?? opening };
    }

    /// <summary>
    /// The block that opens the first visit of an area with a job of its own (a minigame, a choice,
    /// a way out), its lines leading on to the opening; null for an area without one.
    /// </summary>
    static DialogueBlock AreaJob(Scenes scene, DialogueBlock opening)
    {
        // Each case returns a fresh block tree, and scenes not listed get null.
        switch (scene)
        {
            case Scenes.ControlRoom: return ControlRoomJob(opening);
            case Scenes.TortureChamber:
                // The Torture Chamber grants the Rope and then changes scene to the Hidden Room;
                // none of its lines lead to the opening.
                return Block("Passage",
                    ("Chains hang from the walls of the Torture Chamber.", null),
                    ("* pulls a rope from the rack.", d => { d.specialCase = SpecialCase.ItemGet; d.getItem = Items.Rope; }),
                    ("Behind the rack, a passage leads down.", null),
                    ("...", d => { d.specialCase = SpecialCase.SceneChange; d.goToScene = Scenes.HiddenRoom; }));
            case Scenes.HiddenRoom:
                // Climb ends the game through the BOR ending into Credits, and Fall ends in
                // GameOver.
                var climb = Block("Climb",
                    ("* ties the rope and climbs out into the light.", null),
                    ("...", d => { d.specialCase = SpecialCase.SpecialSceneChange; d.specialSceneChangeCase = SpecialSceneChangeCase.EndingBOR; d.goToScene = Scenes.Credits; }));
                var fall = Block("Fall",
                    ("* slips and falls into the dark.", null),
                    ("...", d => d.specialCase = SpecialCase.GameOver));
                // The pit branches on holding the Rope, which the Torture Chamber's passage
                // grants. Without it, the unconditioned branch leads to Fall.
                return Block("Pit",
                    ("The passage ends at a deep pit in the Hidden Room.", null),
                    ("...", d =>
                    {
                        d.specialCase = SpecialCase.Branch;
                        d.branchList = d.gameObject.AddComponent<BranchList>();
                        d.branchList.branchList = new List<Branch>
                        {
                            new Branch { conditionList = Conditions(d.gameObject, Has(Items.Rope)), goToDialogueBlock = climb.gameObject },
                            new Branch { goToDialogueBlock = fall.gameObject },
                        };
                    }));
            case Scenes.Attic:
                // The Attic block's second line opens the illusion minigame, and no block here is
                // set to lead to the opening.
                return Block("Attic",
                    ("Dust hangs over the Attic. An old screen hums in the corner.", null),
                    ("* reaches for the screen.", d => { d.specialCase = SpecialCase.Minigame; d.minigame = AtticIllusion(); }));
            case Scenes.Church: return MinigameJob("Church", DragAndDropPuzzle(), opening, "Shards of a stained-glass window lie under its empty frame.",
                "The window is whole again, and light falls on the altar.", "* leaves the shards where they lie.");
            case Scenes.Fields: return MinigameJob("Battle", FieldsBattle(), opening, "The Stranger steps out of the tall grass, ready to fight.",
                "The Stranger falls into the grass and does not rise.", "* collapses, and the Stranger walks away.");
            case Scenes.Fields2: return MinigameJob("Game", Game("Cross the Fields"), opening, "A scarecrow dares * to a game.",
                "* wins, and the scarecrow bows.", "* loses, and the scarecrow laughs.");
            case Scenes.Waterfall: return WaterfallChoice(opening);
            case Scenes.DimlyLitHallway: return HallwayWalk(opening);
            // FurnaceMinigamePrefab also receives the opening, alongside the success and failure
            // blocks MinigameJob sets.
            case Scenes.Furnace: return MinigameJob("Furnace", FurnaceMinigamePrefab(opening), opening, "The furnace roars, and something crawls out of the flames!",
                "* slams the furnace door on the creature.", "The creature's claws rake *'s back.");
            case Scenes.Labyrinth: return MinigameJob("Labyrinth", LabyrinthMinigamePrefab(), opening, "The labyrinth's floor gives way ahead of *.",
                "* lands on the far side.", "* falls short and hits the ground hard.");
            // Null tells AreaDialogue to use the opening block as the first-visit entry.
            default: return null;
        }
    }

    /// <summary>
    /// The Control Room's code panel: the minigame holding the canvas it copies, and a block for
    /// each way it ends, each leading on to the opening.
    /// </summary>
    static DialogueBlock ControlRoomJob(DialogueBlock opening)
    {
        var game = new GameObject("ControlRoomMinigame").AsPrefab().AddComponent<ControlRoomMinigame>();
        // The canvas is a child of the minigame prefab and carries the ControlRoomMinigameRefs,
        // which Place fills next.
        var canvas = game.ControlRoomMinigameCanvas = Make("ControlRoomMinigameCanvas", game.gameObject, typeof(ControlRoomMinigameRefs));
        var panel = canvas.GetComponent<ControlRoomMinigameRefs>();
        // The inner Place creates ControlsInfoPanel under the canvas, and its [0] becomes the
        // parent of the six images and texts.
        Place(panel, Place(panel, canvas, "ControlsInfoPanel")[0],
            "PressButtonImage BackspaceImage ExitMinigameImage PressButtonText BackspaceText ExitMinigameText");
        // Each of the five result fields gets its own one-line block, and every one of them leads
        // on to the opening.
        game.DialogueBlock3219 = Result("Door", "Far below, the door to the Furnace grinds open.", opening);
        game.DialogueBlock1337 = Result("Orb", "A hatch opens and an orb rolls out to *.", opening);
        game.DialogueBlock6969 = Result("Cache", "A wall panel slides aside on a hidden cache.", opening);
        game.DialogueBlockThreeFails = Result("Alarm", "An alarm wails through the Control Room.", opening);
        game.dialogueBlockFailure = Result("Leave", "* steps away from the panel.", opening);
        return Block("ControlRoom",
            ("A control panel hums against the wall of the Control Room.", null),
            ("...", d => { d.specialCase = SpecialCase.Minigame; d.minigame = game.gameObject; }));
    }

    /// <summary>
    /// A crest found in the shallows, then a timed choice: throw it into the falls (its item is
    /// removed), walk on, or climb the falls (shown only with the Rope); waiting too long freezes *.
    /// </summary>
    static DialogueBlock WaterfallChoice(DialogueBlock opening)
    {
        // The four outcome blocks all lead on to the opening, so the choice only changes the line
        // shown and any item removal.
        var thrown = Result("Thrown", "The crest sinks into the falls.", opening);
        var walked = Result("Walked", "* turns away from the falls.", opening);
        var climbed = Result("Climbed", "* climbs the rope up the falls.", opening);
        var froze = Result("Froze", "The roar grows louder, and * freezes.", opening);
        return Block("Shallows",
            ("* hears the roar of the Waterfall.", null),
            ("A crest glints in the shallows.", d => { d.specialCase = SpecialCase.ItemGet; d.getItem = Items.WaterCrest; }),
            ("What will * do with the crest?", d =>
            {
                // The Climb choice's ConditionList is attached to this line's object, and Throw
                // removes the WaterCrest granted on the line before.
                var list = Choices(d,
                    new Choice { choiceTextEN = "Walk on", priority = 3, goToDialogueBlock = walked },
                    new Choice { choiceTextEN = "Climb the falls", conditionList = Conditions(d.gameObject, Has(Items.Rope)), goToDialogueBlock = climbed },
                    new Choice { choiceTextEN = "Throw it into the falls", additionalCase = AdditionalCase.ItemRemove, removeItem = Items.WaterCrest, goToDialogueBlock = thrown });
                // Choices returns the ChoiceList so the countdown and the fallback can be set on
                // it here.
                list.countdown = 5;
                list.fallbackChoice = new Choice { goToDialogueBlock = froze };
            }));
    }

    /// <summary>
    /// The hallway's map, and a walk on it: each step is a choice among the ways open from the
    /// player's cell, then the butcher's turn; at a hiding spot * may hide until the butcher passes.
    /// Meeting the butcher or reaching the Church door ends the walk.
    /// </summary>
    static DialogueBlock HallwayWalk(DialogueBlock opening)
    {
        // The map script gets its own root, with MapCover created hidden and three placeholder
        // sprites named for the map images.
        var map = Script<DimlyLitHallwayMap>();
        Hide(Place(map, map.gameObject, "MapCover"));
        map.MapImage1 = new Sprite { name = "DLHMap1" };
        map.MapImage2 = new Sprite { name = "DLHMap2" };
        map.MapImage3 = new Sprite { name = "DLHMap3" };
        var caught = Block("Caught", ("The butcher's cleaver finds *.", null));
        var door = Block("Door", ("* slips through the door to the Church.", null));
        var hall = Block("Hall", ("Heavy footsteps echo through the hallway.", null));
        var ways = Block("Ways", ("Which way will * go?", null));
        var step = Block("Step", ("* takes a step.", null));
        var hide = Block("Hide", ("* hides in the shadows.", d => d.dimlyLitHallwayCase = DimlyLitHallwayCase.PlayerHide));
        var stay = Block("Stay", ("* holds still.", d => d.dimlyLitHallwayCase = DimlyLitHallwayCase.PlayerRemainHidden));
        var leave = Block("Leave", ("* creeps out.", d => d.dimlyLitHallwayCase = DimlyLitHallwayCase.PlayerExitHide));
        // The chained assignment points both the Caught and the Door block at the opening, ending
        // the walk.
        caught.initialDialogue.nextDialogueBlock = door.initialDialogue.nextDialogueBlock = opening.gameObject;
        // Each move leads back to hall, so the butcher check runs after every step, hide, stay or
        // leave.
        foreach (var block in new[] { step, hide, stay, leave })
            block.initialDialogue.nextDialogueBlock = hall.gameObject;
        // Hall's one line checks the butcher before any choice. Its nextDialogueBlock is Ways, and
        // neither branch is unconditioned, unlike the health branch.
        var meet = hall.initialDialogue;
        meet.nextDialogueBlock = ways.gameObject;
        meet.specialCase = SpecialCase.Branch;
        meet.branchList = meet.gameObject.AddComponent<BranchList>();
        meet.branchList.branchList = new List<Branch>
        {
            new Branch { conditionList = Conditions(meet.gameObject, Piece(DimlyLitHallwayPieces.ButcherAtPlayer), Piece(DimlyLitHallwayPieces.PlayerNotHiding)), goToDialogueBlock = caught.gameObject },
            new Branch { conditionList = Conditions(meet.gameObject, Piece(DimlyLitHallwayPieces.ChurchDoor)), goToDialogueBlock = door.gameObject },
        };
        var choose = ways.initialDialogue;
        // Way captures choose, so each direction's conditions attach to the choosing line's
        // object. A direction is offered only where that way is open and the player is not hiding,
        // and it sets the move case before going to Step.
        Choice Way(string text, DimlyLitHallwayPieces way, DimlyLitHallwayCase move) => new Choice { choiceTextEN = text, dimlyLitHallwayCase = move,
            conditionList = Conditions(choose.gameObject, Piece(way), Piece(DimlyLitHallwayPieces.PlayerNotHiding)), goToDialogueBlock = step.gameObject };
        // Seven choices are listed. Hide needs a hiding spot and the player out of hiding, while
        // Stay hidden and Come out need the player already hiding.
        Choices(choose,
            Way("Go north", DimlyLitHallwayPieces.North, DimlyLitHallwayCase.PlayerNorth),
            Way("Go east", DimlyLitHallwayPieces.East, DimlyLitHallwayCase.PlayerEast),
            Way("Go south", DimlyLitHallwayPieces.South, DimlyLitHallwayCase.PlayerSouth),
            Way("Go west", DimlyLitHallwayPieces.West, DimlyLitHallwayCase.PlayerWest),
            new Choice { choiceTextEN = "Hide", conditionList = Conditions(choose.gameObject, Piece(DimlyLitHallwayPieces.HidingSpot), Piece(DimlyLitHallwayPieces.PlayerNotHiding)), goToDialogueBlock = hide.gameObject },
            new Choice { choiceTextEN = "Stay hidden", conditionList = Conditions(choose.gameObject, Piece(DimlyLitHallwayPieces.PlayerHiding)), goToDialogueBlock = stay.gameObject },
            new Choice { choiceTextEN = "Come out", conditionList = Conditions(choose.gameObject, Piece(DimlyLitHallwayPieces.PlayerHiding)), goToDialogueBlock = leave.gameObject });
        // Hall is the entry, so the first thing the walk does is the butcher and door check.
        return hall;
    }

    /// <summary>Makes the line a choice among these, each shown as a button of the choice prefab.</summary>
    static ChoiceList Choices(Dialogue line, params Choice[] choices)
    {
        // The ChoiceList is added to the line's own object, and each call makes a new
        // SingleChoiceObject prefab rather than sharing one.
        line.specialCase = SpecialCase.Choice;
        line.choiceList = line.gameObject.AddComponent<ChoiceList>();
        line.choiceList.choices = choices.ToList();
        line.choiceList.singleChoiceObjectPrefab = Make("SingleChoiceObject", null, typeof(Button), typeof(SingleChoiceObject)).AsPrefab();
        return line.choiceList;
    }

    /// <summary>
    /// A block whose second line opens the minigame; its success and failure blocks lead on to the opening.
    /// </summary>
    static DialogueBlock MinigameJob(string id, MinigameAbstract game, DialogueBlock opening, string intro, string won, string lost)
    {
        // The success and failure blocks are set before the block that opens the minigame is
        // built, and both lead on to the opening.
        game.dialogueBlockSuccess = Result(id + "Won", won, opening);
        game.dialogueBlockFailure = Result(id + "Lost", lost, opening);
        return Block(id, (intro, null), ("...", d => { d.specialCase = SpecialCase.Minigame; d.minigame = game.gameObject; }));
    }

    /// <summary>A one-line block that leads on to the next block.</summary>
    static GameObject Result(string id, string text, DialogueBlock next)
        => Block(id, (text, d => d.nextDialogueBlock = next.gameObject)).gameObject;

    /// <summary>A dialogue block prefab whose lines follow one another; each line may set its cases.</summary>
    static DialogueBlock Block(string id, params (string text, Action<Dialogue> set)[] lines)
    {
        // Each block is its own prefab object, and its lines are children of it.
        var block = new GameObject(id).AsPrefab().AddComponent<DialogueBlock>();
        block.dialogueBlockIdentifier = id;
        block.dialogues = new List<Dialogue>();
        foreach (var (text, set) in lines)
        {
            // Lines are named with the id and a count from 1; a Fight block, for example, gives
            // Fight1 through Fight5.
            var line = Make(id + (block.dialogues.Count + 1), block.gameObject, typeof(Dialogue)).GetComponent<Dialogue>();
            line.textEN = text;
            // The setter runs after the line object exists, so it can attach components to
            // d.gameObject; a null setter leaves the line plain.
            set?.Invoke(line);
            // Each new line is linked as the previous line's nextDialogue, chaining the lines in
            // the order given.
            if (block.dialogues.Count > 0) block.dialogues.Last().nextDialogue = line;
            block.dialogues.Add(line);
        }
        // A block needs at least one line; with none, dialogues[0] throws.
        block.initialDialogue = block.dialogues[0];
        return block;
    }

    static ConditionList Conditions(GameObject on, params Condition[] conditions)
    {
        // Each call adds a new ConditionList component, so one object can carry several, as the
        // hallway's choosing line does.
        var list = on.AddComponent<ConditionList>();
        list.conditionList = conditions.ToList();
        return list;
    }

    static Condition Has(Items item) => new Condition { conditionType = ConditionTypes.ItemCheck, mustHaveItem = item };

    static Condition Piece(DimlyLitHallwayPieces piece) => new Condition { conditionType = ConditionTypes.DimlyLitHallwayCheck, dimlyLitHallwayPiece = piece };

    /// <summary>
    /// Script makes a root object named after T that carries only T.
    /// </summary>
    static T Script<T>() where T : Component => Make(typeof(T).Name, null, typeof(T)).GetComponent<T>();

    /// <summary>Objects that the scene holds inactive until the code shows them.</summary>
    static void Hide(params GameObject[] objects)
    {
        foreach (var go in objects) go.SetActive(false);
    }

    static GameObject Hidden(string name)
    {
        var go = Make(name, null);
        // The object is deactivated as soon as it is made, so children placed under it later are
        // hidden along with it.
        go.SetActive(false);
        return go;
    }
}
