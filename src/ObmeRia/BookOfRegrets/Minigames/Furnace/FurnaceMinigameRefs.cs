/*
 * Builds and tracks the single on-screen furnace prompt. RandomSelectQTELocation spawns the prompt
 * prefab under a random panel and hands it to QTESetUp. QTESetUp sets the press or do-not-press
 * text and animation and, for keyboard and supported controllers, loads the icon for the button
 * tied to that panel's area. QTEInputPress compares a pressed area with the prompt's area, and
 * DeleteQTE removes the prompt. Both act on the last prompt spawned, held in qteButtonObject.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using ObmeRia.BookOfRegrets.Localizing;

namespace ObmeRia.BookOfRegrets.Minigames.Furnace
{
    public class FurnaceMinigameRefs : MonoBehaviour
    {
        public GameObject QTEButtonPrefab;
        /// <summary>
        /// The prompt currently shown; it keeps pointing at the destroyed object after DeleteQTE
        /// until the next spawn.
        /// </summary>
        private QTEButtonObject qteButtonObject;
        /// <summary>
        /// Each panel needs a QTELocationInfo component, which tells QTESetUp which button area the
        /// panel stands for.
        /// </summary>
        public List<GameObject> QTEPanelLocations;
        private GameObject selectedQTEPanel;

        /// <summary>
        /// Animator bool names on the prompt prefab that pick its normal or do-not-press animation.
        /// </summary>
        private const string PRESS = "Press";
        private const string DONT_PRESS = "DontPress";

        /// <summary>
        /// Resource path segments joined as root, then platform folder, then icon file, such as
        /// ControllerIcons/Keyboard/key_w.
        /// </summary>
        private const string CONTROLLER_ICON_PATH = "ControllerIcons/";

        private const string KEYBOARD_PATH = "Keyboard/";
        private const string PLAYSTATION_PATH = "PlayStation/";
        private const string XBOX_PATH = "Xbox/";
        private const string WIIU_PATH = "WiiU/";

        private const string KEY_S = "key_s";
        private const string KEY_D = "key_d";
        private const string KEY_A = "key_a";
        private const string KEY_W = "key_w";

        private const string PS_CIRCLE = "ps_circle_button";
        private const string PS_CROSS = "ps_cross_button";
        private const string PS_SQUARE = "ps_square_button";
        private const string PS_TRIANGLE = "ps_triangle_button";

        private const string XBOX_A = "xbox_a_button";
        private const string XBOX_B = "xbox_b_button";
        private const string XBOX_X = "xbox_x_button";
        private const string XBOX_Y = "xbox_y_button";

        public void RandomSelectQTELocation(bool dontPressType)
        {            
            // A null list logs and spawns nothing; an empty list is not caught here and makes the
            // index below throw.
            if (QTEPanelLocations == null)
            {
                Debug.Log("<color=red><b>QTEPanelLocations list is null. Returning.</b></color>");
                return;
            }

            // Random.Range with ints excludes the upper bound, so every panel is equally likely.
            int targetLocation = Random.Range(0, QTEPanelLocations.Count);
            qteButtonObject = Instantiate(QTEButtonPrefab).GetComponent<QTEButtonObject>();
            // Setup runs before parenting. SetParent with false keeps the prefab's local position
            // and scale, so the prompt takes its place inside the chosen panel.
            QTESetUp(QTEPanelLocations[targetLocation].GetComponent<QTELocationInfo>(), dontPressType);
            qteButtonObject.transform.SetParent(QTEPanelLocations[targetLocation].transform, false);
        }

        public void QTESetUp(QTELocationInfo qteLocation, bool dontPressType)
        {
            qteButtonObject.QTEInputArea = qteLocation.inputArea;

            if (dontPressType)
            {
                qteButtonObject.QTEPressText.text = Localization.DontPressQTE;
                qteButtonObject.QTEButtonAnimator.SetBool(DONT_PRESS, true);
            }
            else
            {
                qteButtonObject.QTEPressText.text = Localization.PressQTE;
                qteButtonObject.QTEButtonAnimator.SetBool(PRESS, true);
            }

            // Controller and keyboard show the input panel with the text aligned to the bottom;
            // any other control type hides the panel and centres the text.
            if (GameSettings.controlType == ControlTypes.Controller) 
            {
                qteButtonObject.QTEInputPanel.SetActive(true);
                qteButtonObject.QTEPressText.alignment = TextAnchor.LowerCenter;

                // Only PlayStation 3 or 4 and Xbox 360 or One pick an icon; other console types
                // show the panel with whatever sprite the prefab already has.
                if (GameSettings.consoleType == ConsoleTypes.PlayStation3 || GameSettings.consoleType == ConsoleTypes.PlayStation4)
                {
                    // Each area maps to the face button in the same position: lower to cross,
                    // right to circle, left to square and upper to triangle.
                    switch (qteLocation.inputArea)
                    {
                        case QTELocationInfo.InputArea.LowerArea:
                            AssignQTEInputImage(PLAYSTATION_PATH, PS_CROSS);
                            break;
                        case QTELocationInfo.InputArea.RightArea:
                            AssignQTEInputImage(PLAYSTATION_PATH, PS_CIRCLE);
                            break;
                        case QTELocationInfo.InputArea.LeftArea:
                            AssignQTEInputImage(PLAYSTATION_PATH, PS_SQUARE);
                            break;
                        case QTELocationInfo.InputArea.UpperArea:
                            AssignQTEInputImage(PLAYSTATION_PATH, PS_TRIANGLE);
                            break;
                        default:
                            Debug.Log("<color=red><b>Invalid QTE input area type when assigning PlayStation image to QTE.</b></color>");
                            break;
                    }
                }
                else if (GameSettings.consoleType == ConsoleTypes.Xbox360 || GameSettings.consoleType == ConsoleTypes.XboxOne)
                {
                    switch (qteLocation.inputArea)
                    {
                        case QTELocationInfo.InputArea.LowerArea:
                            AssignQTEInputImage(XBOX_PATH, XBOX_A);
                            break;
                        case QTELocationInfo.InputArea.RightArea:
                            AssignQTEInputImage(XBOX_PATH, XBOX_B);
                            break;
                        case QTELocationInfo.InputArea.LeftArea:
                            AssignQTEInputImage(XBOX_PATH, XBOX_X);
                            break;
                        case QTELocationInfo.InputArea.UpperArea:
                            AssignQTEInputImage(XBOX_PATH, XBOX_Y);
                            break;
                        default:
                            Debug.Log("<color=red><b>Invalid QTE input area type when assigning Xbox image to QTE.</b></color>");
                            break;
                    }
                }
            }
            else if (GameSettings.controlType == ControlTypes.Keyboard)
            {
                qteButtonObject.QTEInputPanel.SetActive(true);
                qteButtonObject.QTEPressText.alignment = TextAnchor.LowerCenter;

                // These keys match the ones FurnaceMinigame.Update reads for each area: S for
                // lower, D for right, A for left and W for upper.
                switch (qteLocation.inputArea)
                {
                    case QTELocationInfo.InputArea.LowerArea:
                        AssignQTEInputImage(KEYBOARD_PATH, KEY_S);
                        break;
                    case QTELocationInfo.InputArea.RightArea:
                        AssignQTEInputImage(KEYBOARD_PATH, KEY_D);
                        break;
                    case QTELocationInfo.InputArea.LeftArea:
                        AssignQTEInputImage(KEYBOARD_PATH, KEY_A);
                        break;
                    case QTELocationInfo.InputArea.UpperArea:
                        AssignQTEInputImage(KEYBOARD_PATH, KEY_W);
                        break;
                    default:
                        Debug.Log("<color=red><b>Invalid QTE input area type when assigning Keyboard image to QTE.</b></color>");
                        break;
                }
            }
            else 
            {
                qteButtonObject.QTEInputPanel.SetActive(false);
                qteButtonObject.QTEPressText.alignment = TextAnchor.MiddleCenter;
            }
        }

        public void AssignQTEInputImage(string consolePath, string buttonPath)
        {
            // Resources.Load returns null when no sprite sits at the path, which leaves the image
            // with no sprite.
            qteButtonObject.QTEInputImage.sprite = Resources.Load<Sprite>(CONTROLLER_ICON_PATH + consolePath + buttonPath);
        }

        public bool QTEInputPress(QTELocationInfo.InputArea inputArea)
        {
            // Returns true only when the pressed area equals the prompt's area; an area outside
            // the four known values logs and returns false.
            switch (qteButtonObject.QTEInputArea)
            {
                case QTELocationInfo.InputArea.LowerArea:
                    if (inputArea == QTELocationInfo.InputArea.LowerArea)
                        return (true);
                    else
                        return (false);
                case QTELocationInfo.InputArea.RightArea:
                    if (inputArea == QTELocationInfo.InputArea.RightArea)
                        return (true);
                    else
                        return (false);
                case QTELocationInfo.InputArea.LeftArea:
                    if (inputArea == QTELocationInfo.InputArea.LeftArea)
                        return (true);
                    else
                        return (false);
                case QTELocationInfo.InputArea.UpperArea:
                    if (inputArea == QTELocationInfo.InputArea.UpperArea)
                        return (true);
                    else
                        return (false);
                default:
                    Debug.Log("<color=red><b>Invalid area type found on QTE input press.</b></color>");
                    return (false);
            }
        }

        public void DeleteQTE()
        {
            // Destroy is deferred to the end of the frame, and qteButtonObject is not cleared
            // here.
            Destroy(qteButtonObject.gameObject);
        }
    }
}
