/*
 * Shows a randomly chosen line of text in the current language at random intervals, with a flash
 * animation. Start clears the text and starts ChangeText. ChangeText waits, picks a line from the
 * array for GameSettings.language, fires the Flash trigger, waits ANIM_TIME and then starts a
 * fresh copy of itself, so the cycle keeps repeating while the component's coroutines run.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TitleTextRandomizer : MonoBehaviour
{
    public const float ANIM_TIME = 7.25f;
    public const string FLASH_ANIM = "Flash";

    public Text flashingText;
    public Animator randomFlashAnimator;
    [HideInInspector]public bool changeText;

    /// <summary>
    /// Each language has its own array and the arrays differ in length; every pick uses the chosen
    /// array's own Length, so lines can be added or removed without touching ChangeText.
    /// </summary>
    string[] englishQuotes = new string[] { "Are you prepared to die?", "Welcome to die!", "Hell is your only escape.", "Get out of MY FACE!", "HAHAHAHAHA", "Foolish mortals, contemplating existence.",
                                        "IO%2jjl(xzjfl32s>aj3d#xc", "How much do you regret?", "Confidence is a fool's lack of fear.", "You've met with a terrible fate, haven't you?", "Welcome to HELL!", "Denial is not an option.",
                                        "Anger is but a means to an end.", string.Empty };
    string[] frenchQuotes = new string[] { "Es-tu préparé à mourir?", "Bienvenue à mourir!", "L'enfer est ta seule évasion." };
    string[] spanishQuotes = new string[] { "¿Estás preparado para morir?", "¡Bienvenido a la MUERTE!", "El infierno es tu único escape.", "¡Déjame en PAZ!", "JAJAJAJAJA", "Estúpidos mortales, contemplando su existencia.",
                                        "IO%2jjl(xzjfl32s>aj3d#xc", "¿Cuánto lamentas?", "La confianza es la falta de temor de un tonto.", "Te has encontrado un terrible destino, ¿verdad?", "¡Bienvenido al INFIERNO!", "La negación no es una opción.",
                                        "La ira no es más que un medio para un fin."};
    string[] germanQuotes = new string[] { "Sind Sie bereit, zu sterben?", "Willkommen zu sterben!", "Die Hölle ist Ihre einzige Ausweg." };
    string[] italianQuotes = new string[] { "placeholder", "placeholder2" };
    string[] czechQuotes = new string[] { "placeholder", "placeholder2" };
    string[] russianQuotes = new string[] { "placeholder", "placeholder2" };
    string[] japaneseQuotes = new string[] { "死んだらどう？", "死へようこそ！", "地獄はお前の唯一の脱出だ" };
    string[] chineseQuotes = new string[] { "准备受死吧！", "欢迎来到地狱！", "活得不耐烦了吗？", "滚！", "哇哈哈哈哈哈哈哈", "愚蠢的蝼蚁，继续盲目的乱闯吧！",
                                              "OS#$(@$)ri-sdf03", "你小子有眼不识泰山！", "鸟为食亡，人为财死，你死了有什么意义吗？", "要活就要动，我看你是不必动了！", "叫吧！你叫破了喉咙也没有人来救你！", "后悔吗？后悔也来不及了！",
                                              string.Empty};
    string[] chineseTraditionalQuotes = new string[] { "準備受死吧！", "歡迎來到地獄！", "活得不耐煩了嗎？", "滾！", "哇哈哈哈哈哈哈哈", "愚蠢的螻蟻，繼續盲目的亂闖吧！",
                                              "OS#$(@$)ri-sdf03", "你小子有眼不識泰山！", "鳥為食亡，人為財死，你死了有什麼意義嗎？", "要活就要動，我看你是不必動了！", "叫吧！你叫破了喉嚨也沒有人來救你！", "後悔嗎？後悔也來不及了！",
                                              string.Empty};
    string[] koreanQuotes = new string[] { "당신은 죽을 준비가되어 ?", "죽을 오신 것을 환영합니다!", "지옥 유일한 탈출 입니다 ." };

    void Start()
    {
        // The text is only cleared here, so after each flash the last chosen line stays in
        // flashingText until the next pick replaces it.
        flashingText.text = string.Empty;
        StartCoroutine(ChangeText());
    }

    IEnumerator ChangeText()
    {
        // Float Random.Range gives a delay anywhere from 1 to 35 seconds, so with ANIM_TIME added
        // one cycle lasts from 8.25 to 42.25 seconds.
        yield return new WaitForSeconds(Random.Range(1f, 35f));
        // The language is read afresh every cycle, so a change saved by the language toggles shows
        // at the next pick; any value without a case falls back to English.
        switch (GameSettings.language)
        {
            case Languages.English:
                // Integer Random.Range excludes its upper bound, so an array of 14 lines gives
                // indices 0 to 13 and every entry, the last included, can be chosen.
                flashingText.text = englishQuotes[Random.Range(0, englishQuotes.Length)];
                break;
            case Languages.French:
                flashingText.text = frenchQuotes[Random.Range(0, frenchQuotes.Length)];
                break;
            case Languages.Spanish:
                flashingText.text = spanishQuotes[Random.Range(0, spanishQuotes.Length)];
                break;
            case Languages.German:
                flashingText.text = germanQuotes[Random.Range(0, germanQuotes.Length)];
                break;
            case Languages.Italian:
                flashingText.text = italianQuotes[Random.Range(0, italianQuotes.Length)];
                break;
            case Languages.Czech:
                flashingText.text = czechQuotes[Random.Range(0, czechQuotes.Length)];
                break;
            case Languages.Russian:
                flashingText.text = russianQuotes[Random.Range(0, russianQuotes.Length)];
                break;
            case Languages.Japanese:
                flashingText.text = japaneseQuotes[Random.Range(0, japaneseQuotes.Length)];
                break;
            case Languages.Chinese:
                flashingText.text = chineseQuotes[Random.Range(0, chineseQuotes.Length)];
                break;
            case Languages.ChineseTraditional:
                flashingText.text = chineseTraditionalQuotes[Random.Range(0, chineseTraditionalQuotes.Length)];
                break;
            case Languages.Korean:
                flashingText.text = koreanQuotes[Random.Range(0, koreanQuotes.Length)];
                break;
            default:
                flashingText.text = englishQuotes[Random.Range(0, englishQuotes.Length)];
                break;
        }

        // The trigger is set after the text, so the flash plays with the new line already in
        // place.
        randomFlashAnimator.SetTrigger(FLASH_ANIM);
        yield return new WaitForSeconds(ANIM_TIME);
        // Starting a new coroutine ends this one and begins the next cycle with a fresh random
        // delay.
        StartCoroutine(ChangeText());
    }

}
