using System.Collections.Generic;
using System.Linq;
using ObmeRia.BookOfRegrets.Credits;
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine;

public static partial class SceneBuilders
{
    /// <summary>
    /// The credits: the panels (closed until the roll shows them) holding the localized headings,
    /// the slideshow's placeholder sprites under the names the code compares, the skip hint, and
    /// the loading Animator shared by the skip and the loading screen.
    /// </summary>
    static void BuildCredits()
    {
        var screen = Script<CreditsScreen>();
        Script<BeginLoadLevel>().areaAudio = screen.CreditsBGM = Make("CreditsBGM", null, typeof(AudioSource)).GetComponent<AudioSource>();
        Script<LoadingScreenAnimatorFunctions>().loadingAnimator = screen.LoadingScreen = Make("LoadingScreen", null, typeof(Animator)).GetComponent<Animator>();
        var labels = Script<CreditsTextLocalizer>();
        Hide(Place(screen, screen.gameObject, "SkipInfoPanel SkipControllerButtonImage"));
        Place(labels, screen.SkipInfoPanel, "SkipText");

        var slides = Script<CreditsBackgroundDisplays>();
        slides.CharacterSprites = Sprites("angel_of_death butcher cloaked_man girl demon_spirit monster spider angela_shadow");
        slides.AreaBackgroundSprites = Sprites("attic labyrinth furnace fields_light fields_dark");
        slides.ItemSprites = Sprites("book_of_regrets staff_of_confidence hatchet crossbow rope knife water_crest lantern metal_insignia " +
            "demonic_hand devils_heart hells_ink orb_of_life orb_of_power orb_of_wisdom");

        var roll = Script<CreditsProgressor>();
        roll.CreditsPanels = new[] { "BORLocalizedTitleText CreatedByText WithAssistanceFromText ProgrammingText StoryText SoundDesignText",
            "CharacterArtText BackgroundsText ItemArtText EditorText UIDesignText TranslatorsText SpanishTranslationText ChineseTranslationText",
            "VoiceActorsText AngelOfDeathVoiceText ButcherVoiceText GirlVoiceText CloakedManVoiceText DemonVoiceText",
            "VoiceActors2Text SpiderQueenVoiceText MonsterVoiceText FemaleVoiceText MaleVoiceText", "SpecialThanksText ThanksForPlayingText" }
            .Select((headings, i) =>
            {
                var panel = Hidden("CreditsPanel" + (i + 1));
                panel.AddComponent<Animator>();
                Place(labels, panel, headings);
                return panel.AddComponent<CreditsPanel>();
            }).ToList();
        roll.CreditsPanels.ForEach(p => p.TimeDisplayed = 2f);
    }

    /// <summary>Blank placeholder sprites carrying the names given, split by spaces.</summary>
    static List<Sprite> Sprites(string names) => names.Split(' ').Select(n => new Sprite { name = n }).ToList();
}
