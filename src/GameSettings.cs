/// <summary>
/// Stores the settings for the current game.
/// </summary>
public static class GameSettings
{
    /*
    *   GAME SETTINGS
    */
    public static bool premium;                                       //Is the premium version of the game active?
    public static bool debugMode;                                     //Is debug mode on?
    public static bool map;                                           //Is the map available?
    /// <summary>
    /// Starts as the first ControlTypes member until assigned.
    /// </summary>
    public static ControlTypes controlType;                           //The current type of controls in use.
    public static bool alreadySwitchedToController;                   //Have we already switched to controller input?
    public static bool illusionEnabled;                               //Is the illusion setting enabled?
    /// <summary>
    /// Until assigned, this holds the first Languages member, since static fields start at their
    /// default value.
    /// </summary>
    public static Languages language;                                 //The current language of the game.
    /// <summary>
    /// A float, so versions are compared as floating-point numbers, not as separate major and minor
    /// parts.
    /// </summary>
    public static float version = 1.02f;                              //The current game version.
    public static bool multipleLanguageSupport = true;                //Are multiple languages supported?
    public static bool devMode = true;                                //Is developer mode on?
    public static Performance performance = Performance.High;         //The performance setting.
    public static ConsoleTypes consoleType = ConsoleTypes.Xbox360;   //The console type in use.
    public static float incrementTime = 0.01f;                        //Time step used for increments.
    public static bool voices = true;                                 //Are voices enabled?
    public static bool menus = true;                                  //Are menus enabled?
}
