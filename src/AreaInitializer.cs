/*
 * Sets up an area scene and its name banner. On Awake it shows the menu map and the localized area
 * name, first loading saved data in dev mode if none has been retrieved yet. Two EventManager
 * events drive the rest: area load completion plays the name animation, and name completion
 * unlocks the main canvas, sets the game state to Normal and deactivates this object five seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine;
using UnityEngine.UI;

public class AreaInitializer : MonoBehaviour
{
    public Animator mainAnimator;
    public GameObject areaName;
    public Text areaNameAnimatorLocalizedText;
    public Text areaNameText;
    public AreaParameters areaParameters;
    public SettingsHandler settingsHandler;

    void Awake()
    {
        if (GameSettings.devMode)
        {
            if (!ObmeRia.BookOfRegrets.Data.DataContainer.retrievedSavedData)
            {
                Debug.Log("<color=red><b>(AreaInitializer) Loading saved data in Dev Mode.</b></color>");
                ObmeRia.BookOfRegrets.Data.DataContainer.RetrieveSavedData();
            }
        }
        settingsHandler.DisplayMenuMap();
        areaNameText.text = Localization.GetLocalizedAreaName(areaParameters.sceneName);
    }


    void OnEnable()
    {
        EventManager.onAreaLoadCompleted += InitializeAreaName;
        EventManager.onAreaNameCompleted += InitializeArea;
    }

    void OnDisable()
    {
        EventManager.onAreaLoadCompleted -= InitializeAreaName;
        EventManager.onAreaNameCompleted -= InitializeArea;
    }

    public void InitializeAreaName()
    {
        areaName.GetComponent<Animation>().Play();
        // The animated label is rewritten only for languages other than English; in English it
        // keeps the text it already has.
        if(GameSettings.language != Languages.English)
        {
            areaNameAnimatorLocalizedText.text = Localization.GetLocalizedAreaName(areaParameters.sceneName);
        }
    }

    public void InitializeArea()
    {
        // Falls back to the object named MainCanvas when nothing is assigned.
        if(mainAnimator == null)
        {
            mainAnimator = GameObject.Find("MainCanvas").GetComponent<Animator>();
        }
        mainAnimator.SetBool("Accessible", true);
        GameState.state = GameState.States.Normal;
        StartCoroutine(DisableSelf());
    }

    public IEnumerator DisableSelf()
    {
        yield return new WaitForSeconds(5f);
        gameObject.SetActive(false);
    }
}
