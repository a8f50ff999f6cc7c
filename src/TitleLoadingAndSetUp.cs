/*
 * Title-screen setup that locks controls and starts Google Play Games sign-in on Awake. When
 * EndTitleLoading is called, it fades in the area music, raises the area-load-completed event and
 * unlocks controls. Volume fades run as coroutines that step every 0.05 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Data;
using Stores;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class TitleLoadingAndSetUp : MonoBehaviour, IAudioFade {

	public TitleScreenAnimatorFunctions TitleScreenAnimFunctions;

	public AudioSource AreaAudio;
	
	private void Awake()
	{
		DisableControlsTemporarily();
		PlatformSetUp();
	}

	// Fade Instructions.
	public void FadeIn( AudioSource audio ) 
	{
		StartCoroutine( BeginFadeIn( audio ) );
		audio.Play();
	}

	public void FadeOut( AudioSource audio ) 
	{
		StartCoroutine( BeginFadeOut( audio ) );
	}

	IEnumerator BeginFadeIn( AudioSource audio ) 
	{
		float bgmMax = DataContainer.BGMVolume * 0.95f;
		audio.volume = 0;

		while ( audio.volume < bgmMax ) 
		{
			// Each step adds 5% of 95% of BGMVolume. With BGMVolume 1, a step is 0.0475, so the
			// loop reaches 0.95 after 20 steps (about one second) and then snaps to full volume.
			audio.volume += bgmMax * 0.05f;
			yield return new WaitForSeconds( 0.05f );
		}
		audio.volume = DataContainer.BGMVolume;
	}

	IEnumerator BeginFadeOut( AudioSource audio ) 
	{
		float bgmMax = DataContainer.BGMVolume * 0.95f;
		audio.volume = DataContainer.BGMVolume;

		// The loop stops once volume is at or below 0.1, then sets it to zero. If BGMVolume is 0.1
		// or less, no steps run.
		while ( audio.volume > 0.1f ) 
		{
			audio.volume -= bgmMax * 0.05f;
			yield return new WaitForSeconds( 0.05f );
		}
		audio.volume = 0;
	}

	private void DisableControlsTemporarily()
	{
		TitleScreenAnimFunctions.DisableControls();
	}
	
	private void ReenableControls()
	{
		TitleScreenAnimFunctions.ReenableControls();
	}

	void PlatformSetUp() 
	{

		PlayGamesPlatform.InitializeInstance( new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build() );

		// recommended for debugging:
		PlayGamesPlatform.DebugLogEnabled = true;

		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		// Sign-in is attempted only when not already signed in, and the result is only logged.
		if (!Social.localUser.authenticated) 
		{
			Social.localUser.Authenticate ((bool success) => {
				if (success) 
				{
					Debug.Log("<color=cyan>Logged in user!</color>");
				}

				if (!success)
				{
					Debug.Log("<color=red>Used failed to log in.</color>");
				}
  			});
		}
	}
	
	public void EndTitleLoading()
	{
		FadeIn(AreaAudio);
		EventManager.RaiseAreaLoadCompleted();
		ReenableControls();
	}
}
