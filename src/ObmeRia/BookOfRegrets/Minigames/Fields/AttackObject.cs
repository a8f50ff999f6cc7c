/*
 * Pairs an attack button and its highlight object with an Attack that is set from code and hidden
 * from the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets.ItemData;

namespace ObmeRia.BookOfRegrets.Minigames.Fields
{
	public class AttackObject : MonoBehaviour
	{
		public Button attackButton;
		public GameObject highlightedAttackIndicator;
		
		[HideInInspector]
		public Attack attack;
	}//End AttackObject
}//End ObmeRia.BookOfRegrets.Minigames.Fields
