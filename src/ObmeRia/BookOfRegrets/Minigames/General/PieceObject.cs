/*
 * Holds a piece's image and its checkmark and cross objects, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Minigames.General
{
	public class PieceObject : MonoBehaviour
	{
		public Image PieceObjectImage;
		
		public GameObject PieceCheckmark;
		
		public GameObject PieceCross;
	}//End PieceObject
}//End ObmeRia.BookOfRegrets.Minigames.General
