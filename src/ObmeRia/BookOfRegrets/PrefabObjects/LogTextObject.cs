/*
 * Holds the speaker and dialogue text fields for one log entry, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.PrefabObjects
{
	public class LogTextObject : MonoBehaviour
	{
		public Text SpeakerText;
		public Text DialogueText;
	}//End LogTextObject
}//End ObmeRia.BookOfRegrets.PrefabObjects
