/// <summary>
/// The languages the game is localized into.
/// </summary>
public enum Languages
{
    English, French, Spanish, German, Italian, Czech, Russian, Japanese, Chinese, ChineseTraditional, Korean
}
