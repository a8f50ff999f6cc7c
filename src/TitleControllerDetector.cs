/*
 * Switches the title screen to controller mode the first time controller input is seen. While the
 * title screen, main menu or a pop-up is showing, Update checks for controller input.
 * TurnOnControllerMode then plays the pop-in animation and sound, records the control type in
 * GameSettings and DataContainer, and selects the controller toggle. The switched flag is copied
 * into GameSettings and read back in Awake, so once it is set, detection stays off on later loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;

public class TitleControllerDetector : MonoBehaviour
{
	public const string CONTROLLER_CHECK = "ControllerCheck";
    public const string CONTROLLER_CHECK_JOYSTICK = "ControllerCheckJoystick";
	public const string POP_IN_ANIM = "EnterPopIn";
	
	private static bool alreadySwitchedToController = false;
	
	public TitleScreenAnimatorFunctions titleScreenAnimatorFunctions;
	
	public Animator ControllerDetectedAnimator;
	public GameObject ContinueButton;
	public Text PressAnywhereToBeginText;
	public Toggle ControllerToggle;
	public ToggleGroup ControllerToggleGroup;
	
	public AudioSource ControllerDetectedAudio;
	
	private void Awake()
	{
		alreadySwitchedToController = GameSettings.alreadySwitchedToController;
	}//End Awake()
	
	private void Start()
	{
		// Start runs after every Awake, so a controller type already chosen in settings turns off
		// detection without showing the pop-in.
		if(GameSettings.controlType == ControlTypes.Controller)
		{
			alreadySwitchedToController = true;
			GameSettings.alreadySwitchedToController = true;
		}
	}//End Start()
	
	private void Update()
	{
		if(!alreadySwitchedToController)
		{
			if(titleScreenAnimatorFunctions.titleScreenState == TitleScreenAnimatorFunctions.TitleScreenStates.TitleScreen ||
			   titleScreenAnimatorFunctions.titleScreenState == TitleScreenAnimatorFunctions.TitleScreenStates.MainMenu ||
			   titleScreenAnimatorFunctions.titleScreenState == TitleScreenAnimatorFunctions.TitleScreenStates.PopUp)
            {
                // The button check comes first. Otherwise a joystick axis tilt past 0.5 in either
                // direction counts, so -0.7 switches and 0.3 does not.
                if(Input.GetButtonDown(CONTROLLER_CHECK))
                {
                    TurnOnControllerMode();
                }
                else if(Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) > 0.5f || Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) < -0.5f)
                {
                    TurnOnControllerMode();
                }
            }
		}
	}//End Update()
	
	private void TurnOnControllerMode()
    {
		ControllerDetectedAnimator.SetBool(POP_IN_ANIM, true);
		ControllerDetectedAudio.Play();
		GameSettings.controlType = ControlTypes.Controller;
		DataContainer.ControlType = ControlTypes.Controller;
		// Clearing the group first keeps the other control-type toggles from staying on alongside
		// the controller toggle.
		ControllerToggleGroup.SetAllTogglesOff();
		ControllerToggle.isOn = true;
		alreadySwitchedToController = true;
		GameSettings.alreadySwitchedToController = true;
		
        // Only the main menu gets a selected button, so the controller has a starting point; on
        // the title screen, the prompt text is replaced with its localized version instead.
        if(titleScreenAnimatorFunctions.titleScreenState == TitleScreenAnimatorFunctions.TitleScreenStates.MainMenu)
        {
            EventSystem.current.SetSelectedGameObject(ContinueButton);
        }//End if mainmenu
        else if (titleScreenAnimatorFunctions.titleScreenState == TitleScreenAnimatorFunctions.TitleScreenStates.TitleScreen)
        {
            PressAnywhereToBeginText.text = Localization.PressAnywhereToBegin;
        }//End if press to begin
    }//End TurnOnControllerMode()
}//End TitleControllerDetector
