/*
 * Shows pop-in notices for saved games and unlocked achievements reported through EventManager,
 * each playing its sound and firing the shared EnterPopIn trigger on its own animator.
 */
using ObmeRia.BookOfRegrets.Data;
using UnityEngine;
using UnityEngine.UI;

public class PopInHelper : MonoBehaviour
{
    public const string ENTER_POP_IN = "EnterPopIn";

    public Animator GameSavedPopInAnimator;
    public Animator AchievementUnlockedPopInAnimator;
    public Image AchievementUnlockedImage;
    public Text AchievementUnlockedTitleText;
    public AudioSource GameSavedAudio;
    public AudioSource AchievementUnlockedAudio;

    void OnEnable()
    {
        EventManager.onGameSaved += GameSaved;
        EventManager.onAchievementUnlocked += AchievementUnlocked;
    }

    void OnDisable()
    {
        EventManager.onGameSaved -= GameSaved;
        EventManager.onAchievementUnlocked -= AchievementUnlocked;
    }

    public void GameSaved()
    {
        GameSavedAudio.Play();
        GameSavedPopInAnimator.SetTrigger(ENTER_POP_IN);
    }

    /// <summary>
    /// The image and title are filled in before the trigger fires, so the pop-in opens with the new
    /// achievement; a second unlock before the animation ends overwrites them.
    /// </summary>
    public void AchievementUnlocked(Sprite achievementSprite, string achievementName)
    {
        AchievementUnlockedAudio.Play();
        AchievementUnlockedImage.sprite = achievementSprite;
        AchievementUnlockedTitleText.text = achievementName;
        AchievementUnlockedPopInAnimator.SetTrigger(ENTER_POP_IN);
    }
}
