/*
 * Plays a fake system-crash sequence for the attic and then saves and reloads the game into the
 * Dark Dungeon with the illusionMode flag set. SetUp must run before StartIllusion, because
 * StartIllusion uses the AreaAudio and ContinueArrow references that SetUp caches. StartIllusion
 * pauses the continue arrow and swaps the area music for the crash sound. After
 * ILLUSION2_WAIT_TIME seconds it stops that sound and shows the Android-style progress screen.
 * Each illusion coroutine ends by starting ResolveGlitch, which sets the area and flag, saves, and
 * loads the Dark Dungeon scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.VisualNovel.Minigames;

namespace ObmeRia.BookOfRegrets.Minigames.Attic
{
    public class AtticMinigameRefs : MonoBehaviour
    {
    	public GameObject WindowsIllusion;
    	public GameObject MacIllusion;
    	public GameObject MacIllusionCover2;
        public GameObject AndroidIllusion;
        public GameObject IphoneIllusion;

    	public Text WindowsIllusionText;
    	public Text MacIllusionText;
        public Text AndroidIllusionText;
        public Text IphoneIllusionText;

    	public AudioSource ConsoleCrashAudio;



    	/// <summary>
    	/// These are static, so the cached references are shared by every instance. They are looked
    	/// up again only when they compare null, as Unity objects do after being destroyed, for
    	/// example by a scene load.
    	/// </summary>
    	static AudioSource AreaAudio;
        static Animator ContinueArrow;

    	/// <summary>
    	/// Seconds the crash sound plays before the progress screen appears.
    	/// </summary>
    	public const float ILLUSION2_WAIT_TIME = 8f;
    	/// <summary>
    	/// Name of the bool parameter on the ContinueArrow animator.
    	/// </summary>
    	public const string ARROW_PAUSED = "ArrowPaused";

    	public void SetUp()
    	{
			if(AreaAudio == null)
			{
				AreaAudio = GameObject.Find("AreaAudio").GetComponent<AudioSource>();
			}

			if(ContinueArrow == null)
			{
                ContinueArrow = GameObject.Find("ContinueArrow").GetComponent<Animator>();
			}

			ConsoleCrashAudio.volume = 0.8f;

    	}



    	public void StartIllusion()
    	{
    		// Pausing the arrow and stopping the area music come before the crash sound, so the
    		// music and crash audio never overlap.
    		ContinueArrow.SetBool(ARROW_PAUSED,true);
   			AreaAudio.Stop();
   			ConsoleCrashAudio.Play();
    		StartCoroutine(IllusionPart2());
    	}

    	IEnumerator IllusionPart2()
    	{
    		yield return new WaitForSeconds(ILLUSION2_WAIT_TIME);
    		ConsoleCrashAudio.Stop();
            // This step always runs the Android screen, whatever platform the game is running on.
            StartCoroutine(PerformAndroidIllusion());
    	}


    	/// <summary>
    	/// Forces fullscreen, then replaces "@" in the WindowsIllusion string with a rising
    	/// percentage across eleven updates from 0 to 100. The waits add up to
    	/// 0.6+1.3+1.0+0.5+1.1+0.8+0.4+0.7+0.5+0.6+1 = 8.5 seconds before ResolveGlitch starts.
    	/// </summary>
    	IEnumerator PerformWindowsIllusion()
    	{
            if(!Screen.fullScreen)
            {
                Screen.fullScreen = true;
            }

    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "0");
    		WindowsIllusion.SetActive(true);
    		yield return new WaitForSeconds(0.6f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "10");
    		yield return new WaitForSeconds(1.3f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "16");
    		yield return new WaitForSeconds(1.0f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "22");
    		yield return new WaitForSeconds(0.5f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "30");
    		yield return new WaitForSeconds(1.1f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "50");
    		yield return new WaitForSeconds(0.8f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "70");
    		yield return new WaitForSeconds(0.4f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "75");
    		yield return new WaitForSeconds(0.7f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "85");
    		yield return new WaitForSeconds(0.5f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "95");
    		yield return new WaitForSeconds(0.6f);
    		WindowsIllusionText.text = Localization.WindowsIllusion.Replace("@", "100");
    		yield return new WaitForSeconds(1f);
    		StartCoroutine(ResolveGlitch());
    	}



    	/// <summary>
    	/// Shows the Mac screen for five seconds. ResolveGlitch is started before the second cover
    	/// is activated, so the cover is visible during ResolveGlitch's one-second wait before the
    	/// scene loads.
    	/// </summary>
    	IEnumerator PerformMacIllusion()
    	{
            if(!Screen.fullScreen)
            {
                Screen.fullScreen = true;
            }


    	   	MacIllusionText.text = Localization.MacIllusion;
    	   	MacIllusion.SetActive(true);
    		yield return new WaitForSeconds(5f);
    		StartCoroutine(ResolveGlitch());
            MacIllusionCover2.SetActive(true);
    	}

        /// <summary>
        /// Same 0 to 100 percentage sequence and 8.5-second timing as the Windows screen, using the
        /// AndroidIllusion string.
        /// </summary>
        IEnumerator PerformAndroidIllusion()
        {
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "0");
            AndroidIllusion.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "10");
            yield return new WaitForSeconds(1.3f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "16");
            yield return new WaitForSeconds(1.0f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "22");
            yield return new WaitForSeconds(0.5f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "30");
            yield return new WaitForSeconds(1.1f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "50");
            yield return new WaitForSeconds(0.8f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "70");
            yield return new WaitForSeconds(0.4f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "75");
            yield return new WaitForSeconds(0.7f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "85");
            yield return new WaitForSeconds(0.5f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "95");
            yield return new WaitForSeconds(0.6f);
            AndroidIllusionText.text = Localization.AndroidIllusion.Replace("@", "100");
            yield return new WaitForSeconds(1f);
            StartCoroutine(ResolveGlitch());
        }

        /// <summary>
        /// Same percentage sequence and timing again, using the IphoneIllusion string.
        /// </summary>
        IEnumerator PerformIphoneIllusion()
        {
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "0");
            IphoneIllusion.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "10");
            yield return new WaitForSeconds(1.3f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "16");
            yield return new WaitForSeconds(1.0f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "22");
            yield return new WaitForSeconds(0.5f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "30");
            yield return new WaitForSeconds(1.1f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "50");
            yield return new WaitForSeconds(0.8f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "70");
            yield return new WaitForSeconds(0.4f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "75");
            yield return new WaitForSeconds(0.7f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "85");
            yield return new WaitForSeconds(0.5f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "95");
            yield return new WaitForSeconds(0.6f);
            IphoneIllusionText.text = Localization.IphoneIllusion.Replace("@", "100");
            yield return new WaitForSeconds(1f);
            StartCoroutine(ResolveGlitch());
        }

    	/// <summary>
    	/// The area and the illusionMode flag are saved before the wait and the scene load, so the
    	/// saved data already holds them when the Dark Dungeon starts. The title screen reads the
    	/// same flag to choose its glitched button labels.
    	/// </summary>
    	IEnumerator ResolveGlitch()
    	{
    		Data.DataContainer.Area = Scenes.DarkDungeon;
			Data.DataContainer.DataVariablesDictionary[DataVariables.illusionMode] = true;
			Data.DataContainer.SaveGame(true);
			yield return new WaitForSeconds(1f);
			Application.LoadLevel(Scenes.DarkDungeon.ToString());
    	}
    }
}
