/*
 * Shows a slideshow of background, character and item artwork behind the credits, limited to what
 * the player has unlocked. In Awake, it removes sprites for unvisited areas, the unreached ending
 * and unobtained items from the inspector-assigned lists. When the area-load event fires, a
 * coroutine waits eight seconds, then runs twelve steps that cycle through background, character
 * and item. Each step picks a random remaining sprite, fires its animator trigger and removes that
 * sprite so it never repeats.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.Credits
{
    public class CreditsBackgroundDisplays : MonoBehaviour
    {
        public Image CharacterImage;
        public Animator CharacterAnimator;

        public Image BackgroundImage;
        public Animator BackgroundAnimator;

        public Image ItemImage;
        public Animator ItemAnimator;

        public List<Sprite> CharacterSprites;
        public List<Sprite> AreaBackgroundSprites;
        public List<Sprite> ItemSprites;

        public const string BACKGROUND = "Background";
        public const string CHARACTER = "Character";
        public const string ITEM = "Item";

        /// <summary>
        /// Twelve steps spread over three kinds gives four of each. Total run time is 8 + 12 × 7.5
        /// = 98 seconds.
        /// </summary>
        public const int MAX_DISPLAYS = 12;

        void Awake()
        {
            DeactivateListContentBasedOnObtained();
        }

        void OnEnable()
        {
            // Paired with the unsubscribe in OnDisable, so only an enabled instance reacts to the
            // event and a disabled one is not called back.
            EventManager.onAreaLoadCompleted += StartBeginDisplayBackgroundInfo;
        }

        void OnDisable()
        {
            EventManager.onAreaLoadCompleted -= StartBeginDisplayBackgroundInfo;
        }

        /// <summary>
        /// Filtering relies on sprite asset names matching these exact strings. A sprite renamed in
        /// the editor stays in its list whether or not it was unlocked.
        /// </summary>
        void DeactivateListContentBasedOnObtained()
        {
            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.EndingANGELA])
            {
                // If no sprite has this name, Find returns null and Remove(null) simply returns
                // false, so a missing asset does not fail here.
                CharacterSprites.Remove(CharacterSprites.Find(i => i.name == "angela_shadow"));
            }

            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.PermAT_visited])
            {
                AreaBackgroundSprites.Remove(AreaBackgroundSprites.Find(i => i.name == "attic"));
            }

            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.PermLB_visited])
            {
                AreaBackgroundSprites.Remove(AreaBackgroundSprites.Find(i => i.name == "labyrinth"));
            }

            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.PermFR_visited])
            {
                AreaBackgroundSprites.Remove(AreaBackgroundSprites.Find(i => i.name == "furnace"));
            }

            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.PermFD_visited])
            {
                AreaBackgroundSprites.Remove(AreaBackgroundSprites.Find(i => i.name == "fields_light"));
            }

            if (!DataContainer.PermanentVariablesDictionary[PermanentVariables.PermFD2_visited])
            {
                AreaBackgroundSprites.Remove(AreaBackgroundSprites.Find(i => i.name == "fields_dark"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermBookOfRegrets])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "book_of_regrets"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermStaffOfConfidence])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "staff_of_confidence"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermHatchet])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "hatchet"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermCrossbow])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "crossbow"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermRope])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "rope"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermKnife])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "knife"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermWaterCrest])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "water_crest"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermLantern])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "lantern"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermMetalInsignia])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "metal_insignia"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermDemonicHand])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "demonic_hand"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermDevilsHeart])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "devils_heart"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermHellsInk])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "hells_ink"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermOrbOfLife])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "orb_of_life"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermOrbOfPower])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "orb_of_power"));
            }

            if (!DataContainer.PermanentItemsDictionary[PermanentItems.PermOrbOfWisdom])
            {
                ItemSprites.Remove(ItemSprites.Find(i => i.name == "orb_of_wisdom"));
            }
        }

        void StartBeginDisplayBackgroundInfo()
        {
            StartCoroutine(BeginDisplayBackgroundInfo());
        }

        IEnumerator BeginDisplayBackgroundInfo()
        {
            // The first image appears eight seconds after the area load completes.
            yield return new WaitForSeconds(8f);

            for (int i = 0; i < MAX_DISPLAYS; i++)
            {
                // The remainder picks the kind for each step: i = 0, 3, 6, 9 are backgrounds, 1,
                // 4, 7, 10 are characters, and 2, 5, 8, 11 are items.
                switch (i % 3)
                {
                    case 0:

                        if (AreaBackgroundSprites.Count > 0)
                        {
                            // The integer overload of Random.Range excludes its upper bound, so
                            // the index stays within 0 to Count − 1.
                            Sprite randBackground = AreaBackgroundSprites[UnityEngine.Random.Range(0, AreaBackgroundSprites.Count)];

                            BackgroundImage.sprite = randBackground;
                            BackgroundAnimator.SetTrigger(BACKGROUND);

                            // Removing the shown sprite prevents repeats. A list with fewer than
                            // four entries runs empty, and its later steps show nothing.
                            AreaBackgroundSprites.Remove(randBackground);
                        }

                        // The wait sits outside the if, so each step lasts 7.5 seconds even when
                        // its list is empty and nothing changes.
                        yield return new WaitForSeconds(7.5f);

                        break;

                    case 1:

                        if (CharacterSprites.Count > 0)
                        {
                            Sprite randCharacter = CharacterSprites[UnityEngine.Random.Range(0, CharacterSprites.Count)];

                            // The image is resized before the new sprite is assigned, so the
                            // sprite appears at the size chosen for that character.
                            ReadjustmentCharacterImageToCharacter(randCharacter.name);

                            CharacterImage.sprite = randCharacter;
                            CharacterAnimator.SetTrigger(CHARACTER);

                            CharacterSprites.Remove(randCharacter);
                        }

                        yield return new WaitForSeconds(7.5f);

                        break;

                    case 2:

                        if (ItemSprites.Count > 0)
                        {
                            Sprite randItem = ItemSprites[UnityEngine.Random.Range(0, ItemSprites.Count)];

                            ItemImage.sprite = randItem;
                            ItemAnimator.SetTrigger(ITEM);

                            ItemSprites.Remove(randItem);
                        }

                        yield return new WaitForSeconds(7.5f);

                        break;
                }
            }
        }

        /// <summary>
        /// Sets the character image's RectTransform size from the sprite name, because the artwork
        /// has different proportions. For example, "spider" gets a wide 1400 × 1100 box, while
        /// "girl" gets 800 × 1000.
        /// </summary>
        void ReadjustmentCharacterImageToCharacter(string characterName)
        {
            switch (characterName)
            {
                case "angel_of_death":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(900f, 1150f);
                    break;

                case "butcher":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(850f, 1200f);
                    break;

                case "cloaked_man":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(900f, 1100f);
                    break;

                case "girl":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(800f, 1000f);
                    break;

                case "demon_spirit":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(800f, 1100f);
                    break;

                case "monster":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(1000f, 1000f);
                    break;

                case "spider":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(1400f, 1100f);
                    break;

                case "angela_shadow":
                    CharacterImage.rectTransform.sizeDelta = new Vector2(800f, 1000f);
                    break;

                // An unrecognised name is logged and given the same 900 × 1150 size as
                // "angel_of_death", so the image still shows.
                default:
                    Debug.Log("<color=red><b>Invalid constant data character name string. Using AOD default.</b></color>");
                    CharacterImage.rectTransform.sizeDelta = new Vector2(900f, 1150f);
                    break;
            }
        }
    }
}
