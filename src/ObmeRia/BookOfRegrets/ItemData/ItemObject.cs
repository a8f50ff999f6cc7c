/*
 * Holds the scene references for one item slot: its Items enum value and Item data, its image and
 * button, a highlight object with its animator, and a new-item text object.
 */
using ObmeRia.BookOfRegrets.ItemData;
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets.Data;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.Serialization;

namespace ObmeRia.BookOfRegrets.ItemData
{
    public class ItemObject : MonoBehaviour
    {
        public Items ItemsEnum;
        public Image ItemImage;
        
        public GameObject HighlightedIndicator;
        public Animator HighlightedAnimator;
        public GameObject NewItemTextIndicator;
        public Button ItemButton;
        
        public Item ThisItem;
    }//End ItemObject
}//End ObmeRia.BookOfRegrets.ItemData
