/*
 * Holds the text showing one dialogue choice and the Choice it stands for, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.VisualNovel.Dialogues;

namespace ObmeRia.BookOfRegrets.PrefabObjects
{
	public class SingleChoiceObject : MonoBehaviour
	{
		public Text SingleChoiceText;
		
		public Choice CorrespondingChoice;
	}//End SingleChoiceObject
}//End ObmeRia.BookOfRegrets.PrefabObjects
