/*
 * Detects the first controller input, during play or in a menu, and switches the game to
 * controller mode once. Update tests a controller button and a joystick axis only while the static
 * flag is false. TurnOnControllerMode then sets the control type in GameSettings and
 * DataContainer, plays the pop-in animation and sound, turns on the controller toggle and moves UI
 * focus. The flag is mirrored in GameSettings.alreadySwitchedToController, which Awake reads back,
 * so later scenes skip detection.
 */
using UnityEngine;

public class ControllerDetector : MonoBehaviour
{
    public const string CONTROLLER_CHECK = "ControllerCheck";
    public const string CONTROLLER_CHECK_JOYSTICK = "ControllerCheckJoystick";

    public const string POP_IN_ANIM = "EnterPopIn";

    public Animator ControllerDetectedAnimator;

    public GameObject ItemsButton;
    GameObject choiceLayoutGroup;

    //The controller toggle in the options menu.
    public UnityEngine.UI.Toggle ControllerToggle;
    public UnityEngine.UI.ToggleGroup ControllerToggleGroup;

    public AudioSource ControllerDetectedAudio;

    // Static, so that it will be passed from Intro to Main Menu to Main Game.
    static bool alreadySwitchedToController = false;

    void Awake()
    {
        // Reloads the flag from GameSettings so that a switch made in an earlier scene keeps
        // detection off here.
        alreadySwitchedToController = GameSettings.alreadySwitchedToController;

        if (choiceLayoutGroup == null)
        {
            choiceLayoutGroup = GameObject.Find("ChoiceLayoutGroup");
        }
    }

    void Start()
    {
        // A game that already uses a controller needs no detection, so both flags are raised
        // before the first Update.
        if ( GameSettings.controlType == ControlTypes.Controller )
        {
            alreadySwitchedToController = true;
            GameSettings.alreadySwitchedToController = true;
        }
    }

    void Update()
    {
        if ( !alreadySwitchedToController )
        {
            // Gameplay (Normal or Choice state with no menu open) and open menus (Normal or PopUp
            // menu state) run the same input tests; any other state gets no detection.
            if ((GameState.state == GameState.States.Normal ||
                GameState.state == GameState.States.Choice) &&
                (GameState.menuState == GameState.MenuStates.NotInMenu))
            {
                // The joystick counts only beyond ±0.5, so an axis value of 0.3 does not switch
                // modes while 0.6 or -0.6 does.
                if (Input.GetButtonDown(CONTROLLER_CHECK))
                {
                    TurnOnControllerMode();
                }
                else if (Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) > 0.5f ||
                    Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) < -0.5f)
                {
                    TurnOnControllerMode();
                }
            }
            else if ( GameState.menuState == GameState.MenuStates.Normal ||
                      GameState.menuState == GameState.MenuStates.PopUp)
            {
                if (Input.GetButtonDown(CONTROLLER_CHECK))
                {
                    TurnOnControllerMode();
                }
                else if (Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) > 0.5f ||
                          Input.GetAxis(CONTROLLER_CHECK_JOYSTICK) < -0.5f)
                {
                    TurnOnControllerMode();
                }
            }
        }
    }

    void TurnOnControllerMode()
    {
        ControllerDetectedAnimator.SetBool(POP_IN_ANIM, true);
        ControllerDetectedAudio.Play();
        GameSettings.controlType = ControlTypes.Controller;
        ObmeRia.BookOfRegrets.Data.DataContainer.ControlType = ControlTypes.Controller;

        // Clearing the group first leaves only the controller toggle on.
        ControllerToggleGroup.SetAllTogglesOff();
        ControllerToggle.isOn = true;

        alreadySwitchedToController = true;
        GameSettings.alreadySwitchedToController = true;

        if ( GameState.state == GameState.States.Choice &&
             GameState.menuState == GameState.MenuStates.NotInMenu )
        {
            // GetComponentsInChildren includes the group's own Transform at index 0, so index 1 is
            // its first child, which receives UI focus.
            Transform[] children = choiceLayoutGroup.GetComponentsInChildren<Transform>();

            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(children[1].gameObject);
        }
        else if (GameState.menuState == GameState.MenuStates.Normal )
        {
            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(ItemsButton);
        }
    }
}
