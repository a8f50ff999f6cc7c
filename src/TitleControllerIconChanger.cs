/*
 * Shows or hides the scroll hint panels for stats and achievements and picks their icon to match
 * the control type and console. Awake applies the current GameSettings values, and while the
 * object is enabled, the control-type-changed event reapplies them. A controller gets a
 * right-stick sprite for Xbox or PlayStation, a keyboard gets a key sprite, and mouse or touch
 * hide both panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleControllerIconChanger : MonoBehaviour
{
	public GameObject ControllerScrollStatsPanel;
	public Image ScrollStatsImage;
	
	public GameObject ControllerScrollAchievementsPanel;
	public Image ScrollAchievementsImage;
	
	private void Awake()
	{
		// Awake runs before OnEnable subscribes, so this call sets the starting icons; later
		// changes arrive through the event.
		TitleChangeControllerIcons(GameSettings.controlType, GameSettings.consoleType);
	}//End Awake
	
	private void OnEnable()
	{
		EventManager.onControlTypeChanged += TitleChangeControllerIcons;
	}//End OnEnable
	
	private void OnDisable()
	{
		EventManager.onControlTypeChanged -= TitleChangeControllerIcons;
	}//End OnDisable
	
	public void TitleChangeControllerIcons(ControlTypes newControlType, ConsoleTypes newConsoleType)
	{
		// A control type not listed below leaves the panels and sprites as they were.
		switch(newControlType)
		{
			case ControlTypes.Controller:
				ControllerScrollStatsPanel.SetActive(true);
				
				ControllerScrollAchievementsPanel.SetActive(true);
				
				// Both generations of each console share one sprite, so only the brand decides the
				// icon.
				switch(newConsoleType)
				{
					case ConsoleTypes.XboxOne:
					case ConsoleTypes.Xbox360:
						ScrollStatsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
						
						ScrollAchievementsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
						break;
					case ConsoleTypes.PlayStation4:
					case ConsoleTypes.PlayStation3:
						ScrollStatsImage.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_right_stick");
						
						ScrollAchievementsImage.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_right_stick");
						break;
					// Any other console value falls back to the Xbox sprite and logs a warning.
					default:
						Debug.Log("<color=red><b>Invalid console type in TitleControllerIconChanger. Setting to Xbox defaults.</b></color>");
						ScrollStatsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
						
						ScrollAchievementsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
						break;
				}//End switch
				break;
			case ControlTypes.Keyboard:
				ControllerScrollStatsPanel.SetActive(true);
				
				ControllerScrollAchievementsPanel.SetActive(true);
				
				ScrollStatsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/keys_p_L");
				
				ScrollAchievementsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/keys_p_L");
				break;
			case ControlTypes.Mouse:
				ControllerScrollStatsPanel.SetActive(false);
				
				ControllerScrollAchievementsPanel.SetActive(false);
				break;
			case ControlTypes.TouchMode:
				ControllerScrollStatsPanel.SetActive(false);
				
				ControllerScrollAchievementsPanel.SetActive(false);
				break;
		}//End switch
	}//End TitleChangeControllerIcons
}//End TitleControllerIconChanger
