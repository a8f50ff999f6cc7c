public static class ConstantData
{
    public const string DERP = "DERP";

    /// <summary>
    /// For premium upgrade item
    /// </summary>
    public const string PREMIUM_UPGRADE_ID = "premium_upgrade";

    /// <summary>
    /// Development testing account id.
    /// </summary>
    public const string TEST_PREMIUM_UPGRADE_ID = "premium_upgrade_test3"; //test premium

    /// <summary>
    /// A decimal literal, so the price is not subject to float rounding.
    /// </summary>
    public const decimal PREMIUM_COST = 2.99m; //$2.99

    /// <summary>
    /// android lead board id for a fast speedrun
    /// </summary>
    public const string GOOGLE_LEADERBOARD_CLEAR_TIME = "LEADERBOARD_ID_CLEAR_TIME_ANDROID";

    /// <summary>
    /// iOS lead board id for a fast speedrun
    /// </summary>
    public const string IOS_LEADERBOARD_CLEAR_TIME = "LEADERBOARD_ID_CLEAR_TIME_IOS";

    /// <summary>
    /// android lead board id for most items found (leaderboard tied to achievement)
    /// </summary>
    public const string LEADERBOARD_ITEMS_FOUND = "LEADERBOARD_ID_ITEMS_FOUND";

    /// <summary>
    /// android lead board id for achievements completed/endings (leaderboard tied to achievement)
    /// </summary>
    public const string LEADERBOARD_ENDINGS = "LEADERBOARD_ID_ENDINGS";

    #region Paths

    public const string NOTHING = "Characters/nothing";
    public const string PRESS = "Press";
    public const string DONT_PRESS = "DontPress";

    #region Controller

    public const string CONTROLLER_ICON_PATH = "ControllerIcons/";
    public const string KEYBOARD_PATH = "Keyboard/";
    public const string PLAYSTATION_PATH = "PlayStation/";
    public const string XBOX_PATH = "Xbox/";
    public const string WIIU_PATH = "WiiU/";

    #endregion

    #region Achievement

        public const string ACHIEVEMENTS_PATH = "Achievements/";

    #endregion

    #region Items

        public const string QUESTION_MARK = "Art/Items/unknown_item_sm";

        public const string NEW_ITEM_EXTENSION = "New";

        public const string PERMANENT_EXTENSION = "Perm";
    #endregion

    #endregion

    #region input responses

    //look for InputHandler script in Controller Input for UI Explanations" prefab in MOB_Input_Controller scene, in EventSystem
    //note that if you change the input here, change the .csv file in Level_Creator (just in case, if you lose this label)

    public const string KEY_S = "key_s";
    public const string KEY_D = "key_d";
    public const string KEY_A = "key_a";
    public const string KEY_W = "key_w";
    /// <summary>
    /// Uses a capital L, unlike the other keys, so lookups must match the case exactly.
    /// </summary>
    public const string KEY_L = "key_L";
    public const string KEY_P = "key_p";
    public const string KEY_E = "key_e";
    public const string KEY_ENTER = "key_enter";
    public const string KEY_BACKSPACE = "key_backspace";
    public const string KEY_ESCAPE = "key_esc";
    /// <summary>
    /// Combined id for the P and L keys. It keeps the same capital L as KEY_L.
    /// </summary>
    public const string KEYS_P_L = "keys_p_L";

    public const string PS_CIRCLE = "ps_circle_button";
    public const string PS_CROSS = "ps_cross_button";
    public const string PS_SQUARE = "ps_square_button";
    public const string PS_TRIANGLE = "ps_triangle_button";
    public const string PS_R1 = "ps_R1_button";
    public const string PS_L1 = "ps_L1_button";
    public const string PS_RIGHT_STICK = "ps_right_stick";

    public const string XBOX_A = "xbox_a_button";
    public const string XBOX_B = "xbox_b_button";
    public const string XBOX_X = "xbox_x_button";
    public const string XBOX_Y = "xbox_y_button";
    public const string XBOX_RB = "xbox_RB_button";
    public const string XBOX_LB = "xbox_LB_button";
    public const string XBOX_RIGHT_STICK = "xbox_right_stick";

    #endregion

    #region button inputs

    //Methods that match controls that allow input
    public const string A_BUTTON_INPUT = "A";
    public const string B_BUTTON_INPUT = "B";
    public const string X_BUTTON_INPUT = "X";
    public const string Y_BUTTON_INPUT = "Y";

    public const string KEY_S_INPUT = "Key_S";
    public const string KEY_D_INPUT = "Key_D";
    public const string KEY_A_INPUT = "Key_A";
    public const string KEY_W_INPUT = "Key_W";

    public const string CANCEL_INPUT = "Cancel";
    public const string ESCAPE_INPUT = "Escape";
    #endregion

    //Time progression specifications
    public const int STARTING_HEALTH = 10; //a whole heart for now

    public const int FEWEST_NUMBER_OF_AREA_CHANGES_POSSIBLE = 4;
    public const int SPEED_RUN_RECORD_TIME = 1200;
    public const int TOTAL_NUMBER_OF_ITEMS = 30;


    #region Constant Game States

    //areas
    public const string AREA_AUDIO = "AreaAudio";

    //things to do/easter eggs
    public const string ARABIC_HELL = "جهنم";

    //switch character
    public const string GLITCHED_EXIT_GAME = "E̥͔̜̜͖͉̙͢x̠͖͝i͍̰̘͉̫͔͎t̜̱ ̤̺͈̩́G̞̻̺̝ą͉͚̱̳̺m̩̟̯̭̮̰e̠̭";
    public const string ANGEL_OF_DEATH = "angel_of_death";
    public const string BUTCHER = "butcher";
    public const string CLOAKED_MAN = "cloaked_man";
    public const string GIRL = "girl";
    public const string MONSTER = "monster";
    public const string SPIDER_QUEEN = "spider";
    public const string DEMON = "demon_spirit";
    public const string ANGELA = "angela_shadow";

    #endregion

    #region for character select screen

    //angel of death
    public const float AOD_WIDTH = 900f;
    public const float AOD_HEIGHT = 1150f;

    //butcher
    public const float BTR_WIDTH = 850f;
    public const float BTR_HEIGHT = 1200f;

    //cloaked man
    public const float CM_WIDTH = 900f;
    public const float CM_HEIGHT = 1100f;

    //girl
    public const float GR_WIDTH = 800f;
    public const float GR_HEIGHT = 1000f;

    //monster
    public const float MNS_WIDTH = 1000f;
    public const float MNS_HEIGHT = 1000f;

    //demon spirit
    public const float DM_WIDTH = 800f;
    public const float DM_HEIGHT = 1100f;

    //spider queen
    public const float SQ_WIDTH = 1400f;
    public const float SQ_HEIGHT = 1100f;

    //angela shadow
    public const float AG_WIDTH = 800f;
    public const float AG_HEIGHT = 1000f;

    #endregion

    #region game areas

    public const string ATTIC = "attic";
    public const string LABYRINTH = "labyrinth";
    public const string FURNACE = "furnace";
    public const string FIELDS1 = "fields_light";
    public const string FIELDS2 = "fields_dark";

    #endregion

    #region itemss

    public const string BOOK_OF_REGRETS_ITEM = "book_of_regrets";
    public const string STAFF_OF_CONFIDENCE_ITEM = "staff_of_confidence";
    public const string HATCHET_ITEM = "hatchet";
    public const string CROSSBOW_ITEM = "crossbow";
    public const string ROPE_ITEM = "rope";
    public const string KNIFE_ITEM = "knife";
    public const string WATER_CREST_ITEM = "water_crest";
    public const string LANTERN_ITEM = "lantern";
    public const string METAL_INSIGNIA_ITEM = "metal_insignia";
    public const string DEMONIC_HAND_ITEM = "demonic_hand";
    public const string DEVILS_HEART_ITEM = "devils_heart";
    public const string HELLS_INK_ITEM = "hells_ink";
    public const string ORB_OF_LIFE_ITEM = "orb_of_life";
    public const string ORB_OF_POWER_ITEM = "orb_of_power";
    public const string ORB_OF_WISDOM_ITEM = "orb_of_wisdom";

    #endregion
}
