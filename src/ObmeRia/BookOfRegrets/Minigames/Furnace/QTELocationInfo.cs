/*
 * Marks a prompt panel with the screen area its button stands for.
 */
using UnityEngine;

namespace ObmeRia.BookOfRegrets.Minigames.Furnace
{
	public class QTELocationInfo : MonoBehaviour
	{
		public enum InputArea {UpperArea, LeftArea, RightArea, LowerArea};
		public InputArea inputArea;
	}
}
