/*
 * Holds the references for one quick-time-event button and the input area it is assigned from
 * code.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.Minigames.Furnace
{
	public class QTEButtonObject : MonoBehaviour
	{
		public Animator QTEButtonAnimator;

        public Button QTEButton;

        public Text QTEPressText;

        public GameObject QTEInputPanel;

        public Image QTEInputImage;

        [HideInInspector]
        public QTELocationInfo.InputArea QTEInputArea;

        public void PressedQTEButton()
        {
            // Destroy takes effect at the end of the frame, so the event raised on the next line
            // still runs from this object.
            Destroy(gameObject);
            EventManager.RaisePressedQTEButton();
        }//End PressedQTEButton()
	}//End QTEButtonObject
}//End namespace ObmeRia.BookOfRegrets.Minigames.Furnace
