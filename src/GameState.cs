/// <summary>
/// Stores the data for the current state of the game.
/// </summary>
public static class GameState
{
    /*
    *   GAME STATES
    */
    public static bool gameInteractable = true;                       //Whether the game is currently interactable or locked (eg. for dialogue lines)?
    public static bool isPaused;                                      //Is the game paused?
    public static bool sendingText;                                   //Used for text communication in the dialogue and view log popup message systems.
    public static bool fieldsMinigameSendingText;                     //Is the Fields minigame sending a text?

    public static bool dimlyLitHallwayFunctioning;                    //Is the Dimly Lit Hallway secret functioning and able to be triggered?
    public static bool selectingChoice;                               //Is a choice currently being selected?

    /// <summary>
    /// state starts as Loading and menuState as NotInMenu, the first members, because static enum
    /// fields start at zero.
    /// </summary>
    public enum States { Loading, Normal, Choice, ItemGetScreen, Minigame };
    public static States state;
    public enum MenuStates { NotInMenu, Normal, Log, PopUp };
    public static MenuStates menuState;
}
