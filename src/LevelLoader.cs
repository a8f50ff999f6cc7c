/*
 * Handles scene changes: it fades the area music out, plays a loading animation, then calls
 * Application.LoadLevel with the name of a Scenes value. Title-screen buttons call the public
 * methods directly, while LoadLevel and LoadSpecialScene are hooked to EventManager scene events
 * while the component is enabled. GoToNextLevel waits on the static DataContainer.doneSaving flag,
 * so every caller that starts it either sets that flag first or starts a save.
 */
using UnityEngine;
using System.Collections;
using ObmeRia.BookOfRegrets.Data;
using System;

public class LevelLoader : MonoBehaviour, IAudioFade 
{
	public Animator loadingAnimator;
    public const float WAIT_TIME = 2f;
	public AudioSource AreaAudio;
	private Scenes goToScene;

	public void FadeIn(AudioSource audio) 
    {
    	StartCoroutine(BeginFadeIn(audio));
		audio.Play();
	}

	public void FadeOut(AudioSource audio) 
    { 
		StartCoroutine(BeginFadeOut(audio));
    }

	IEnumerator BeginFadeIn(AudioSource audio) 
    {
		// Example: with BGMVolume 1 the step is 0.0475 every 0.05 s. The loop runs 20 times, about
		// one second, before the volume is set to the full BGMVolume.
		float bgmMax = DataContainer.BGMVolume * 0.95f;

		audio.volume = 0;
        while (audio.volume < bgmMax) 
        {
            audio.volume += bgmMax * 0.05f;
            yield return new WaitForSeconds(0.05f);
        }

        audio.volume = DataContainer.BGMVolume;
    }

    IEnumerator BeginFadeOut(AudioSource audio) 
    {
		float bgmMax = DataContainer.BGMVolume * 0.95f;

		audio.volume = DataContainer.BGMVolume;
    	
    	// With BGMVolume 1 the volume falls by 0.0475 per step and reaches 0.1 or below after 19
    	// steps, about 0.95 s, after which it is set to zero.
    	while (audio.volume > 0.1f) 
        {
            audio.volume -= bgmMax * 0.05f;
            yield return new WaitForSeconds(0.05f);
        }

    	audio.volume = 0f;
    }
    
    void OnEnable()
    {
        EventManager.onSceneChange += LoadLevel;
        EventManager.onGoToSpecialScene += LoadSpecialScene;
    }

    void OnDisable()
    {
        EventManager.onSceneChange -= LoadLevel;
        EventManager.onGoToSpecialScene -= LoadSpecialScene;
    }
    
    void Awake()
    {
    }

    public void TitleScreenLoadLevel()
    {
        if (DataContainer.DataVariablesDictionary[DataVariables.illusionMode] && GameSettings.illusionEnabled)
        {
            return;
        }
        else
        {
            if (Application.loadedLevelName.Equals(Scenes.StartScene.ToString()))
            {
                // The saved area string must match a Scenes member name exactly, otherwise
                // Enum.Parse throws ArgumentException.
                if (PlayerPrefs.HasKey("saved_game"))
                {
                    goToScene = (Scenes)Enum.Parse(typeof(Scenes), PlayerPrefs.GetString("area"));
                }
                
                else
                {
                    goToScene = Scenes.DarkDungeon;
                    Debug.Log("No saved data found; using " + goToScene.ToString() + " as default area.");
                }
            }
            PlayerPrefsX.SetBool("saved_game", true);
            FadeOut(AreaAudio);

            // No save runs on this path, so the flag is set here to let GoToNextLevel proceed
            // after its first wait.
            DataContainer.doneSaving = true;
            StartCoroutine(GoToNextLevel(goToScene));
        }
    }
    
    public void FakeContinueTitleScreenLoadLevel()
    {
        if (Application.loadedLevelName.Equals(Scenes.StartScene.ToString()))
        {
            if (PlayerPrefs.HasKey("saved_game"))
            {
                goToScene = (Scenes)Enum.Parse(typeof(Scenes), PlayerPrefs.GetString("area"));
            }
            else
            {
                goToScene = Scenes.DarkDungeon;
                Debug.Log("No saved data found; using " + goToScene.ToString() + " as default area.");
            }
        }
        FadeOut(AreaAudio);

        DataContainer.doneSaving = true;
        StartCoroutine(GoToNextLevel(goToScene));
    }

	public void ViewCreditsFromTitle()
	{
        FadeOut(AreaAudio);

        DataContainer.doneSaving = true;
        StartCoroutine(GoToNextLevel(Scenes.Credits));
	}
	
    public void ReturnToTitleScreen()
    {
        StartCoroutine(GoToSpecialScene(Scenes.StartScene));
    }

    public void LoadLevel(Scenes nextScene)
    {
        // GoToNextLevel below polls DataContainer.doneSaving, so the load does not start until
        // that flag becomes true.
        DataContainer.SaveGame(false);
        FadeOut(AreaAudio);
        StartCoroutine(GoToNextLevel(nextScene));
    }

    public void LoadSpecialScene(Scenes nextScene)
    {
        FadeOut(AreaAudio);
        StartCoroutine(GoToSpecialScene(nextScene));
    }
    
    public IEnumerator GoToNextLevel(Scenes nextScene)
    {
        // The loop polls every 0.1 s (WAIT_TIME * 0.05) and always waits at least once. The flag
        // is then reset so the next transition waits again. After that come 0.2 s, the animation
        // trigger and 2 s more, so a load takes at least about 2.3 s.
        do
        {
            yield return new WaitForSeconds(WAIT_TIME * 0.05f);
        } while (!DataContainer.doneSaving);
        DataContainer.doneSaving = false;
        yield return new WaitForSeconds(WAIT_TIME * 0.1f);
        loadingAnimator.SetTrigger("GoToNext");
        yield return new WaitForSeconds(WAIT_TIME);
        Application.LoadLevel(nextScene.ToString());
    }

    /// <summary>
    /// This uses the same timing without the save wait: 0.2 s, the trigger, then 2 s before the
    /// load.
    /// </summary>
    public IEnumerator GoToSpecialScene(Scenes nextScene)
    {
        yield return new WaitForSeconds(WAIT_TIME * 0.1f);
        loadingAnimator.SetTrigger("GoToNext");
        yield return new WaitForSeconds(WAIT_TIME);
        Application.LoadLevel(nextScene.ToString());
    }
}
