using UnityEngine;

namespace ObmeRia.BookOfRegrets.ItemData
{
    /// <summary>
    /// The class that contains all the data for an item
    /// </summary>
    public class Item : MonoBehaviour
    {
        /*
         *      COMPONENTS
         */
        public Items ItemsEnum;
        /// <summary>
        /// Holds the text for the active language. SetLocalizedItemInfo overwrites it from the
        /// per-language fields below.
        /// </summary>
        public string itemName;
        public string itemNameEN;
        public string itemNameFR;
        public string itemNameSP;
        public string itemNameGR;
        public string itemNameIT;
        public string itemNameCZ;
        public string itemNameRS;
        public string itemNameJP;
        public string itemNameCN;
        public string itemNameCN_T;
        public string itemNameKR;

        /// <summary>
        /// Same scheme as the name: the active-language description, filled from the per-language
        /// fields.
        /// </summary>
        public string itemDescription;
        public string itemDescriptionEN;
        public string itemDescriptionFR;
        public string itemDescriptionSP;
        public string itemDescriptionGR;
        public string itemDescriptionIT;
        public string itemDescriptionCZ;
        public string itemDescriptionRS;
        public string itemDescriptionJP;
        public string itemDescriptionCN;
        public string itemDescriptionCN_T;
        public string itemDescriptionKR;

        public Sprite itemImageSmall;
        public Sprite itemImageBig;
        public int itemNumber;

        /// <summary>
        /// What should be shown to the player for this item's info?
        /// <para>This is for when the player wants to see other languages or for testing built games.</para>
        /// </summary>
        public bool viewAllLanguages;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Item()
        {

        }

        /// <summary>
        /// Constructed constructor for the Item class
        /// </summary>
        /// <param name="iName"></param>
        /// <param name="iDesc"></param>
        /// <param name="iiS"></param>
        /// <param name="iiB"></param>
        /// <param name="iNum"></param>
        public Item(string iName, string iDesc, Sprite iiS, Sprite iiB, int iNum)
        {
            // Only the active-language fields are set here. The per-language fields stay null, so
            // a later SetLocalizedItemInfo call replaces these values with null.
            itemName = iName;
            itemDescription = iDesc;
            itemImageSmall = iiS;
            itemImageBig = iiB;
            itemNumber = iNum;
        }

        /// <summary>
        /// Assigns the appropriate localized string to the item info.
        /// </summary>
        public void SetLocalizedItemInfo()
        {
            // The active name and description are copies. They do not follow a later language
            // change until this method runs again.
            switch (GameSettings.language)
            {
                case Languages.English: itemName = itemNameEN; itemDescription = itemDescriptionEN; break;
                case Languages.French: itemName = itemNameFR; itemDescription = itemDescriptionFR; break;
                case Languages.Spanish: itemName = itemNameSP; itemDescription = itemDescriptionSP; break;
                case Languages.German: itemName = itemNameGR; itemDescription = itemDescriptionGR; break;
                case Languages.Italian: itemName = itemNameIT; itemDescription = itemDescriptionIT; break;
                case Languages.Czech: itemName = itemNameCZ; itemDescription = itemDescriptionCZ; break;
                case Languages.Russian: itemName = itemNameRS; itemDescription = itemDescriptionRS; break;
                case Languages.Japanese: itemName = itemNameJP; itemDescription = itemDescriptionJP; break;
                case Languages.Chinese: itemName = itemNameCN; itemDescription = itemDescriptionCN; break;
                case Languages.ChineseTraditional: itemName = itemNameCN_T; itemDescription = itemDescriptionCN_T; break;
                case Languages.Korean: itemName = itemNameKR; itemDescription = itemDescriptionKR; break;
                // Any language with no case here, including one added to Languages later, logs in
                // red and falls back to the English fields.
                default: Debug.Log("<color=red><b>Invalid language when trying to assign item localization. Setting to English.</b></color>"); itemName = itemNameEN; itemDescription = itemDescriptionEN; break;
            }
        }
    }
}
