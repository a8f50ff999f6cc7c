/*
 * Shows, hides and re-skins the input-hint icons on several UI panels to match the current control
 * scheme and console family. Awake applies the values already stored in GameSettings. While the
 * component is enabled it also listens to EventManager.onControlTypeChanged, so later switches go
 * through the same ChangeControllerIcons method. Controller and Keyboard switch every hint on and
 * load sprites from Resources, while Mouse and TouchMode switch them all off and leave the sprites
 * as they were. The method keeps no state of its own and sets UI objects directly, so calling it
 * twice with the same arguments gives the same result.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllerIconChanger: MonoBehaviour
{
    /// <summary>
    /// The Image fields and the two panel objects are set in the Inspector. The Controller and
    /// Keyboard branches of ChangeControllerIcons touch every one of them, so an unassigned field
    /// stops that call with an exception partway through and leaves the remaining hints unchanged.
    /// </summary>
    public Image TopLeftControllerImage;
    public Image TopRightControllerImage;
    /// <summary>
    /// This is toggled as a whole GameObject rather than through an Image; its icon comes from the
    /// separate ScrollButtonImage field.
    /// </summary>
    public GameObject ScrollButtonInfoPanel;
    public Image CloseLogPanelControllerButton;
    /// <summary>
    /// Only its sprite is ever set here; this class never activates or hides its GameObject
    /// directly.
    /// </summary>
    public Image ScrollButtonImage;
    public Image CloseItemsPanelControllerButton;
    public Image CloseJournalsPanelControllerButton;
    /// <summary>
    /// This follows the same pattern as ScrollButtonInfoPanel: the panel is toggled, and
    /// ScrollJournalsImage carries the icon.
    /// </summary>
    public GameObject ControllerScrollJournalsPanel;
    public Image ScrollJournalsImage;
    public Image CloseOptionsPanelControllerButton;

    /// <summary>
    /// Awake runs before OnEnable, so the icons match the stored settings even though the event
    /// only fires on a later change.
    /// </summary>
    void Awake()
    {
        ChangeControllerIcons(GameSettings.controlType, GameSettings.consoleType);
    }

    void OnEnable()
    {
        // The event is static, so the handler stays in the class-wide invocation list until it is
        // removed.
        EventManager.onControlTypeChanged += ChangeControllerIcons;
    }

    void OnDisable()
    {
        // Removing the handler here keeps a disabled or destroyed instance from receiving the
        // static event and touching its UI references.
        EventManager.onControlTypeChanged -= ChangeControllerIcons;
    }

    /// <summary>
    /// Visibility is chosen by newControlType and sprites by newConsoleType, and newConsoleType is
    /// read only in the Controller branch. The outer switch has no default, so any ControlTypes
    /// value other than the four listed changes nothing.
    /// </summary>
    public void ChangeControllerIcons(ControlTypes newControlType, ConsoleTypes newConsoleType)
    {
        switch(newControlType)
        {
            case (ControlTypes.Controller):
                TopLeftControllerImage.gameObject.SetActive(true);
                TopRightControllerImage.gameObject.SetActive(true);
                CloseLogPanelControllerButton.gameObject.SetActive(true);
                ScrollButtonInfoPanel.SetActive(true);
                CloseItemsPanelControllerButton.gameObject.SetActive(true);
                CloseJournalsPanelControllerButton.gameObject.SetActive(true);
                ControllerScrollJournalsPanel.SetActive(true);
                CloseOptionsPanelControllerButton.gameObject.SetActive(true);
                // For example, ControlTypes.Controller with ConsoleTypes.PlayStation3 shows all
                // hints and falls through to the PlayStation4 label's body, which loads the L1,
                // R1, circle and right-stick sprites.
                switch(newConsoleType)
                {
                    // Stacked case labels share one body, so both Xbox models get identical
                    // sprites.
                    case(ConsoleTypes.XboxOne):
                    case(ConsoleTypes.Xbox360):
                        TopLeftControllerImage.sprite      = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_LB_button");
                        TopRightControllerImage.sprite     = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_RB_button");
                        // Resources.Load resolves the path relative to a Resources folder and
                        // returns null when no Sprite is found there, which leaves this Image with
                        // no sprite.
                        CloseLogPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        ScrollButtonImage.sprite           = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
                        CloseItemsPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        CloseJournalsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        ScrollJournalsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
                        CloseOptionsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        break;
                    case(ConsoleTypes.PlayStation4):
                    case(ConsoleTypes.PlayStation3):
                        TopLeftControllerImage.sprite      = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_L1_button");
                        TopRightControllerImage.sprite     = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_R1_button");
                        CloseLogPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_circle_button");
                        ScrollButtonImage.sprite           = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_right_stick");
                        CloseItemsPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_circle_button");
                        CloseJournalsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_circle_button");
                        ScrollJournalsImage.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_right_stick");
                        CloseOptionsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/PlayStation/ps_circle_button");
                        break;
                    // Any other console value logs a rich-text warning and loads the same Xbox
                    // set, so the hints do not keep the icons from a previous console family.
                    default:
                        Debug.Log("<color=red><b>Invalid console type in ControllerIconChanger. Setting to Xbox defaults.</b></color>");
                        TopLeftControllerImage.sprite      = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_LB_button");
                        TopRightControllerImage.sprite     = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_RB_button");
                        CloseLogPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        ScrollButtonImage.sprite           = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
                        CloseItemsPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        CloseJournalsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        ScrollJournalsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_right_stick");
                        CloseOptionsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Xbox/xbox_b_button");
                        break;        
                }
                break;
            // Keyboard uses the same show-all step as Controller but ignores newConsoleType and
            // loads key images. Both scroll hints share one combined image.
            case(ControlTypes.Keyboard):
                TopLeftControllerImage.gameObject.SetActive(true);
                TopRightControllerImage.gameObject.SetActive(true);
                CloseLogPanelControllerButton.gameObject.SetActive(true);
                ScrollButtonInfoPanel.SetActive(true);
                CloseItemsPanelControllerButton.gameObject.SetActive(true);
                CloseJournalsPanelControllerButton.gameObject.SetActive(true);
                ControllerScrollJournalsPanel.SetActive(true);
                CloseOptionsPanelControllerButton.gameObject.SetActive(true);
                TopLeftControllerImage.sprite      = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_L");
                TopRightControllerImage.sprite     = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_p");
                CloseLogPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_backspace");
                ScrollButtonImage.sprite           = Resources.Load<Sprite>("ControllerIcons/Keyboard/keys_p_L");
                CloseItemsPanelControllerButton.sprite  = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_backspace");
                CloseJournalsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_backspace");
                ScrollJournalsImage.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/keys_p_L");
                CloseOptionsPanelControllerButton.sprite = Resources.Load<Sprite>("ControllerIcons/Keyboard/key_backspace");
                break;
            // Every hint is hidden, but the sprites are not cleared. Switching back to Controller
            // or Keyboard reloads them anyway.
            case(ControlTypes.Mouse):
                TopLeftControllerImage.gameObject.SetActive(false);
                TopRightControllerImage.gameObject.SetActive(false);
                CloseLogPanelControllerButton.gameObject.SetActive(false);
                ScrollButtonInfoPanel.SetActive(false);
                CloseItemsPanelControllerButton.gameObject.SetActive(false);
                CloseJournalsPanelControllerButton.gameObject.SetActive(false);
                ControllerScrollJournalsPanel.SetActive(false);
                CloseOptionsPanelControllerButton.gameObject.SetActive(false);
                break;
            // This branch does exactly what the Mouse branch does.
            case(ControlTypes.TouchMode):
                TopLeftControllerImage.gameObject.SetActive(false);
                TopRightControllerImage.gameObject.SetActive(false);
                CloseLogPanelControllerButton.gameObject.SetActive(false);
                ScrollButtonInfoPanel.SetActive(false);
                CloseItemsPanelControllerButton.gameObject.SetActive(false);
                CloseJournalsPanelControllerButton.gameObject.SetActive(false);
                ControllerScrollJournalsPanel.SetActive(false);
                CloseOptionsPanelControllerButton.gameObject.SetActive(false);
                break;
        }
    }
}
