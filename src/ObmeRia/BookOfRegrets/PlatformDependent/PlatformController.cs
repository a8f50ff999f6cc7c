/*
 * Sets up the settings menu once, on Awake. It hides the log and menu button panels when
 * GameSettings.menus is off and always hides the mouse and keyboard panels. It then wires explicit
 * gamepad navigation between the touch and controller toggles. Because this runs only in Awake,
 * later changes to GameSettings.menus do not update the panels.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.PlatformDependent
{
	public class PlatformController : MonoBehaviour
	{	
		public GameObject LogButtonPanel,
		MenuButtonPanel,
		ControlTypePanel,
		TouchPanel;
		public Toggle TouchToggle;
		public GameObject MousePanel;
		public Toggle MouseToggle;
		public GameObject KeyboardPanel;
		public Toggle KeyboardToggle;
		public GameObject ControllerPanel;
		public Toggle ControllerToggle;
		public GameObject IconSetPanel;
		public Toggle IconSetAToggle;
		public Toggle IconSetBToggle;
		public Slider VoiceSlider;
		public Toggle EnglishToggle;
		
		private void Awake()
		{
			if(GameSettings.menus)
			{
				Debug.Log("Menus are on!");
			}
			else
			{
				Debug.Log("Menus are off!");
				LogButtonPanel.SetActive(false);
				MenuButtonPanel.SetActive(false);
			}
			
			MousePanel.SetActive(false);
			KeyboardPanel.SetActive(false);
			
			// The two toggles point left and right at each other and up to the voice slider. Down
			// leads to icon set A from touch and to icon set B from controller.
			Navigation touchToggleNavigation = new Navigation();
			touchToggleNavigation.mode = Navigation.Mode.Explicit;
			touchToggleNavigation.selectOnUp = VoiceSlider;
			touchToggleNavigation.selectOnRight = ControllerToggle;
			touchToggleNavigation.selectOnDown = IconSetAToggle;
			TouchToggle.navigation = touchToggleNavigation;
			
			Navigation controllerToggleNavigation = new Navigation();
			controllerToggleNavigation.mode = Navigation.Mode.Explicit;
			controllerToggleNavigation.selectOnUp = VoiceSlider;
			controllerToggleNavigation.selectOnLeft = TouchToggle;
			controllerToggleNavigation.selectOnDown = IconSetBToggle;
			ControllerToggle.navigation = controllerToggleNavigation;
		}
	}
}
