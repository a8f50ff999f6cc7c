using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ObmeRia.BookOfRegrets;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.BORAchievements;

/// <summary>
/// Controls the UI Playtime timer and updates the data variables for Playtime and Total Playtime accordingly.
/// </summary>
public class TimeController : MonoBehaviour
{
    /*
     *  Components
     */
    public Text playtimeText;

    /*
     *  Variables
     */
    public static int playtime = 0;
    /// <summary>
    /// Static, so it is shared by every TimeController and reset from DataContainer in each Start.
    /// </summary>
    public static int totalPlaytime;                //Holds the total playtime over all playthroughs.

    private int seconds;
    private int minutes;
    private int hours;


    private void Start ()
    {
        //Obtain the current playtime using our helper class DataContainer
        playtime = DataContainer.PlayTime;
        totalPlaytime = DataContainer.TotalPlayTime;

        //Begin the playtimer
        StartCoroutine(Playtimer());

    }

    /// <summary>
    /// Increments the playtime by 1 second
    /// </summary>
    IEnumerator Playtimer()
    {
        while (true)
        {
            // WaitForSeconds uses scaled time, so a timeScale of 0 stops the count.
            yield return new WaitForSeconds(1);

            //Increment the playtime
            playtime += 1;

            //Increment the total playtime
            totalPlaytime += 1;

            //Convert the seconds to hours, minutes, and seconds
            seconds = playtime % 60;
            // For playtime 3725: hours 1, minutes 2, seconds 5, shown as "01:02:05".
            minutes = (playtime / 60) % 60;
            // Hours are not wrapped, so past 99 hours the display grows to three digits.
            hours = playtime / 3600;

            //CHECK FOR ACHIEVEMENT - AchRecordKeeper
            if (totalPlaytime == 7200) //2 hours of play
            {
                // Equality means this fires only on the single tick where the total reaches
                // exactly 7200 seconds.
                AchievementUnlock.CheckForUnlock(AchievementTitles.AchRecordKeeper);
            }

            //Update the UI timer with the correct time (0 placeholders)
            playtimeText.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
        }
    }
}
