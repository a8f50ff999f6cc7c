/*
 * Configures the title screen's platform elements and tracks the premium upgrade. Awake shows the
 * Google panel and buttons and the cloud saves button, and shows the premium button only while
 * GameSettings.premium is false. It also hides the mouse and keyboard panels and sets explicit
 * navigation between the touch and controller toggles. SetToPremium, which also runs from the
 * premium-upgrade-success event while the object is enabled, hides the purchase button, shows the
 * premium element, and stores the flag under "premiumupgrade".
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObmeRia.BookOfRegrets.PlatformDependent
{
	public class TitlePlatformController : MonoBehaviour
	{
		public GameObject GoogleSpecific,
		GoogleLeaderboardsButton,
		GoogleAchievementsButton,
		GoogleDownloadSavesButton,
		GoogleUploadSavesButton,
		iOSSpecific,
		iOSLeaderboardsButton,
		iOSAchievementsButton,
		iOSDownloadSavesButton,
		iOSUploadSavesButton,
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
		
		public GameObject PremiumButton;
		public GameObject PremiumUserElement;
		public GameObject CloudSavesButton;
		
		private void OnEnable()
		{
			// Subscribing here and removing the handler in OnDisable keeps a disabled or destroyed
			// controller from receiving the event.
			EventManager.onPremiumUpgradeSuccess += SetToPremium;
		}//End OnEnable()
		
		private void OnDisable()
		{
			EventManager.onPremiumUpgradeSuccess -= SetToPremium;
		}//End OnDisable()
		
		private void Awake()
		{
			GoogleSpecific.SetActive(true);
			GoogleLeaderboardsButton.SetActive(true);
			GoogleAchievementsButton.SetActive(true);
			GoogleDownloadSavesButton.SetActive(true);
			GoogleUploadSavesButton.SetActive(true);
			CloudSavesButton.SetActive(true);
			
			// The premium button is only turned on here, never off, so its scene default decides
			// what a premium user sees.
			if(!GameSettings.premium)
			{
				PremiumButton.SetActive(true);
			}
			
			MousePanel.SetActive(false);
			KeyboardPanel.SetActive(false);
			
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
		}//End Awake()
		
		public void SetToPremium()
		{
			Debug.Log("Turning ON premium!");
			PremiumButton.SetActive(false);
			PremiumUserElement.SetActive(true);
			// PlayerPrefs.Save writes the flag to disk right away instead of waiting for the
			// application to quit.
			PlayerPrefsX.SetBool("premiumupgrade", true);
			PlayerPrefs.Save();
			GameSettings.premium = true;
		}//End SetToPremium()
		
		/// <summary>
		/// This clears the premium element, the stored flag and GameSettings.premium, but does not
		/// call PlayerPrefs.Save and leaves the premium button unchanged.
		/// </summary>
		public void TurnOffPremium()
		{
			Debug.Log("Turning OFF premium!");
			PremiumUserElement.SetActive(false);
			PlayerPrefsX.SetBool("premiumupgrade", false);
			GameSettings.premium = false;
		}//End TurnOffPremium()
		
		public void TurnOffPremiumAvailable()
		{
			Debug.Log("Cannot determine premium state.");
			PremiumButton.SetActive(false);
		}//End TurnOffPremiumAvailable()
	}//End TitlePlatformController
}//End ObmeRia.BookOfRegrets.PlatformDependent
