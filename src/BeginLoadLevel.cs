using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//helper for starting a level: fade in music etc
public class BeginLoadLevel : MonoBehaviour, IAudioFade
{
    public const string START_SCENE_NAME = "StartScene";

    public AudioSource areaAudio;

    //add objects that need to be active before others, ei global control
    public List<GameObject> needToBeInitializedEarly;

    private bool doneLoading = false;

    private bool atStartScene = false; //this is handling saved data

    private GoogleMobileAds.Api.BannerView bannerView;
    private GoogleMobileAds.Api.AdRequest adRequest;

    private float ADS_TIME = 7f; //time to keep ad banner

    private float NO_ADS_TIME = 1f; //no time because ads are used as loading tool, so don't want to hide quickly

    #region IAudio Implementation
    /// <summary>
    /// The coroutine sets the volume to 0 before it yields, so Play starts silently.
    /// </summary>
    public void FadeIn(AudioSource audio)
    {
        StartCoroutine(BeginFadeIn(audio));
        audio.Play();
    }

    public void FadeOut(AudioSource audio)
    {
        StartCoroutine(BeginFadeOut(audio));
    }

    private IEnumerator BeginFadeIn(AudioSource audio)
    {
        // Each step adds 5% of 95% of the saved BGM volume every 0.05 s. With a volume of 1, that
        // is 0.0475 per step, about 20 steps or 1 s, ending at exactly the saved volume. A saved
        // volume of 0 finishes right away.
        float bgmMax = DataContainer.BGMVolume*0.95f; //decrease slightly so more accurate and reaches max

        audio.volume = 0f; //start at zero

        while (audio.volume < bgmMax)
        {
            audio.volume += bgmMax*0.05f; //add a bit more each time
            yield return new WaitForSeconds(.05f);
        }

        audio.volume = DataContainer.BGMVolume; //finally set to max
    }

    private IEnumerator BeginFadeOut(AudioSource audio)
    {
        float bgmMax = DataContainer.BGMVolume*0.95f; //decrease slightly so more accurate and reaches 0

        audio.volume = DataContainer.BGMVolume; //start at max

        // Stops at 0.1 rather than 0, because the fixed steps may never land exactly on 0. A saved
        // volume of 0.1 or less skips the loop.
        while (audio.volume > 0.1f)
        {
            audio.volume -= bgmMax * 0.05f; //remove a bit more each time
            yield return new WaitForSeconds(.05f);
        }

        audio.volume = 0f; //finally set to 0
    }
    #endregion

    void Awake()
    {
        SetDefaultParametersForSpecialValues();

        // Only the start scene loads save data and skips ads and the end-of-load steps.
        if (Application.loadedLevelName.Equals(Scenes.StartScene.ToString()))
        {
            atStartScene = true;
        }

        // Saved data is read only at the title screen, or once in dev mode when it has not been
        // read yet. Without a save key the data is reset in every scene.
        if (PlayerPrefs.HasKey("saved_game"))
        {
            if (Application.loadedLevelName.Equals(Scenes.StartScene.ToString())) //only load saved data if at Title screen
            {
                Debug.Log("<color=yellow><b>(BeginLevelLoader) Loading saved data from title.</b></color>");
                ObmeRia.BookOfRegrets.Data.DataContainer.RetrieveSavedData();
            }
            else if (GameSettings.devMode && !DataContainer.retrievedSavedData) //for debugging in other scenes when not using new game, etc
            {
                Debug.Log("<color=red><b>(BeginLevelLoader) Loading saved data in Dev Mode.</b></color>");
                ObmeRia.BookOfRegrets.Data.DataContainer.RetrieveSavedData();
            }
        }
        else
        {
            Debug.Log("<color=red>No saved data.</color>");
            ObmeRia.BookOfRegrets.Data.DataContainer.InitializeData();
        }        

        //initialize ads
        if (!GameSettings.premium && !atStartScene)
        {
            LoadAds();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(!atStartScene) { 

            if (!GameSettings.premium)
            {
                // Waits until the level has loaded. doneLoading is set at the start of each
                // coroutine, so the coroutine starts only once.
                if (Application.isLoadingLevel == true) //wait - still loading
                    return;

                if (!doneLoading)
                {
                    StartCoroutine(EndLoadWithUIAds());
                }
            }
            else
            {
                if (Application.isLoadingLevel == true) //wait - still loading
                    return;

                if (!doneLoading)
                {
                    StartCoroutine(EndLoadWithUINoAds());
                }
            }

        }
    }

    public void LoadAds()
    {
        string id = "ca-app-pub-0000000000000000/0000000000";

        // The banner shows at the top while loading and stays up for ADS_TIME before it is hidden
        // and destroyed.
        bannerView = new GoogleMobileAds.Api.BannerView(id, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);

        adRequest = new GoogleMobileAds.Api.AdRequest.Builder().Build();

        bannerView.LoadAd(adRequest);
    }

    /// <summary>
    /// update scene stuff, do things like bring up UI, etc
    /// </summary>
    private void EndLoadWithUI()
    {
        doneLoading = true;

        FadeIn(areaAudio);

        EventManager.RaiseAreaLoadCompleted(); //bring up the player's UI

        //disable component so doesn't continue to load
        gameObject.GetComponent<BeginLoadLevel>().enabled = false;
    }

    /// <summary>
    /// Runs the same steps as EndLoadWithUINoAds, with a longer wait so the banner stays visible
    /// for 7 s.
    /// </summary>
    public IEnumerator EndLoadWithUIAds()
    {
        doneLoading = true;

        yield return new WaitForSeconds(ADS_TIME);

        if (!atStartScene)
        {
            bannerView.Hide();
            bannerView.Destroy();
        }

        EndLoadWithUI();
    }

    public IEnumerator EndLoadWithUINoAds()
    {
        doneLoading = true;

        yield return new WaitForSeconds(NO_ADS_TIME);

        EndLoadWithUI();
    }

    //make sure that certain things are set properly
    public void SetDefaultParametersForSpecialValues()
    {
        GameState.isPaused = false;
    }

    /// <summary>
    /// Turns each object on and then off in the same frame, so its Awake can run early while it
    /// still ends up inactive.
    /// </summary>
    public void InitializeGameObjects()
    {
        foreach(GameObject go in needToBeInitializedEarly)
        {
            go.SetActive(true);
        }

        foreach(GameObject go in needToBeInitializedEarly)
        {
            go.SetActive(false);
        }
    } 
}
