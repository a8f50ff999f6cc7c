/*
 * Runs a timing meter in which an arrow slides along a row of red and green areas and the player
 * must stop it on green. LoadMinigameData sizes the meter from the difficulty, instantiates the
 * canvas holding LabyrinthMinigameRefs and starts BeginMinigame, which builds the areas, waits one
 * second and starts the arrow. A press in Update or PressJumpButton stops the arrow through
 * ResolveMeter, and an arrow that passes the meter end is stopped with a forced fail. After a 1.5
 * second pause, ResolveMinigame sets succeed and calls FinishMinigame.
 */
using UnityEngine;
using System.Collections;

using ObmeRia.VisualNovel.Minigames;
using ObmeRia.BookOfRegrets.Data;

namespace ObmeRia.BookOfRegrets.Minigames.Labyrinth
{
    public class LabyrinthMinigame : MinigameAbstract
    {
        public const int START_POSITION = -50;
        public const int ARROW_START_POSITION = -25;
        public const int END_POSITION = 1150;

        public const int MAX_AREAS = 23;

        public const float LOW_SPEED = 1.8f;
        public const float MEDIUM_SPEED = 3.4f;
        public const float FAST_SPEED = 5.8f;
        public const float EXTREME_SPEED = 12.5f;

        public const float EASY_AREAS_MOD = 4f;
        public const float NORMAL_AREAS_MOD = 2f;
        public const float HARD_AREAS_MOD = 1.2f;

        public enum MeterDifficulty { Easy, Normal, Hard }
        public enum MeterSpeed { Low, Medium, Fast, Extreme }

        public GameObject LabyrinthMinigameCanvas;
        LabyrinthMinigameRefs labyrinthMinigameRefs;

        public AudioSource MeterCountdownAudio;

        public MeterSpeed MeterArrowSpeed;
        public MeterDifficulty MeterDifficultySetting;

        int meterLength;
        /// <summary>
        /// SetNumberOfAreas must run before SetNumberOfGreenAreas, because the green count is a
        /// share of numberAreas.
        /// </summary>
        int numberAreas;
        int numberGreenAreas;

        bool meterActive = false;

        // Set to true when you want to guarantee a fail.
        bool failOverride = false;

        /// <summary>
        /// Sets up the minigame and begins it.
        /// </summary>
        public override void LoadMinigameData()
        {
            // START_POSITION -50 and END_POSITION 1150 give a span of 1200 units.
            meterLength = END_POSITION - START_POSITION;
            SetNumberOfAreas(MeterDifficultySetting);

            labyrinthMinigameRefs = Instantiate(LabyrinthMinigameCanvas).GetComponent<LabyrinthMinigameRefs>();
            labyrinthMinigameRefs.meterSpeed = MeterArrowSpeed;
            SetSoundVolumes();
            labyrinthMinigameRefs.SetSoundVolumes();
            labyrinthMinigameRefs.SetLocalizedText();
            Destroy(LabyrinthMinigameCanvas);

            StartCoroutine( BeginMinigame() );
        }

        /// <summary>
        /// Sets the number of areas that will be used when the meter is being created.
        /// The MAX_AREAS variable will be divided by the constant related to the enum used by the given difficulty.
        /// Example: MeterDifficulty is Easy. 23 / EASY_AREAS_MOD (4)
        /// The total amount of spots will then be 5.
        /// </summary>
        /// <param name="mtrDifficulty">Difficulty of the meter.</param>
        public void SetNumberOfAreas(MeterDifficulty mtrDifficulty)
        {
            float modifier;

            switch (mtrDifficulty)
            {
                case MeterDifficulty.Easy:
                    modifier = EASY_AREAS_MOD;
                    break;

                case MeterDifficulty.Normal:
                    modifier = NORMAL_AREAS_MOD;
                    break;

                case MeterDifficulty.Hard:
                    modifier = HARD_AREAS_MOD;
                    break;

                default:
                    Debug.Log("<color=red><b>Invalid difficulty mod in LabyrinthMinigame.</b></color>");
                    modifier = NORMAL_AREAS_MOD;
                    break;
            }

            // The cast truncates, so Normal gives 23 / 2 = 11.5 and keeps 11 areas, and Hard gives
            // 23 / 1.2 ≈ 19.2 and keeps 19.
            numberAreas = (int)(MAX_AREAS / modifier);
        }

        void SetSoundVolumes()
        {
            MeterCountdownAudio.volume = DataContainer.SFXVolume;
        }

        /// <summary>
        /// Wins the minigame. Sets succeed = true.
        /// </summary>
        public void WinMinigame()
        {
            // succeed is set before FinishMinigame because that base method reads it to choose the
            // dialogue block.
            succeed = true;
            FinishMinigame();
            // FinishMinigame destroys this object, but Unity defers Destroy to the end of the
            // frame, so this line still runs and removes the instantiated canvas.
            Destroy(labyrinthMinigameRefs.gameObject);
        }

        /// <summary>
        /// Use this method if you want to force a fail without going through the logic
        /// of ResolveMinigame. Sets succeed = FALSE.
        /// </summary>
        public void FailMinigame()
        {
            succeed = false;
            FinishMinigame();
            Destroy(labyrinthMinigameRefs.gameObject);
        }

        public IEnumerator BeginMinigame()
        {
            // The green count, the first green index and the speed are fixed here, after
            // LoadMinigameData has set numberAreas.
            SetNumberOfGreenAreas(MeterDifficultySetting);
            int firstGreenArea = GetFirstGreenArea();
            float mtrSpeed = GetSpeed(MeterArrowSpeed);

            labyrinthMinigameRefs.DisplayControllerIcons();
            labyrinthMinigameRefs.CreateMeter(numberAreas, firstGreenArea, numberGreenAreas);
            labyrinthMinigameRefs.SetUpMeter(START_POSITION, END_POSITION, ARROW_START_POSITION, mtrSpeed);

            yield return new WaitForSeconds(1f);

            labyrinthMinigameRefs.StartMeter();
            meterActive = true;
            MeterCountdownAudio.Play();

            // Polls every 0.1 s until ResolveMeter clears meterActive. Without a press, the
            // out-of-range check in Update ends the loop.
            while (meterActive)
            {
                yield return new WaitForSeconds(0.1f);
            }

            // The pause lets the success or failure animation and sound started by StopArrows play
            // before the dialogue changes.
            yield return new WaitForSeconds(1.5f);
            ResolveMinigame();
        }

        /// <summary>
        /// Sets the number of green areas that the meter will have. Green areas = successful jumps.
        /// This is based on the current MeterDifficulty.
        /// </summary>
        /// <param name="mtrDifficulty">Difficulty of the meter.</param>
        public void SetNumberOfGreenAreas(MeterDifficulty mtrDifficulty)
        {
            int greenSpots;

            // Normal gives 11 * 0.35 = 3.85, so 3 green areas. Hard gives 19 * 0.15 = 2.85, so 2,
            // and Easy gives 5 * 0.65 = 3.25, so 3. The default uses the Normal share.
            switch (mtrDifficulty)
            {
                case MeterDifficulty.Easy:
                    greenSpots = (int)(numberAreas * 0.65f);
                    break;

                case MeterDifficulty.Normal:
                    greenSpots = (int)(numberAreas * 0.35f);
                    break;

                case MeterDifficulty.Hard:
                    greenSpots = (int)(numberAreas * 0.15f);
                    break;

                default:
                    Debug.Log("<color=red><b>Invalid Difficulty setting in Labyrinth Minigame.</b></color>");
                    greenSpots = (int)(numberAreas * 0.35f);
                    break;
            }

            numberGreenAreas = greenSpots;
        }

        public int GetFirstGreenArea()
        {
            int min_value;

            // Meters with six or more areas keep the green run out of the first sixth: Normal
            // starts no lower than 11 / 6 = 1, and Hard no lower than 19 / 6 = 3.
            if (numberAreas >= 6)
            {
                min_value = numberAreas / 6;
            }
            else
            {
                min_value = 0;
            }

            // Random.Range with ints excludes the upper bound, so the green run always fits. For
            // Normal the start is 1 to 7, which puts the last green index at 9 at most. For Easy
            // (5 areas, 3 green) the start is 0 or 1.
            return Random.Range(min_value, numberAreas - numberGreenAreas);
        }

        public float GetSpeed( MeterSpeed mtrSpeed )
        {
            switch( mtrSpeed )
            {
                case MeterSpeed.Low:
                    return LOW_SPEED;

                case MeterSpeed.Medium:
                    return MEDIUM_SPEED;

                case MeterSpeed.Fast:
                    return FAST_SPEED;

                case MeterSpeed.Extreme:
                    return EXTREME_SPEED;

                default:
                    Debug.Log("<color=red><b>Invalid speed type in Labyrinth Minigame.</b></color>");
                    return MEDIUM_SPEED;
            }
        }

        void Update()
        {
            if (meterActive)
            {
                // Controller and keyboard players may press A or Submit; any other control type
                // accepts only Submit.
                if (GameSettings.controlType == ControlTypes.Controller ||
                    GameSettings.controlType == ControlTypes.Keyboard)
                {
                    if (Input.GetButtonDown("A") || Input.GetButtonDown("Submit"))
                    {
                        ResolveMeter();
                    }
                }
                else
                {
                    if (Input.GetButtonDown("Submit"))
                    {
                        ResolveMeter();
                    }
                }

                // meterActive is checked again because a press earlier in this frame may already
                // have stopped the meter. An arrow past the meter end sets failOverride, so
                // ResolveMinigame fails even if StopArrows found green.
                if (meterActive && !labyrinthMinigameRefs.ArrowsInRange() )
                {
                    failOverride = true;
                    ResolveMeter();
                }
            }
        }

        /// <summary>
        /// Used with a Unity Button component to make pressing on the Button successful.
        /// </summary>
         public void PressJumpButton()
        {
            // The guard ignores clicks before the meter starts and after it stops.
            if (meterActive)
            {
                ResolveMeter();
            }
        }

        public void ResolveMeter()
        {
            // StopArrows stores stoppedInGreenArea, which ResolveMinigame reads after the wait.
            // Clearing meterActive ends the polling loop in BeginMinigame.
            labyrinthMinigameRefs.StopArrows();
            meterActive = false;
            MeterCountdownAudio.Stop();
        }

        public void ResolveMinigame()
        {
            // The forced fail is checked first, so it overrides the green-area result.
            if (failOverride)
            {
                FailMinigame();
                return;
            }

            if (labyrinthMinigameRefs.stoppedInGreenArea)
            {
                WinMinigame();
            }
            else
            {
                FailMinigame();
            }
        }
    }
}
