/*
 * Tracks the player and a roaming butcher on a 5 by 5 hallway grid in one of three layouts chosen
 * by a saved map type, and mirrors both positions onto UI indicators. Awake reads saved flags,
 * builds the layout's walls, doors, hiding spots and butcher loop, then places both indicators in
 * pixels relative to the grid centre. Each location update event starts a coroutine that moves the
 * player and then, after short pauses, steps the butcher along its looping path. Update applies
 * the queued pixel deltas and shows, hides or covers the map. All state is static, so the public
 * static checks read the latest grid from anywhere, and they depend on Awake having run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets;
using ItemData = ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.Data;

public class DimlyLitHallwayMap : MonoBehaviour
{
	#region Constants
	/// <summary>
	/// Grid coordinates run from 0 to MAX_WIDTH and MAX_HEIGHT inclusive, so each layout has 5 by 5
	/// cells, with x growing east and y growing north.
	/// </summary>
	public const int MAX_HEIGHT = 4;
	public const int MAX_WIDTH = 4;

	public const float Y_OFFSET = 8.0f; // Y loc for [y][0]
	public const float Y_DIFF = 66.0f; // Dif amount between Y locs
	public const float X_OFFSET = 3.0f; // X loc for [0][x]
	public const float X_DIFF = 103.0f; // Dif amount between X locs

	/// <summary>
	/// Values of the saved last_area integer that decide which door cell the player starts on.
	/// </summary>
	public const int TORTURE_CHAMBER_NUMBER = 1;
	public const int CHURCH_NUMBER = 4;
	public const int LABYRINTH_NUMBER = 6;

	/// <summary>
	/// Seconds paused before each butcher step, so the player's step and each butcher step appear
	/// one at a time.
	/// </summary>
	public const float WAIT_TIME = 0.35f;
	/// <summary>
	/// Animator bool parameter, set true to show the map and false to hide it.
	/// </summary>
	public const string DLH_MAP = "DLHMap";
	#endregion

	#region Structs
	// Corners are [4][4] (upper right or NorthEast) and [0][0] (bottom left or SouthWest)
	public struct Location
	{
		public int x_loc;
		public int y_loc;
	}
	#endregion

	#region Fields
	/// <summary>
	/// Image whose sprite is replaced by one of the three layout pictures according to mapType.
	/// </summary>
	public Image Map;
	public Sprite MapImage1;
	public Sprite MapImage2;
	public Sprite MapImage3;

	public GameObject MapCover;

	public Animator DLHMapAnimator;
	public RectTransform PlayerLocationIndicator;
	public RectTransform ButcherLocationIndicator;
	/// <summary>
	/// Used for both the butcher and the player to record the direction of their last step; the
	/// butcher's patrol is stored as a sequence of these.
	/// </summary>
	public enum ButcherDirections
	{
		North,
		East,
		South,
		West,
	}

	/// <summary>
	/// These statics outlive this component and are shared by every instance; Awake resets most of
	/// them, and the static check methods read them.
	/// </summary>
	private static int mapType;
	private static bool butcherLockedInTC;
	/// <summary>
	/// Local copy of the saved alive flag; Update compares it with the saved value so the indicator
	/// is hidden only once when the butcher dies.
	/// </summary>
	private static bool butcherAlive = true;
	private static bool mapOnScreen;
	private static bool mapCovered;
	private static bool playerHiding;
	/// <summary>
	/// Flips on each turn the butcher is not stopped, which gives it a second step on every other
	/// turn.
	/// </summary>
	private static bool butcherDoubleMove;
	private static ButcherDirections butcherDirection = ButcherDirections.West;

	/// <summary>
	/// Current grid cells of the two movers.
	/// </summary>
	private static Location player;
	private static Location butcher;
	[HideInInspector]
	public static List<ButcherDirections> butcherPath;
	/// <summary>
	/// Index of the next step in butcherPath; it wraps to 0 at the end so the patrol repeats.
	/// </summary>
	private static int butcherPathCounter;

	/// <summary>
	/// Both lists are rebuilt in Awake for the current layout.
	/// </summary>
	[HideInInspector]
	public static List<Location> blockedLocations;
	[HideInInspector]
	public static List<Location> hidingSpotLocations;

	private static Location spiderCrestLocation;
	private static Location brickWallLocation;
	private static Location borNoteLocation;

	/// <summary>
	/// Door cells are the same in every layout.
	/// </summary>
	private static Location tortureChamberDoorLocation;
	private static Location churchDoorLocation;
	private static Location labyrinthDoorLocation;

	/// <summary>
	/// Centre cell index used as the pixel origin for the indicators; integer coordinates are
	/// compared against it.
	/// </summary>
	private static float x_midvalue;
	private static float y_midvalue;

	/// <summary>
	/// playerLocChange and butcherLocChange are set by UpdatePosition and consumed by Update, which
	/// then shifts the matching indicator by xValChange and yValChange cells.
	/// </summary>
	private static bool playerLocChange;
	private static ButcherDirections playerDirection;
	private static bool butcherLocChange;
	/// <summary>
	/// One delta pair serves both movers; the WAIT_TIME pause before each butcher step gives Update
	/// frames to apply the player's delta before UpdatePosition overwrites it.
	/// </summary>
	private static int xValChange;
	private static int yValChange;
	/// <summary>
	/// True between a player step and the next butcher step; CheckIfPlayerBehindButcher needs it to
	/// tell that the player was the one who moved onto the butcher.
	/// </summary>
	private static bool playerLastMoved;
	#endregion

	#region Methods
	private void OnEnable()
	{
		// Subscribing on enable and unsubscribing on disable keeps the event from calling this map
		// while it is disabled.
		EventManager.onUpdateLocation += MoveAboutDimlyLitHallway;
	}

	private void OnDisable()
	{
		EventManager.onUpdateLocation -= MoveAboutDimlyLitHallway;
	}

	private void Awake()
	{
		// Order matters: mapType must be set before the sprite and layout setup, and the start
		// cells must exist before the indicators are positioned.
		mapType = DataContainer.DimlyLitHallwayMapType;
		butcherLockedInTC = DataContainer.DataVariablesDictionary[DataVariables.butcherLockedInTC];
		butcherAlive = DataContainer.DataVariablesDictionary[DataVariables.butcherAlive];

		SetMapSprite();
		// These statics are reset here because they would otherwise carry values over from an
		// earlier instance.
		playerHiding = false;
		mapOnScreen = false;
		mapCovered = false;
		butcherDoubleMove = false;
		butcherPathCounter = 0;

		x_midvalue = 2.0f;
		y_midvalue = 2.0f;

		// Door Location Setup
		tortureChamberDoorLocation = new Location();
		tortureChamberDoorLocation.x_loc = 2;
		tortureChamberDoorLocation.y_loc = 0;

		churchDoorLocation = new Location();
		churchDoorLocation.x_loc = 0;
		churchDoorLocation.y_loc = 2;

		labyrinthDoorLocation = new Location();
		labyrinthDoorLocation.x_loc = 4;
		labyrinthDoorLocation.y_loc = 2;

		SetUpSpecialLocations();
		SetUpBlockedLocations();

		SetUpPlayerStartLocation();
		SetUpButcherStartLocation();

		SetIndicatorStartLocation(player, PlayerLocationIndicator);
		// The butcher's indicator and path are only set up when it is alive and not locked in; the
		// movement coroutine tests the same condition before it indexes butcherPath.
		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive] && !butcherLockedInTC)
		{
			SetIndicatorStartLocation(butcher, ButcherLocationIndicator);
			SetUpButcherPath();
		}
	}

	/// <summary>
	/// A mapType outside 1 to 3 keeps whatever sprite the Image already has.
	/// </summary>
	private void SetMapSprite()
	{
		switch (mapType)
		{
		case 1:
			Map.sprite = MapImage1;
			break;
		case 2:
			Map.sprite = MapImage2;
			break;
		case 3:
			Map.sprite = MapImage3;
			break;
		default:
			Debug.Log("<color=red><b>Invalid map type. Leaving map sprite as default.</b></color>");
			break;
		}
	}

	/// <summary>
	/// The hiding spot list is rebuilt every time, but the crest, wall and note cells are only
	/// assigned for types 1 to 3, so an unknown type leaves them holding earlier static values. In
	/// all three layouts the note shares its cell with a hiding spot.
	/// </summary>
	private void SetUpSpecialLocations()
	{
		hidingSpotLocations = new List<Location>();
		switch (mapType)
		{
		case 1:
			Location hidingSpot1 = new Location();
			hidingSpot1.x_loc = 2;
			hidingSpot1.y_loc = 2;

			Location hidingSpot2 = new Location();
			hidingSpot2.x_loc = 4;
			hidingSpot2.y_loc = 4;

			hidingSpotLocations.Add(hidingSpot1);
			hidingSpotLocations.Add(hidingSpot2);

			spiderCrestLocation = new Location();
			spiderCrestLocation.x_loc = 0;
			spiderCrestLocation.y_loc = 0;
			brickWallLocation = new Location();
			brickWallLocation.x_loc = 2;
			brickWallLocation.y_loc = 4;
			borNoteLocation = new Location();
			borNoteLocation.x_loc = 2;
			borNoteLocation.y_loc = 2;
			break;
		case 2:
			Location hidingSpotA = new Location();
			hidingSpotA.x_loc = 2;
			hidingSpotA.y_loc = 4;

			Location hidingSpotB = new Location();
			hidingSpotB.x_loc = 3;
			hidingSpotB.y_loc = 0;

			hidingSpotLocations.Add(hidingSpotA);
			hidingSpotLocations.Add(hidingSpotB);

			spiderCrestLocation = new Location();
			spiderCrestLocation.x_loc = 2;
			spiderCrestLocation.y_loc = 2;
			brickWallLocation = new Location();
			brickWallLocation.x_loc = 4;
			brickWallLocation.y_loc = 4;
			borNoteLocation = new Location();
			borNoteLocation.x_loc = 2;
			borNoteLocation.y_loc = 4;
			break;
		case 3:
			Location hidingLocA = new Location();
			hidingLocA.x_loc = 0;
			hidingLocA.y_loc = 1;

			Location hidingLocB = new Location();
			hidingLocB.x_loc = 2;
			hidingLocB.y_loc = 4;

			hidingSpotLocations.Add(hidingLocA);
			hidingSpotLocations.Add(hidingLocB);
			spiderCrestLocation = new Location();
			spiderCrestLocation.x_loc = 3;
			spiderCrestLocation.y_loc = 0;
			brickWallLocation = new Location();
			brickWallLocation.x_loc = 1;
			brickWallLocation.y_loc = 4;
			borNoteLocation = new Location();
			borNoteLocation.x_loc = 0;
			borNoteLocation.y_loc = 1;
			break;
		default:
			Debug.Log("<color=red><b>Invalid map type. Cannot assign special locations.</b></color>");
			break;
		}
	}

	/// <summary>
	/// Blocked cells are interior pillars that CheckDirection refuses to step into. Map 1 blocks
	/// rows 1 and 3 at x 1 to 3, map 2 blocks columns 1 and 3 at y 1 to 3, and map 3 blocks only
	/// the four cells where those meet.
	/// </summary>
	private void SetUpBlockedLocations()
	{
		blockedLocations = new List<Location>();
		switch (mapType)
		{
		case 1:
			Location blockedBlock1 = new Location();
			blockedBlock1.x_loc = 1;
			blockedBlock1.y_loc = 1;

			Location blockedBlock2 = new Location();
			blockedBlock2.x_loc = 2;
			blockedBlock2.y_loc = 1;

			Location blockedBlock3 = new Location();
			blockedBlock3.x_loc = 3;
			blockedBlock3.y_loc = 1;

			Location blockedBlock4 = new Location();
			blockedBlock4.x_loc = 1;
			blockedBlock4.y_loc = 3;

			Location blockedBlock5 = new Location();
			blockedBlock5.x_loc = 2;
			blockedBlock5.y_loc = 3;

			Location blockedBlock6 = new Location();
			blockedBlock6.x_loc = 3;
			blockedBlock6.y_loc = 3;

			blockedLocations.Add(blockedBlock1);
			blockedLocations.Add(blockedBlock2);
			blockedLocations.Add(blockedBlock3);
			blockedLocations.Add(blockedBlock4);
			blockedLocations.Add(blockedBlock5);
			blockedLocations.Add(blockedBlock6);
			break;
		case 2:
			Location blockedBlockA = new Location();
			blockedBlockA.x_loc = 1;
			blockedBlockA.y_loc = 1;

			Location blockedBlockB = new Location();
			blockedBlockB.x_loc = 1;
			blockedBlockB.y_loc = 2;

			Location blockedBlockC = new Location();
			blockedBlockC.x_loc = 1;
			blockedBlockC.y_loc = 3;

			Location blockedBlockD = new Location();
			blockedBlockD.x_loc = 3;
			blockedBlockD.y_loc = 1;

			Location blockedBlockE = new Location();
			blockedBlockE.x_loc = 3;
			blockedBlockE.y_loc = 2;

			Location blockedBlockF = new Location();
			blockedBlockF.x_loc = 3;
			blockedBlockF.y_loc = 3;

			blockedLocations.Add(blockedBlockA);
			blockedLocations.Add(blockedBlockB);
			blockedLocations.Add(blockedBlockC);
			blockedLocations.Add(blockedBlockD);
			blockedLocations.Add(blockedBlockE);
			blockedLocations.Add(blockedBlockF);
			break;
		case 3:
			Location blockedBlockOne = new Location();
			blockedBlockOne.x_loc = 1;
			blockedBlockOne.y_loc = 1;

			Location blockedBlockTwo = new Location();
			blockedBlockTwo.x_loc = 1;
			blockedBlockTwo.y_loc = 3;

			Location blockedBlockThree = new Location();
			blockedBlockThree.x_loc = 3;
			blockedBlockThree.y_loc = 1;

			Location blockedBlockFour = new Location();
			blockedBlockFour.x_loc = 3;
			blockedBlockFour.y_loc = 3;

			blockedLocations.Add(blockedBlockOne);
			blockedLocations.Add(blockedBlockTwo);
			blockedLocations.Add(blockedBlockThree);
			blockedLocations.Add(blockedBlockFour);
			break;
		default:
			Debug.Log("<color=red><b>Invalid map type. No locations to block.</b></color>");
			break;
		}
	}

	/// <summary>
	/// Every layout starts the butcher at (1,4). When it is dead or locked in, it is parked at
	/// (99,99), outside the grid, so position comparisons never match it, and its indicator is
	/// hidden.
	/// </summary>
	private void SetUpButcherStartLocation()
	{
		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive] && !butcherLockedInTC)
		{
			switch (mapType)
			{
			case 1:
				butcher = new Location();
				butcher.x_loc = 1;
				butcher.y_loc = 4;
				break;
			case 2:
				butcher = new Location();
				butcher.x_loc = 1;
				butcher.y_loc = 4;
				break;
			case 3:
				butcher = new Location();
				butcher.x_loc = 1;
				butcher.y_loc = 4;
				break;
			default:
				butcher = new Location();
				butcher.x_loc = 1;
				butcher.y_loc = 4;
				Debug.Log("<color=red><b>Invalid map type. Setting butcher to [1][4].</b></color>");
				break;
			}
		}
		else
		{
			butcher = new Location();
			butcher.x_loc = 99;
			butcher.y_loc = 99;
			ButcherLocationIndicator.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Each path is a closed loop of unit steps that returns to (1,4) and crosses only open cells,
	/// so wrapping butcherPathCounter repeats the patrol. Map 1 circles rows 0, 2 and 4 in 24
	/// steps, map 2 snakes through columns 0, 2 and 4 in 24 steps, and map 3 mixes both in 32
	/// steps.
	/// </summary>
	private void SetUpButcherPath()
	{
		butcherPath = new List<ButcherDirections>();
		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive] && !butcherLockedInTC)
		{
			ButcherDirections[] path;
			switch (mapType)
			{
			case 1:
				
				path = new ButcherDirections[]
				{
					ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East, ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.West, ButcherDirections.West, ButcherDirections.West, ButcherDirections.West,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.East, ButcherDirections.East, ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West, ButcherDirections.West, ButcherDirections.West
				};
				
				for (int i = 0; i < path.Length; i++)
				{
					butcherPath.Add(path[i]);
				}
				break;
			case 2:
				
				path = new ButcherDirections[]
				{
					ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South, ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North, ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.South, ButcherDirections.South, ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.West, ButcherDirections.West,
					ButcherDirections.North, ButcherDirections.North, ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West
				};
				
				for (int i = 0; i < path.Length; i++)
				{
					butcherPath.Add(path[i]);
				}
				break;
			case 3:
				path = new ButcherDirections[]
				{
					ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East, ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West, ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South, ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West, ButcherDirections.West, ButcherDirections.West, ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North, ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West
				};
				
				for (int i = 0; i < path.Length; i++)
				{
					butcherPath.Add(path[i]);
				}
				break;
			// Unknown types reuse the map 1 loop.
			default:
				Debug.Log("<color=red><b>Invalid map type. Setting butcher path to default.</b></color>");
				path = new ButcherDirections[]
				{
					ButcherDirections.West,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.East, ButcherDirections.East, ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.South, ButcherDirections.South,
					ButcherDirections.West, ButcherDirections.West, ButcherDirections.West, ButcherDirections.West,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.East, ButcherDirections.East, ButcherDirections.East, ButcherDirections.East,
					ButcherDirections.North, ButcherDirections.North,
					ButcherDirections.West, ButcherDirections.West, ButcherDirections.West
				};

				for (int i = 0; i < path.Length; i++)
				{
					butcherPath.Add(path[i]);
				}
				break;
			}
		}
	}

	/// <summary>
	/// The player starts on the door cell of the area they came from, which matches the door cells
	/// set in Awake; an unknown value falls back to the torture chamber door.
	/// </summary>
	private void SetUpPlayerStartLocation()
	{
		switch (DataContainer.DataVariableIntegersDictionary[DataVariableIntegers.last_area])
		{
		case TORTURE_CHAMBER_NUMBER:
			player = new Location();
			player.x_loc = 2;
			player.y_loc = 0;
			break;
		case CHURCH_NUMBER:
			player = new Location();
			player.x_loc = 0;
			player.y_loc = 2;
			break;
		case LABYRINTH_NUMBER:
			player = new Location();
			player.x_loc = 4;
			player.y_loc = 2;
			break;
		default:
			Debug.Log("<color=red><b>Invalid last_area, setting to Torture Chamber [2][0] default.</b></color>");
			player = new Location();
			player.x_loc = 2;
			player.y_loc = 0;
			break;
		}
	}

	/// <summary>
	/// Converts a grid cell to the indicator's anchored position, measured from the centre cell:
	/// pixel = offset + diff × (cell − 2). For (0,2) that gives x = 3 − 103×2 = −203 and y = 8; for
	/// (4,4) it gives x = 3 + 206 = 209 and y = 8 + 132 = 140.
	/// </summary>
	private void SetIndicatorStartLocation(Location location, RectTransform indicator)
	{
		float startingX = 0.0f;
		float startingY = 0.0f;
		// The three branches give the same result as the single formula above; the equality branch
		// covers the centre cell.
		if (location.x_loc < x_midvalue)
		{
			startingX = X_OFFSET - X_DIFF * (x_midvalue - location.x_loc);
		}
		else if (location.x_loc > x_midvalue)
		{
			startingX = X_OFFSET + X_DIFF * (location.x_loc - x_midvalue);
		}
		else if (location.x_loc == x_midvalue)
		{
			startingX = X_OFFSET;
		}

		if (location.y_loc < y_midvalue)
		{
			startingY = Y_OFFSET - Y_DIFF * (y_midvalue - location.y_loc);
		}
		else if (location.y_loc > y_midvalue)
		{
			startingY = Y_OFFSET + Y_DIFF * (location.y_loc - y_midvalue);
		}
		else if (location.y_loc == y_midvalue)
		{
			startingY = Y_OFFSET;
		}

		indicator.anchoredPosition = new Vector2(startingX, startingY);
	}

	private void Update()
	{
		// Only one indicator moves per frame, with the player first; a butcher change raised in
		// the same frame waits for the next frame. Moves are relative, so an indicator stays
		// aligned with its cell only when each UpdatePosition call is applied exactly once.
		if (playerLocChange)
		{
			// Shifts by whole cells; for example, a step of (−1,0) moves the indicator 103 pixels
			// left.
			PlayerLocationIndicator.anchoredPosition = new Vector2(PlayerLocationIndicator.anchoredPosition.x + (xValChange * X_DIFF),
				PlayerLocationIndicator.anchoredPosition.y + (yValChange * Y_DIFF));
			playerLocChange = false;
		}
		else if (butcherLocChange)
		{
			ButcherLocationIndicator.anchoredPosition = new Vector2(ButcherLocationIndicator.anchoredPosition.x + (xValChange * X_DIFF),
				ButcherLocationIndicator.anchoredPosition.y + (yValChange * Y_DIFF));
			butcherLocChange = false;
		}

		// Check if butcher died
		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive] == false && butcherAlive == true)
		{
			// The local flag is lowered as well, so later frames skip this block.
			ButcherLocationIndicator.gameObject.SetActive(false);
			butcherAlive = false;
		}

		// Checks if map is on screen
		if (GameState.state == GameState.States.Normal || GameState.state == GameState.States.Choice)
		{
			// Pausing during Normal or Choice hides the map; after unpausing, it is shown again
			// only if the bloodstained map item is held.
			if (GameState.isPaused == true)
			{
				if (mapOnScreen == true)
				{
					DLHMapAnimator.SetBool(DLH_MAP, false);
					mapOnScreen = false;
				}
			}
			// Map on Screen (and not paused) Only!!!
			else if (mapOnScreen == false && DataContainer.ItemsDictionary[ItemData.Items.BloodstainedMap])
			{
				DLHMapAnimator.SetBool(DLH_MAP, true);
				mapOnScreen = true;
			}
		}
		else
		{
			// Any other game state hides the map.
			if (mapOnScreen == true)
			{
				DLHMapAnimator.SetBool(DLH_MAP, false);
				mapOnScreen = false;
			}
		}

		// Hiding Check
		if (playerHiding == false)
		{
			// MapCover is shown while the player hides and removed when they stop; mapCovered
			// keeps SetActive from being called every frame.
			if (mapCovered == true)
			{
				MapCover.SetActive(false);
				mapCovered = false;
			}
		}
		else if (playerHiding == true && mapCovered == false)
		{
			MapCover.SetActive(true);
			mapCovered = true;
		}
	}

	/// <summary>
	/// Entry point for onUpdateLocation, where alter_x and alter_y are the player's step in cells.
	/// It runs as a coroutine so the butcher's steps can be spaced out by WAIT_TIME.
	/// </summary>
	public void MoveAboutDimlyLitHallway(int alter_x, int alter_y)
	{
		StartCoroutine(MoveAboutDimlyLitHallwayEnumerator(alter_x, alter_y));
	}

	/// <summary>
	/// One turn: the player steps, and then, if the butcher is active and is not on the player's
	/// cell (or the player is hiding), it takes one path step after WAIT_TIME, plus a second step
	/// on alternate turns. Example: on turn 1 it takes one step and sets the flag; on turn 2 it
	/// takes two steps and clears the flag. A meeting stops any further butcher steps and leaves
	/// the flag unchanged.
	/// </summary>
	private IEnumerator<WaitForSeconds> MoveAboutDimlyLitHallwayEnumerator(int alter_x, int alter_y)
	{
		// Move the Player
		UpdatePosition(true, alter_x, alter_y);
		playerLastMoved = true;

		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive] && !butcherLockedInTC)
		{
			// A hiding player does not stop the butcher, so it can move onto or through the
			// player's cell.
			if (!CheckIfButcherMeetsPlayer() || playerHiding == true)
			{
				yield return new WaitForSeconds(WAIT_TIME);

				// Move the Butcher
				Location btrMov = ReturnLocationValues(butcherPath[butcherPathCounter]);
				UpdatePosition(false, btrMov.x_loc, btrMov.y_loc);
				playerLastMoved = false;
				butcherPathCounter++;

				// Wrapping here lets the patrol repeat from its first step.
				if (butcherPathCounter >= butcherPath.Count)
				{
					butcherPathCounter = 0;
				}

				if (!CheckIfButcherMeetsPlayer() || playerHiding == true)
				{
					if (butcherDoubleMove)
					{
						yield return new WaitForSeconds(WAIT_TIME);

						// Move the Butcher a Second Time
						Location btrMov2 = ReturnLocationValues(butcherPath[butcherPathCounter]);
						UpdatePosition(false, btrMov2.x_loc, btrMov2.y_loc);
						playerLastMoved = false;
						butcherPathCounter++;

						if (butcherPathCounter >= butcherPath.Count)
						{
							butcherPathCounter = 0;
						}

						butcherDoubleMove = false;
					}
					else
					{
						butcherDoubleMove = true;
					}
				}
			}
		}

		// Cleared only after every wait has finished, so it marks the end of the whole turn,
		// including turns where the butcher is inactive or stopped.
		GameState.dimlyLitHallwayFunctioning = false;
	}

	/// <summary>
	/// Adds the step to the chosen mover's cell without any bounds or blocked-cell test, since
	/// CheckDirection is the method that tests a player step. It also records the delta and
	/// direction for Update and for the behind check.
	/// </summary>
	public static void UpdatePosition(bool isPlayer, int alter_x, int alter_y)
	{
		if (isPlayer)
		{
			player.x_loc += alter_x;
			player.y_loc += alter_y;

			xValChange = alter_x;
			yValChange = alter_y;
			playerDirection = GetMovementDirection(true, alter_x, alter_y);
			playerLocChange = true;
		}
		else
		{
			butcher.x_loc += alter_x;
			butcher.y_loc += alter_y;

			xValChange = alter_x;
			yValChange = alter_y;
			butcherDirection = GetMovementDirection(false, alter_x, alter_y);
			butcherLocChange = true;
		}
	}

	/// <summary>
	/// x takes precedence, so a step of (1,1) counts as East; a (0,0) step returns the mover's
	/// previous direction instead of changing it.
	/// </summary>
	private static ButcherDirections GetMovementDirection(bool isPlayer, int x, int y)
	{
		if (x != 0)
		{
			if (x < 0)
			{
				return ButcherDirections.West;
			}
			else if (x > 0)
			{
				return ButcherDirections.East;
			}
		}

		if  (y != 0)
		{
			if (y < 0)
			{
				return ButcherDirections.South;
			}
			else if (y > 0)
			{
				return ButcherDirections.North;
			}
		}

		if (isPlayer)
		{
			return playerDirection;
		}
		else
		{
			return butcherDirection;
		}
	}

	/// <summary>
	/// This flips the flag rather than setting it, so two calls leave the player in the same state
	/// as before them.
	/// </summary>
	public static void ChangeHidingStatus()
	{
		playerHiding = !playerHiding;
	}

	/// <summary>
	/// Turns a path direction into a unit step in cells; North is +y and East is +x, which matches
	/// a grid whose [0][0] is the south-west corner.
	/// </summary>
	private Location ReturnLocationValues(ButcherDirections direction)
	{
		switch (direction)
		{
		case ButcherDirections.North:
			Location north = new Location();
			north.x_loc = 0;
			north.y_loc = 1;
			return north;	
		case ButcherDirections.East:
			Location east = new Location();
			east.x_loc = 1;
			east.y_loc = 0;
			return east;
		case ButcherDirections.South:
			Location south = new Location();
			south.x_loc = 0;
			south.y_loc = -1;
			return south;
		case ButcherDirections.West:
			Location west = new Location();
			west.x_loc = -1;
			west.y_loc = 0;
			return west;
		default:
			Debug.Log("<color=red><b>Invalid ButcherDirection type. Returning North defaults.</b></color>");
			Location hold = new Location();
			hold.x_loc = 0;
			hold.y_loc = 1;
			return hold;
		}
	}

	/// <summary>
	/// Answers a condition about the current grid for the given piece type; an unknown piece is
	/// logged and gives false.
	/// </summary>
	public static bool CheckIfAvailable(DimlyLitHallwayPieces dimlyLitHallwayPiece)
	{
		switch (dimlyLitHallwayPiece)
		{
		case DimlyLitHallwayPieces.North:
		case DimlyLitHallwayPieces.East:
		case DimlyLitHallwayPieces.South:
		case DimlyLitHallwayPieces.West:
			return CheckDirection(dimlyLitHallwayPiece);
		case DimlyLitHallwayPieces.TortureChamberDoor:
			return CheckLocation(tortureChamberDoorLocation);
		case DimlyLitHallwayPieces.ChurchDoor:
			return CheckLocation(churchDoorLocation);
		case DimlyLitHallwayPieces.LabyrinthDoor:
			return CheckLocation(labyrinthDoorLocation);
		case DimlyLitHallwayPieces.SpiderCrestWall:
			return CheckLocation(spiderCrestLocation);
		case DimlyLitHallwayPieces.BrickWall:
			return CheckLocation(brickWallLocation);
		case DimlyLitHallwayPieces.HidingSpot:
			return CheckHidingSpot();
		case DimlyLitHallwayPieces.ButcherAtPlayer:
			return CheckIfButcherMeetsPlayer();
		case DimlyLitHallwayPieces.PlayerHiding:
			if (playerHiding == true)
			{
				return true;
			}
			return false;
		case DimlyLitHallwayPieces.PlayerNotHiding:
			if (playerHiding == false)
			{
				return true;
			}
			return false;
		case DimlyLitHallwayPieces.BORNote:
			return CheckIfBORNotePresent();
		case DimlyLitHallwayPieces.PlayerBehindButcher:
			return CheckIfPlayerBehindButcher();
		default:
			Debug.Log("<color=red><b>No valid checks available in DimlyLitHallwayMap.</b></color>");
			return false;
		}
	}

	/// <summary>
	/// A step is refused when it would leave the 0 to 4 range or land on a blocked cell; only the
	/// player's cell is tested, not the butcher's. Example on map 1 with the player at (2,2): North
	/// looks at (2,3), which is blocked, so it returns false, while East looks at (3,2), which is
	/// open, so it returns true.
	/// </summary>
	private static bool CheckDirection(DimlyLitHallwayPieces dimlyLitHallwayPiece)
	{
		switch (dimlyLitHallwayPiece)
		{
		case DimlyLitHallwayPieces.North:
			if (player.y_loc >= MAX_HEIGHT) 
			{
				return false;
			}
			for (int i = 0; i < blockedLocations.Count; i++)
			{
				if (player.y_loc + 1 == blockedLocations[i].y_loc)
				{
					if (player.x_loc == blockedLocations[i].x_loc)
					{
						return false;
					}
				}
			}
			return true;
		case DimlyLitHallwayPieces.East:
			if (player.x_loc >= MAX_WIDTH)
			{
				return false;
			}
			for (int i = 0; i < blockedLocations.Count; i++)
			{
				if (player.x_loc + 1 == blockedLocations[i].x_loc)
				{
					if (player.y_loc == blockedLocations[i].y_loc)
					{
						return false;
					}
				}
			}
			return true;
		case DimlyLitHallwayPieces.South:
			if (player.y_loc <= 0) 
			{
				return false;
			}
			for (int i = 0; i < blockedLocations.Count; i++)
			{
				if (player.y_loc - 1 == blockedLocations[i].y_loc)
				{
					if (player.x_loc == blockedLocations[i].x_loc)
					{
						return false;
					}
				}
			}
			return true;
		case DimlyLitHallwayPieces.West:
			if (player.x_loc <= 0)
			{
				return false;
			}
			for (int i = 0; i < blockedLocations.Count; i++)
			{
				if (player.x_loc - 1 == blockedLocations[i].x_loc)
				{
					if (player.y_loc == blockedLocations[i].y_loc)
					{
						return false;
					}
				}
			}
			return true;
		}

		// Reached only for pieces that are not directions; CheckIfAvailable never sends those
		// here.
		return true;
	}

	private static bool CheckLocation(Location location)
	{
		if (player.x_loc == location.x_loc && player.y_loc == location.y_loc)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when the player's cell matches any hiding spot in the current layout; an empty list, as
	/// with an unknown map type, gives false.
	/// </summary>
	private static bool CheckHidingSpot()
	{
		for (int i = 0; i < hidingSpotLocations.Count; i++)
		{
			if (player.x_loc == hidingSpotLocations[i].x_loc)
			{
				if (player.y_loc == hidingSpotLocations[i].y_loc)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Reads the saved alive flag, so a dead butcher never meets the player; a locked-in butcher
	/// sits at (99,99) and never matches either.
	/// </summary>
	public static bool CheckIfButcherMeetsPlayer()
	{
		if (DataContainer.DataVariablesDictionary[DataVariables.butcherAlive])
		{
			if (player.x_loc == butcher.x_loc && player.y_loc == butcher.y_loc)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// True only when both share a cell, the player made the last move, and both last moved in the
	/// same direction, which means the player stepped onto the butcher from behind. Example: the
	/// butcher steps West to (1,4), then the player steps West from (2,4) onto it; both directions
	/// are West, so this returns true.
	/// </summary>
	public static bool CheckIfPlayerBehindButcher()
	{
		if (CheckIfButcherMeetsPlayer() && playerLastMoved == true)
		{
			// Butcher is facing NORTH and player is SOUTH
			if (playerDirection == ButcherDirections.North)
			{
				if (butcherDirection == ButcherDirections.North)
				{
					return true;
				}
				return false;
			}
			// Butcher is facing SOUTH and player is NORTH
			if (playerDirection == ButcherDirections.South)
			{
				if (butcherDirection == ButcherDirections.South)
				{
					return true;
				}
				return false;
			}
			// Butcher is facing EAST and player is WEST
			if (playerDirection == ButcherDirections.East)
			{
				if (butcherDirection == ButcherDirections.East)
				{
					return true;
				}
				return false;
			}
			// Butcher is facing WEST and player is EAST
			if (playerDirection == ButcherDirections.West)
			{
				if (butcherDirection == ButcherDirections.West)
				{
					return true;
				}
				return false;
			}
			// FALLBACK
			Debug.Log("<color=red><b>Invalid direction during player behind butcher check.</b></color>");
			return false;
		}
		return false;
	}

	/// <summary>
	/// Public, so other code can ask about the note directly without going through
	/// CheckIfAvailable; for an unknown map type the note cell keeps its earlier value.
	/// </summary>
	public static bool CheckIfBORNotePresent()
	{
		if (player.x_loc == borNoteLocation.x_loc && player.y_loc == borNoteLocation.y_loc)
		{
			return true;
		}
		return false;
	}
	#endregion
}
