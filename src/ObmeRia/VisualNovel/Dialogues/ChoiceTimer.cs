using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace ObmeRia.VisualNovel.Dialogues
{
    /// <summary>
    /// Used to construct the Timer UI for a given choice (if already using a ChoiceConstructor)
    /// </summary>
    public class ChoiceTimer : MonoBehaviour
    {
        /*
         *  COMPONENTS
         */
        public Text ChoiceTimerText;                      //This is the Timer Countdown text
        public AudioSource ChoiceTimerAudio;              //This is the Timer audio source used for the ticking sound

        const string TIMER_ON = "TimerOn";
        const string PANIC = "Panic";
        Animator choiceTimerAnimator;
        Coroutine countdownCoroutine;

        /// <summary>
        /// Only the starting value until StartChoiceTimerCountdown replaces it with the countdown
        /// passed in.
        /// </summary>
        float timeRemaining = 15;
        bool timerActivated = false;
        bool panicActivated;

        void Awake()
        {
            choiceTimerAnimator = gameObject.GetComponent<Animator>();
        }


        /// <summary>
        /// Sets the timer countdown variable to the countdown amount needed
        /// <para>Also starts the actual countdown.</para>
        /// </summary>
        /// <param name="countdown">How much time we should countdown from</param>
        public void StartChoiceTimerCountdown(float countdown)
        {
            timeRemaining = countdown;
            // "{0:00}" rounds the float to whole seconds with at least two digits, so 14.05 shows
            // as "14".
            ChoiceTimerText.text = string.Format("{0:00}", timeRemaining);

            timerActivated = true;
            panicActivated = false;

            choiceTimerAnimator.SetBool(TIMER_ON, true);
            choiceTimerAnimator.SetBool(PANIC, false);

            ChoiceTimerAudio.pitch = 1;
            ChoiceTimerAudio.Play();

            countdownCoroutine = StartCoroutine(ChoiceCountdownTimer());
        }

        /// <summary>
        /// Turns off the choice timer countdown. 
        /// </summary>
        public void TurnOffTimerCountdown()
        {
            if (timerActivated)
            {
                timeRemaining = 0;

                // Clearing this flag is what keeps the time-out event from firing. The coroutine
                // is also stopped below when a handle exists.
                timerActivated = false;
                panicActivated = false;

                if (countdownCoroutine != null)
                {
                    StopCoroutine(countdownCoroutine);
                    countdownCoroutine = null;
                }

                choiceTimerAnimator.SetBool(TIMER_ON, false);
                choiceTimerAnimator.SetBool(PANIC, false);

                ChoiceTimerAudio.Stop();
                ChoiceTimerAudio.pitch = 1;
            }
        }
        
        /// <summary>
        /// Begins the timer countdown and sends out an event once the timer finishes.
        /// </summary>
        /// <returns></returns>
        
        IEnumerator ChoiceCountdownTimer()
        {
            //While our timer is above 0 seconds, countdown the timer
            while (timeRemaining > 0)
            {
                //Wait the given second
                yield return new WaitForSeconds(0.95f); //This is dependant on the below loop getting executed within where the dialogue has stopped, where our slightly less time will account for slightly less wait time until reaching this point again.
                // Each pass waits 0.95 s and removes 0.95 s, so a countdown of 15 takes 16 passes,
                // about 15.2 s, and ends at -0.2. Panic starts on pass 13, when 2.65 remain.
                timeRemaining -= 0.95f; //So our time remaining does not get completely thrown out with each iteration (0.01f frame weight), we should remove slightly less time than the wait time. It mostly stays pretty accurate this way (until reaching 2f).

                if (timeRemaining > 0)
                {
                    ChoiceTimerText.text = string.Format("{0:00}", timeRemaining);
                }
                else
                {
                    // The last pass goes below zero, so the text is held at "00" rather than
                    // showing a negative value.
                    ChoiceTimerText.text = string.Format("{0:00}", 0);
                }

                // Checked every pass, but the flag means the pitch and animation change happen
                // once per countdown. The flag is reset on each start.
                if (!panicActivated && timeRemaining < 3.5f) //Causes a bit of panic
                {
                    //We've begun panicking, speed up the ticking and switch the animation to panic
                    ChoiceTimerAudio.pitch = 1.5f;
                    choiceTimerAnimator.SetBool(PANIC, true);

                    panicActivated = true;
                }
            }

            //At this point, we've ran out of time and we need to default to the fallback choice.
            //We can trigger a timed out event to display the proper choice based on the default action. 
            if (timerActivated)
            {
                EventManager.RaiseChoiceCountdownTimedOut();
            }
        }
    }
}
