/*
 * Fills every credit label on the credits screen with strings for the current language.
 * Localization.Localize(GameSettings.language) must run first, because the texts are then read
 * from Localization's static members; Start and LocalizeToLanguage both keep that order. The
 * localized title label shows text only for languages other than English.
 */
using UnityEngine;
using UnityEngine.UI;
namespace ObmeRia.BookOfRegrets.Localizing
{
    public class CreditsTextLocalizer: MonoBehaviour
    {

        /// <summary>
        /// All Text fields are Inspector references. An unassigned one throws when
        /// LocalizeTitleText reaches it, and every label after it stays unchanged.
        /// </summary>
        public Text SkipText;
        public Text BORLocalizedTitleText;
        public Text CreatedByText;
        public Text WithAssistanceFromText;
        public Text ProgrammingText;
        public Text StoryText;
        public Text SoundDesignText;
        public Text CharacterArtText;
        public Text BackgroundsText;
        public Text ItemArtText;
        public Text EditorText;
        public Text UIDesignText;
        public Text TranslatorsText;
        public Text SpanishTranslationText;
        public Text ChineseTranslationText;
        public Text VoiceActorsText;
        public Text VoiceActors2Text;
        public Text AngelOfDeathVoiceText;
        public Text ButcherVoiceText;
        public Text GirlVoiceText;
        public Text CloakedManVoiceText;
        public Text DemonVoiceText;
        public Text SpiderQueenVoiceText;
        public Text MonsterVoiceText;
        public Text FemaleVoiceText;
        public Text MaleVoiceText;
        public Text SpecialThanksText;
        public Text ThanksForPlayingText;

        void Start()
        {
            Localization.Localize(GameSettings.language);
            LocalizeTitleText();
        }

        public void LocalizeTitleText()
        {
            // For English the extra title label is set to an empty string, so it shows nothing.
            if (GameSettings.language != Languages.English)
            {
                BORLocalizedTitleText.text = Localization.TheBookOfRegretsTitle;
            }
            else
            {
                BORLocalizedTitleText.text = string.Empty;
            }

            SkipText.text = Localization.Skip;
            CreatedByText.text = Localization.CreatedBy;
            WithAssistanceFromText.text = Localization.WithAssistanceFrom;
            ProgrammingText.text = Localization.Programming;
            StoryText.text = Localization.Story;
            SoundDesignText.text = Localization.SoundDesign;
            CharacterArtText.text = Localization.CharacterArt;
            BackgroundsText.text = Localization.Backgrounds;
            ItemArtText.text = Localization.ItemArt;
            EditorText.text = Localization.Editor;
            UIDesignText.text = Localization.UIDesign;
            TranslatorsText.text = Localization.Translators;
            SpanishTranslationText.text = Localization.SpanishTranslation;
            ChineseTranslationText.text = Localization.ChineseTranslation;
            VoiceActorsText.text = Localization.VoiceActors;
            // Both voice-actor headings use the same Localization.VoiceActors string.
            VoiceActors2Text.text = Localization.VoiceActors;
            AngelOfDeathVoiceText.text = Localization.AngelOfDeath;
            ButcherVoiceText.text = Localization.Butcher;
            GirlVoiceText.text = Localization.Girl;
            CloakedManVoiceText.text = Localization.CloakedMan;
            DemonVoiceText.text = Localization.Demon;
            SpiderQueenVoiceText.text = Localization.SpiderQueen;
            MonsterVoiceText.text = Localization.Monster;
            FemaleVoiceText.text = Localization.FemaleVoice;
            MaleVoiceText.text = Localization.MaleVoice;
            SpecialThanksText.text = Localization.SpecialThanks;
            ThanksForPlayingText.text = Localization.ThanksForPlaying;
        }
        
        /// <summary>
        /// This refreshes the labels after GameSettings.language changes at runtime. Calling
        /// LocalizeTitleText alone would reuse the strings from the previous Localize call.
        /// </summary>
        public void LocalizeToLanguage()
        {
            Localization.Localize(GameSettings.language);
            LocalizeTitleText();
        }
    }
}
