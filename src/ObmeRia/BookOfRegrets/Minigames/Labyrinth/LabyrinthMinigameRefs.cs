using System.Timers;

using UnityEngine;
using UnityEngine.UI;

using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;

namespace ObmeRia.BookOfRegrets.Minigames.Labyrinth
{
    /// <summary>
    /// Holds the scene references for the meter UI and moves the arrow. The green check needs
    /// CreateMeter and SetUpMeter to have run first.
    /// </summary>
    public class LabyrinthMinigameRefs : MonoBehaviour
    {
        const string CONTROLLER_ICON_PATH = "ControllerIcons/";

        const string KEYBOARD_PATH = "Keyboard/";
        const string PLAYSTATION_PATH = "PlayStation/";
        const string XBOX_PATH = "Xbox/";
        const string WIIU_PATH = "WiiU/";

        const string KEY_S = "key_s";
        const string PS_CROSS = "ps_cross_button";
        const string XBOX_A = "xbox_a_button";

        const float ARROW_METERS_WIDTH = 81f;

        public RectTransform MeterArrowsTransform;
        public GameObject MeterAndAreas;
        public Transform MeterImage;
        public GameObject GreenAreaPrefab;
        public GameObject RedAreaPrefab;
        public Button PressToJumpButton;
        public Image ControllerButtonToJumpImage;

        public Text PressOnGreenText1;
        public Text PressOnGreenText2;

        public AudioSource SuccessSoundEffect;
        public AudioSource FailureSoundEffect;

        int numberAreas;
        int numberGreenAreas;
        int firstGreenArea;

        float meterStartPosition;
        float meterEndPosition;

        float arrow_x;
        bool arrowIsMoving = false;

        public LabyrinthMinigame.MeterSpeed meterSpeed;

        Timer meterTimer;

        [HideInInspector]
        public bool stoppedInGreenArea = false;

        public void DisplayControllerIcons()
        {
            // Mouse or touch control types get no button icon. A controller that is neither
            // PlayStation nor Xbox keeps the default sprite.
            if (GameSettings.controlType == ControlTypes.Controller ||
                GameSettings.controlType == ControlTypes.Keyboard)
            {
                if (GameSettings.controlType == ControlTypes.Keyboard)
                {
                    ControllerButtonToJumpImage.sprite = Resources.Load<Sprite>(CONTROLLER_ICON_PATH + KEYBOARD_PATH + KEY_S);
                }
                else if (GameSettings.consoleType == ConsoleTypes.PlayStation3 ||
                         GameSettings.consoleType == ConsoleTypes.PlayStation4)
                {
                    ControllerButtonToJumpImage.sprite = Resources.Load<Sprite>(CONTROLLER_ICON_PATH + PLAYSTATION_PATH + PS_CROSS);
                }
                else if (GameSettings.consoleType == ConsoleTypes.Xbox360 ||
                         GameSettings.consoleType == ConsoleTypes.XboxOne)
                {
                    ControllerButtonToJumpImage.sprite = Resources.Load<Sprite>(CONTROLLER_ICON_PATH + XBOX_PATH + XBOX_A);
                }

                ControllerButtonToJumpImage.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Creates a labyrinthic meter by instantiating and orgainizing GreenAreaPrefab and RedAreaPrefab.
        /// numSpots = The amount of spaces that will be in the meter, of which the green spaces is a subset..
        /// firstGreenSpot = The position of the first green spot out of the total amount of spots.
        /// numGreenSpots = The amount of spots that are counted as a green space. The rest will be red.
        /// </summary>
        /// <param name="numSpots">Number of total spots.</param>
        /// <param name="firstGreenSpot">Position of the first green spot in total numspots.</param>
        /// <param name="numGreenSpots">Number of green spots. The rest, r, will filled with red spots. n = numSpots - numGreenSpots.</param>
        public void CreateMeter(int numSpots, int firstGreenSpot, int numGreenSpots)
        {
            numberAreas = numSpots;
            firstGreenArea = firstGreenSpot;
            numberGreenAreas = numGreenSpots;

            // Exclusive end index. With first 3 and count 3, areas 3, 4 and 5 are green.
            int lastGreenSpot = firstGreenSpot + numGreenSpots;

            for (int i = 0; i < numSpots; i += 1)
            {
                //ex: i = 1; 1 >= 3 && 1 < 6
                if (i >= firstGreenSpot && i < lastGreenSpot)
                {
                    GameObject greenArea = Instantiate(GreenAreaPrefab);
                    // worldPositionStays false keeps the prefab's layout values under the layout
                    // parent. Order of creation is the on-screen order.
                    greenArea.transform.SetParent(MeterAndAreas.transform, false);
                }
                else
                {
                    GameObject redArea = Instantiate(RedAreaPrefab);
                    redArea.transform.SetParent(MeterAndAreas.transform, false);
                }
            }

            // Draws the meter image over the area tiles.
            MeterImage.SetAsLastSibling();
        }

        /// <summary>
        /// Sets up the meter and gets it ready to be used.
        /// meter_start and meter_end are the x coordinates of the UI element that the meter will know
        /// where to stop moving. You should pass MeterImage.X for meter_end, since that is the end
        /// of the meter.
        /// arrow_start is what the arrow will be moved to, and is just the x-coordinate of where the
        /// arrow begins.
        /// arrow_speed divided by 10 is the number of pixels the arrow will move per millisecond.
        /// </summary>
        /// <param name="meter_start">The starting x-coordinate of the meter. X of the element.</param>
        /// <param name="meter_end">The ending x-coordinate of the meter. X of the element.</param>
        /// <param name="arrow_start">The starting x-coordinate of the arrow.</param>
        /// <param name="arrow_speed">Ten times the amount of pixels the arrow will move per millisecond.</param>
        public void SetUpMeter(int meter_start, int meter_end, int arrow_start, float arrow_speed)
        {
            arrow_x = arrow_start;
            meterStartPosition = meter_start;
            meterEndPosition = meter_end;

            // Speed 3.4 becomes 0.34 units per tick. At a nominal 1 ms tick that is about 340
            // units per second, so about 3.5 s to cross the 1200-unit meter.
            float newArrowSpeed = arrow_speed / 10;

            // System.Timers.Timer raises Elapsed on thread-pool threads, not the Unity main
            // thread, so ticks lock the timer and stop moving the arrow once StopArrows has run.
            meterTimer = new Timer(1); //Ticks every 1 ms.
            meterTimer.Elapsed += (source, e) =>
            {
                // Position grows with timer ticks, not frame time, so sweep speed does not depend
                // on frame rate.
                lock (meterTimer)
                {
                    if (arrowIsMoving) arrow_x += newArrowSpeed;
                }
            };
        }

        public void StartMeter()
        {
            arrowIsMoving = true;
            meterTimer.Start();
            // Places the arrow right away instead of waiting for the next Update.
            MoveArrows();
        }

        public void SetSoundVolumes()
        {
            SuccessSoundEffect.volume = DataContainer.SFXVolume;
            FailureSoundEffect.volume = DataContainer.SFXVolume;
        }

        public void SetLocalizedText()
        {
            PressOnGreenText1.text = Localization.PressOnGreen1;
            PressOnGreenText2.text = Localization.PressOnGreen2;
        }

        void Update()
        {
            if (arrowIsMoving)
            {
                MoveArrows();
            }
        }

        public void MoveArrows()
        {
            MeterArrowsTransform.anchoredPosition = new Vector2(arrow_x, 0);
        }

        public void StopArrows()
        {
            // Stopping the timer first freezes arrow_x before the green check reads it.
            lock (meterTimer)
            {
                meterTimer.Stop();
                arrowIsMoving = false;
            }
            PressToJumpButton.interactable = false;           

            if (StoppedArrowsInGreenArea() )
            {
                stoppedInGreenArea = true;
                MeterArrowsTransform.GetComponent<Animator>().SetTrigger("Success");
                SuccessSoundEffect.Play();
            }
            else
            {
                stoppedInGreenArea = false;
                MeterArrowsTransform.GetComponent<Animator>().SetTrigger("Failure");
                FailureSoundEffect.Play();
            }
        }

        public bool ArrowsInRange()
        {
            if (arrow_x > meterEndPosition)
            {
                return false;
            }

            return true;
        }

        public bool StoppedArrowsInGreenArea()
        {
            // Green bounds are measured from the meter start, the origin arrow_x shares. For
            // example, with 11 areas each area is 1200/11 ≈ 109.1 units.
            float totalDistance = meterEndPosition - meterStartPosition;
            float areaDistance = totalDistance / numberAreas;

            float greenLength = areaDistance * numberGreenAreas;
            float greenStartPos = meterStartPosition + areaDistance * firstGreenArea;

            //Used to see if the arrow is anywhere inside the green area. No leeway.
            float greenEndPos = greenStartPos + greenLength;

            // Writes back into arrow_x, so each call shifts the stored position by another 40.5
            // units.
            arrow_x += (ARROW_METERS_WIDTH / 2); //The x position tells where the left side of the arrow is. Need to get a point in the middle.

            if (arrow_x >= greenStartPos && arrow_x <= greenEndPos)
            {
                return true;
            }
            else if (arrow_x >= greenStartPos && arrow_x <= greenEndPos + 6f && meterSpeed == LabyrinthMinigame.MeterSpeed.Fast)
            {
                return true;
            }
            else if (arrow_x >= greenStartPos && arrow_x <= greenEndPos + 14f && meterSpeed == LabyrinthMinigame.MeterSpeed.Extreme)
            {
                return true;
            }  

            return false;
        }
    }
}
