/*
 * Drives an in-game menu from saved progress held in DataContainer. On Awake it builds the
 * inventory list, shows blood splats for characters whose alive flag is false, and fills the
 * journal entries. Afterwards it writes back to DataContainer when items are added, removed or
 * viewed, and it handles the debug toggle, saving, data deletion and the exit to the start scene.
 * Each inventory entry is an ItemObject cloned from a prefab. Its Item is loaded from Resources by
 * the enum name, it is wired for sounds and selection, and it is kept in itemObjectList so later
 * calls can find it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.BORAchievements;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.Localizing;
using UnityEngine.Events;

public class SettingsHandler : MonoBehaviour
{
	/// <summary>
	/// Item prefabs are loaded as ITEM_PATH plus the Items enum name, so Items.OtherworldlyMap
	/// loads "Items/OtherworldlyMap". Each enum member needs a prefab at that path, or
	/// Resources.Load returns null.
	/// </summary>
	public const string ITEM_PATH = "Items/";
	/// <summary>
	/// Folder prefixes for input icon sprites, joined with a button name below. For example,
	/// KEYBOARD_PATH + KEYBOARD_CANCEL_BUTTON gives "ControllerIcons/Keyboard/key_backspace".
	/// </summary>
	public const string KEYBOARD_PATH = "ControllerIcons/Keyboard/";
	public const string PLAYSTATION_PATH = "ControllerIcons/PlayStation/";
	public const string XBOX_PATH = "ControllerIcons/Xbox/";
	
	/// <summary>
	/// Sprite names inside those folders. Only the three cancel icons are loaded in this class, in
	/// DisplayItemGetPanel.
	/// </summary>
	public const string KEYBOARD_CANCEL_BUTTON = "key_backspace";
	public const string PLAYSTATION_CANCEL_BUTTON = "ps_circle_button";
	public const string XBOX_CANCEL_BUTTON = "xbox_b_button";
	public const string KEYBOARD_LOG_BUTTON = "key_L";
	public const string PLAYSTATION_LOG_BUTTON = "ps_L1_button";
	public const string XBOX_LOG_BUTTON = "xbox_LB_button";
	public const string KEYBOARD_MENU_BUTTON = "key_p";
	public const string PLAYSTATION_MENU_BUTTON = "ps_R1_button";
	public const string XBOX_MENU_BUTTON = "xbox_RB_button";
	

	public Image TopLeftControllerImage, TopRightControllerImage;

	public GameObject itemGetPanel;
	public Image itemGetImageBig;
	public Text itemGetNameText;
	public GameObject itemGetControllerInfo;
	public Image itemGetCloseButtonIcon;

	public AreaParameters areaParameters;
	public GameObject map;

	public GameObject itemContent;
	public GameObject itemObjectPrefab;

	public Image ItemImageBig;
	public Text ItemNameText;
	public Text ItemDescriptionText;

	public Image CloseItemsPanelControllerButton;
	public GameObject ScrollButtonInfoPanel;
	public Image ScrollButtonImage;

	/// <summary>
	/// Hidden from the Inspector because Awake creates it anew. It holds one ItemObject per entry
	/// on screen, and RemoveItemFromInventory and ReLocalizeItems walk it.
	/// </summary>
	[HideInInspector]
	public List<ItemObject> itemObjectList;
	/// <summary>
	/// Null until the first click. The next click turns off its highlight, and ReLocalizeItems uses
	/// it to refresh the detail text.
	/// </summary>
	ItemObject currentlySelectedItemObject;
	
	/// <summary>
	/// A splat is switched on when the matching character's alive flag is false. Nothing here
	/// switches one off again.
	/// </summary>
	public GameObject bloodSplatButcher, bloodSplatSpiderQueen, bloodSplatAoD, bloodSplatDemon, bloodSplatCloakedMan, bloodSplatMonster, bloodSplatGirl;
	/// <summary>
	/// Each field shows the journal day with the same number, and DisplayAndLocalizeJournalEntries
	/// fills them by set.
	/// </summary>
	public Text JournalEntry1, JournalEntry2, JournalEntry3, JournalEntry4, JournalEntry5, JournalEntry6, JournalEntry7, JournalEntry8, JournalEntry9,
	JournalEntry10, JournalEntry11, JournalEntry12, JournalEntry13, JournalEntry14, JournalEntry15, JournalEntry16, JournalEntry17, JournalEntry18,
	JournalEntry19, JournalEntry20, JournalEntry21, JournalEntry22, JournalEntry23, JournalEntry24;

	public CanvasGroup debugPanel;
	public Text volumeDebug;
	public Animator mainAnimator;
	public ButtonSoundEffects ButtonSFXNormal;

	/// <summary>
	/// Set true only at the end of Start. Before that, DebugOnOff can turn debug mode off but not
	/// on.
	/// </summary>
	bool fullyLoaded = false;

	/// <summary>
	/// Paired with OnDisable so these static events stop calling this component once it is disabled
	/// or destroyed.
	/// </summary>
	private void OnEnable()
	{
		EventManager.onChoiceWithItemRemoveClicked += RemoveItemFromInventory;
		EventManager.onLanguageChanged += DisplayAndLocalizeJournalEntries;
	}

	private void OnDisable()
	{
		EventManager.onChoiceWithItemRemoveClicked -= RemoveItemFromInventory;
		EventManager.onLanguageChanged -= DisplayAndLocalizeJournalEntries;
	}

	/// <summary>
	/// The list must exist before PopulateInventory adds to it. This runs once per instance, so
	/// later inventory changes arrive only through AddItemToInventory and RemoveItemFromInventory.
	/// </summary>
	private void Awake()
	{
		itemObjectList = new List<ItemObject>();
		PopulateInventory();
		UpdateBloodSplats();
		DisplayAndLocalizeJournalEntries();
	}

	/// <summary>
	/// The debug panel is shown or hidden only through its CanvasGroup alpha, so it stays in the
	/// hierarchy either way.
	/// </summary>
	void Start()
	{
		fullyLoaded = false;
		if(GameSettings.debugMode)
		{
			Debug.Log("Debug Mode is ON, turning on Panel.");
			debugPanel.alpha = 1;
		}
		else
			debugPanel.alpha = 0;
		fullyLoaded = true;
	}

	/// <summary>
	/// If debug mode is on, it is turned off. If it is off and Start has finished, it is turned on.
	/// Otherwise the call does nothing.
	/// </summary>
	public void DebugOnOff()
	{
		if(GameSettings.debugMode)
		{
			debugPanel.alpha = 0;
			GameSettings.debugMode = false;
		}
		else if(!GameSettings.debugMode && fullyLoaded)
		{
			debugPanel.alpha = 1;
			GameSettings.debugMode = true;
		}
	}

	/// <summary>
	/// Reads seven alive flags. The dictionary indexer throws KeyNotFoundException if any key is
	/// missing.
	/// </summary>
	public void UpdateBloodSplats()
	{
		if(!DataContainer.DataVariablesDictionary[DataVariables.butcherAlive])
			bloodSplatButcher.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.spiderQueenAlive])
			bloodSplatSpiderQueen.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.AODAlive])
			bloodSplatAoD.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.demonAlive])
			bloodSplatDemon.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.cloakAlive])
			bloodSplatCloakedMan.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.monsterAlive])
			bloodSplatMonster.SetActive(true);
		if(!DataContainer.DataVariablesDictionary[DataVariables.girlAlive])
			bloodSplatGirl.SetActive(true);
	}

	/// <summary>
	/// Sets A to F together cover days 1 to 24, each exactly once, and each owned set writes
	/// localized text and shows its entries. Entries of sets not owned are left untouched, not
	/// hidden. This runs on Awake and on every language change, so owned entries are rewritten in
	/// the new language.
	/// </summary>
	public void DisplayAndLocalizeJournalEntries()
	{
		// Counts sets, not entries, so it ranges from 0 to 6. Six sets give a scroll speed of
		// 0.0025, four or five give 0.004, and two or three give 0.008. Zero or one leaves
		// JournalScrollSpeed at its previous value. For example, owning A, C and D gives 3, so the
		// speed is 0.008.
		int numOfJournalsObtained = 0;

		//JournalSetA gives access to Day1, Day6, Day10, and Day11
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetA])
		{
			numOfJournalsObtained++;
			JournalEntry1.text = Localization.JournalDay1;
			JournalEntry1.gameObject.SetActive(true);

			JournalEntry6.text = Localization.JournalDay6;
			JournalEntry6.gameObject.SetActive(true);

			JournalEntry10.text = Localization.JournalDay10;
			JournalEntry10.gameObject.SetActive(true);

			JournalEntry11.text = Localization.JournalDay11;
			JournalEntry11.gameObject.SetActive(true);
		}

		//JournalSetB gives access to Day3, Day4, and Day5
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetB])
		{
			numOfJournalsObtained++;
			JournalEntry3.text = Localization.JournalDay3;
			JournalEntry3.gameObject.SetActive(true);

			JournalEntry4.text = Localization.JournalDay4;
			JournalEntry4.gameObject.SetActive(true);

			JournalEntry5.text = Localization.JournalDay5;
			JournalEntry5.gameObject.SetActive(true);
		}

		//JournalSetC gives access to Day18, Day20, Day22, and Day24
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetC])
		{
			numOfJournalsObtained++;
			JournalEntry18.text = Localization.JournalDay18;
			JournalEntry18.gameObject.SetActive(true);

			JournalEntry20.text = Localization.JournalDay20;
			JournalEntry20.gameObject.SetActive(true);

			JournalEntry22.text = Localization.JournalDay22;
			JournalEntry22.gameObject.SetActive(true);

			JournalEntry24.text = Localization.JournalDay24;
			JournalEntry24.gameObject.SetActive(true);
		}

		//JournalSetD give access to Day2, Day7, Day8, Day14, Day16, and Day19
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetD])
		{
			numOfJournalsObtained++;
			JournalEntry2.text = Localization.JournalDay2;
			JournalEntry2.gameObject.SetActive(true);

			JournalEntry7.text = Localization.JournalDay7;
			JournalEntry7.gameObject.SetActive(true);

			JournalEntry8.text = Localization.JournalDay8;
			JournalEntry8.gameObject.SetActive(true);

			JournalEntry14.text = Localization.JournalDay14;
			JournalEntry14.gameObject.SetActive(true);

			JournalEntry16.text = Localization.JournalDay16;
			JournalEntry16.gameObject.SetActive(true);

			JournalEntry19.text = Localization.JournalDay19;
			JournalEntry19.gameObject.SetActive(true);
		}

		//JournalSetE give access to Day9, Day12, Day13, and Day21
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetE])
		{
			numOfJournalsObtained++;
			JournalEntry9.text = Localization.JournalDay9;
			JournalEntry9.gameObject.SetActive(true);

			JournalEntry12.text = Localization.JournalDay12;
			JournalEntry12.gameObject.SetActive(true);

			JournalEntry13.text = Localization.JournalDay13;
			JournalEntry13.gameObject.SetActive(true);

			JournalEntry21.text = Localization.JournalDay21;
			JournalEntry21.gameObject.SetActive(true);
		}

		//JournalSetF give access to Day15, Day17, and Day23
		if(DataContainer.PermanentVariablesDictionary[PermanentVariables.PermJournalSetF])
		{
			numOfJournalsObtained++;
			JournalEntry15.text = Localization.JournalDay15;
			JournalEntry15.gameObject.SetActive(true);

			JournalEntry17.text = Localization.JournalDay17;
			JournalEntry17.gameObject.SetActive(true);

			JournalEntry23.text = Localization.JournalDay23;
			JournalEntry23.gameObject.SetActive(true);
		}

		/*The more journal entries there are, the less the scrollspeed should be multiplied,
		because that means that each image is spaced closer.*/
		if(numOfJournalsObtained > 5)
			AnimatorFunctions.JournalScrollSpeed = 0.0025f;
		else if(numOfJournalsObtained > 3)
			AnimatorFunctions.JournalScrollSpeed = 0.004f;
		else if(numOfJournalsObtained > 1)
			AnimatorFunctions.JournalScrollSpeed = 0.008f;
	}

	/// <summary>
	/// Creates an entry for every item whose ItemsDictionary value is true, in the dictionary's
	/// enumeration order. Each key also needs a NewItems member named "New" plus the key, or
	/// Enum.Parse throws ArgumentException. Unlike AddItemToInventory, it writes nothing back to
	/// DataContainer.
	/// </summary>
	public void PopulateInventory()
	{
		foreach(KeyValuePair<Items, bool> kvp in DataContainer.ItemsDictionary)
		{
			if(kvp.Value)
			{
				//Create new itemobject per item
				ItemObject itmObj = Instantiate(itemObjectPrefab).GetComponent<ItemObject>();

				// Passing false keeps the prefab's local layout values, so the entry sits inside
				// the content container instead of keeping a world position.
				itmObj.transform.SetParent(itemContent.transform, false);

				//Grab the item's info and display it
				itmObj.ThisItem = ((GameObject)Resources.Load(ITEM_PATH + kvp.Key.ToString())).GetComponent<Item>();
				
				// Localized name and description are set before any text from the Item is shown.
				itmObj.ThisItem.SetLocalizedItemInfo();
				
				itmObj.ItemImage.sprite = itmObj.ThisItem.itemImageSmall;
				itmObj.ItemsEnum = kvp.Key;
				
				//Show new items indicator if it's a new item
				NewItems newItemSeen = (NewItems)System.Enum.Parse(typeof(NewItems), ("New" + kvp.Key.ToString()));
				// The NEW label shows only while the saved flag is still true. ItemOnClick clears
				// that flag.
				if(DataContainer.NewItemsDictionary[newItemSeen])
					itmObj.NewItemTextIndicator.SetActive(true);

				
				
				// Add events from mouse and keyboard
				EventTrigger eventTrigger = itmObj.GetComponentInChildren<EventTrigger>();
				// Pointer enter and Select play the select sound, while pointer click and Submit
				// play the press sound. Mouse and keyboard or controller navigation therefore
				// sound the same.
				EventTrigger.Entry PointerHover = new EventTrigger.Entry();
				PointerHover.eventID = EventTriggerType.PointerEnter;
				PointerHover.callback.AddListener( (eventData) => { ButtonSFXNormal.SelectObject(); } );
				
				EventTrigger.Entry PointerClick = new EventTrigger.Entry();
				PointerClick.eventID = EventTriggerType.PointerClick;
				PointerClick.callback.AddListener( (eventData) => { ButtonSFXNormal.PressObject(); } );
				
				EventTrigger.Entry SelectHover = new EventTrigger.Entry();
				SelectHover.eventID = EventTriggerType.Select;
				SelectHover.callback.AddListener( (eventData) => { ButtonSFXNormal.SelectObject(); } );
				
				EventTrigger.Entry SelectClick = new EventTrigger.Entry();
				SelectClick.eventID = EventTriggerType.Submit;
				SelectClick.callback.AddListener( (eventData) => { ButtonSFXNormal.PressObject(); } );

				eventTrigger.triggers.Add(PointerHover);
			    eventTrigger.triggers.Add(PointerClick);
			    eventTrigger.triggers.Add(SelectHover);
			    eventTrigger.triggers.Add(SelectClick);
				
				// The foreach gives each iteration its own itmObj, so each button's lambda passes
				// its own entry.
				itmObj.ItemButton.onClick.AddListener(() => { ItemOnClick(itmObj); } );

				//Add item object to list
				itemObjectList.Add(itmObj);
			}
		}
	}

	/// <summary>
	/// Adds one entry without checking whether the item is already listed, then marks it owned, new
	/// and permanently obtained. It then checks the achievement, opens the map for the map item,
	/// and finally shows the item-get panel. The enum name needs matching "New" and "Perm" members,
	/// or Enum.Parse throws.
	/// </summary>
	public void AddItemToInventory(Items newItem)
	{
		//Create new itemobject per item
		ItemObject itmObj = Instantiate(itemObjectPrefab).GetComponent<ItemObject>();

		itmObj.transform.SetParent(itemContent.transform, false);

		//Grab the item's info and display it
		itmObj.ThisItem = ((GameObject)Resources.Load(ITEM_PATH + newItem.ToString())).GetComponent<Item>();

		itmObj.ThisItem.SetLocalizedItemInfo();

		itmObj.ItemImage.sprite = itmObj.ThisItem.itemImageSmall;
		itmObj.ItemsEnum = newItem;
		
		//Get new item gets tagged with new item indicator
		itmObj.NewItemTextIndicator.SetActive(true);
		
		// Add events from mouse and keyboard
		EventTrigger eventTrigger = itmObj.GetComponentInChildren<EventTrigger>();
		EventTrigger.Entry PointerHover = new EventTrigger.Entry();
		PointerHover.eventID = EventTriggerType.PointerEnter;
		PointerHover.callback.AddListener( (eventData) => { ButtonSFXNormal.SelectObject(); } );
		
		EventTrigger.Entry PointerClick = new EventTrigger.Entry();
		PointerClick.eventID = EventTriggerType.PointerClick;
		PointerClick.callback.AddListener( (eventData) => { ButtonSFXNormal.PressObject(); } );
		
		EventTrigger.Entry SelectHover = new EventTrigger.Entry();
		SelectHover.eventID = EventTriggerType.Select;
		SelectHover.callback.AddListener( (eventData) => { ButtonSFXNormal.SelectObject(); } );
		
		EventTrigger.Entry SelectClick = new EventTrigger.Entry();
		SelectClick.eventID = EventTriggerType.Submit;
		SelectClick.callback.AddListener( (eventData) => { ButtonSFXNormal.PressObject(); } );

		eventTrigger.triggers.Add(PointerHover);
	    eventTrigger.triggers.Add(PointerClick);
	    eventTrigger.triggers.Add(SelectHover);
	    eventTrigger.triggers.Add(SelectClick);
		
		itmObj.ItemButton.onClick.AddListener(() => { ItemOnClick(itmObj); } );

		//Add item object to list
		itemObjectList.Add(itmObj);


		//Update item in container
		DataContainer.ItemsDictionary[newItem] = true;
		//Update item's new bool in container
		NewItems newItemInfo = (NewItems)System.Enum.Parse(typeof(NewItems), ("New" + newItem.ToString()));
		// Saving the new flag keeps the NEW label across a reload until the entry is clicked.
		DataContainer.NewItemsDictionary[newItemInfo] = true;
		//Update permanent item counter
		PermanentItems permItem = (PermanentItems)System.Enum.Parse(typeof(PermanentItems), ("Perm" + newItem.ToString()));
		// RemoveItemFromInventory never clears this flag, so permanent flags count items ever
		// obtained, not items held.
		DataContainer.PermanentItemsDictionary[permItem] = true;

		//Check for Compulsive achievement, if not already unlocked
		if(!DataContainer.AchievementsDictionary[AchievementTitles.AchCompulsive])
		{
			// Counts every permanent flag that is true, and unlocks the achievement once the count
			// reaches ConstantData.TOTAL_NUMBER_OF_ITEMS.
			int numObtainedItems = 0;
			foreach(KeyValuePair<PermanentItems, bool> kvp in DataContainer.PermanentItemsDictionary)
			{
				if(kvp.Value)
				{
					numObtainedItems++;
				}
			}
			if(numObtainedItems >= ConstantData.TOTAL_NUMBER_OF_ITEMS)
			{
				AchievementUnlock.CheckForUnlock(AchievementTitles.AchCompulsive);
			}
			
			// The count is reported through Unity's Social API only while the achievement is still
			// locked. The callback only logs the outcome.
			Social.ReportScore(numObtainedItems, "YOUR_LEADERBOARD_ID", (bool success) => {
				if (success) {
		            Debug.Log("Successfully added number of items obtained: " + numObtainedItems);
		        } else {
		            Debug.Log("Could not add number of items obtained.");
		        }
			});
		}
		
		//Open up the menu map if this is the otherworldly map
		if(newItem == Items.OtherworldlyMap)
		{
			// ItemsDictionary already holds true for the map at this point, so DisplayMenuMap's
			// condition passes.
			DisplayMenuMap();
		}

		//Open up a new window that shows the user the item they just obtained
		DisplayItemGetPanel(itmObj.ThisItem);
	}

	/// <summary>
	/// Clears the owned flag, then destroys and removes the first entry whose Item name matches the
	/// enum name. If none matches, only the flag changes. The new and permanent flags are left as
	/// they were.
	/// </summary>
	public void RemoveItemFromInventory(Items removeItem)
	{
		if(itemObjectList == null)
		{
			Debug.Log("<color=red><b>Attempting to remove item from null item object list.</b></color>");
			return;
		}

		//Update container
		DataContainer.ItemsDictionary[removeItem] = false;


		//Remove from list
		for(int i = 0; i < itemObjectList.Count; i++)
		{
			// ThisItem is the component on the prefab loaded from ITEM_PATH, so its name is the
			// asset name, which matches the enum name.
			if(itemObjectList[i].ThisItem.name.Equals(removeItem.ToString()))
			{
				Destroy(itemObjectList[i].gameObject);
				itemObjectList.Remove(itemObjectList[i]);
				// Stopping here avoids indexing a list that just shrank, and removes at most one
				// entry per call.
				break;
			}
		}
	}

	//This returns the currently selected item whenever an item button is clicked
	void ItemOnClick(ItemObject itmObj)
	{
		//Turn off highlighted indicator of the last selected item
		if(currentlySelectedItemObject != null)
		{
			// Only one entry stays highlighted, because the previous one is switched off before
			// the new one is switched on.
			currentlySelectedItemObject.HighlightedIndicator.SetActive(false);
		}

		//Turn off the rotating item if the performance is too low
		switch(GameSettings.performance)
		{
			// On Low performance, the clicked entry's highlight animator is disabled, and this
			// method never re-enables it.
			case Performance.Low:
				itmObj.HighlightedAnimator.enabled = false;
				break;
			default:
				break;
		}

		DisplayItemOnClick(itmObj.ThisItem.itemName, itmObj.ThisItem.itemDescription, itmObj.ThisItem.itemImageBig);
		itmObj.HighlightedIndicator.SetActive(true);
		itmObj.NewItemTextIndicator.SetActive(false);

		//Toggle off NewItem bool
		NewItems parsedNewItem = (NewItems)System.Enum.Parse(typeof(NewItems), ("New" + itmObj.ItemsEnum.ToString()));
		// Clearing the saved flag stops PopulateInventory from showing NEW on this item after a
		// reload.
		DataContainer.NewItemsDictionary[parsedNewItem] = false;

		//Store currently selected item
		currentlySelectedItemObject = itmObj;
	}

	void DisplayItemOnClick(string itemName, string itemDescription, Sprite itemImageBig)
	{
		ItemNameText.text = itemName;
		ItemDescriptionText.text = itemDescription;
		ItemImageBig.sprite = itemImageBig;
	}

	/// <summary>
	/// Re-localizes every listed Item but rewrites only the detail name and description of the
	/// selected entry; the image is left unchanged. No event is subscribed here, so it runs only
	/// when something calls it.
	/// </summary>
	public void ReLocalizeItems()
	{
		foreach(ItemObject itmObj in itemObjectList)
		{
			itmObj.ThisItem.SetLocalizedItemInfo();
		}

		//display the changes in real time for the player
		if(currentlySelectedItemObject != null)
		{
			ItemNameText.text = currentlySelectedItemObject.ThisItem.itemName;
			ItemDescriptionText.text = currentlySelectedItemObject.ThisItem.itemDescription;
		}
	}

	/// <summary>
	/// For keyboard, the close icon is backspace. For controller, it is the PlayStation circle or
	/// the Xbox B, and any other console type keeps the previous sprite. Other control types hide
	/// the button hint altogether.
	/// </summary>
	void DisplayItemGetPanel(Item newItem)
	{
		itemGetNameText.text = newItem.itemName;
		itemGetImageBig.sprite = newItem.itemImageBig;

		if(GameSettings.controlType == ControlTypes.Controller || GameSettings.controlType == ControlTypes.Keyboard)
		{
			if(GameSettings.controlType == ControlTypes.Keyboard)
				itemGetCloseButtonIcon.sprite = Resources.Load<Sprite>(KEYBOARD_PATH + KEYBOARD_CANCEL_BUTTON);
			else if(GameSettings.consoleType == ConsoleTypes.PlayStation3 || GameSettings.consoleType == ConsoleTypes.PlayStation4)
				itemGetCloseButtonIcon.sprite = Resources.Load<Sprite>(PLAYSTATION_PATH + PLAYSTATION_CANCEL_BUTTON);
			else if(GameSettings.consoleType == ConsoleTypes.Xbox360 || GameSettings.consoleType == ConsoleTypes.XboxOne)
				itemGetCloseButtonIcon.sprite = Resources.Load<Sprite>(XBOX_PATH + XBOX_CANCEL_BUTTON);

			itemGetControllerInfo.SetActive(true);
		}
		else
			itemGetControllerInfo.SetActive(false);
		// The panel is turned on only after its text, image and hint are set.
		itemGetPanel.SetActive(true);
	}

	public void CloseItemGetPanel()
	{
		itemGetPanel.SetActive(false);
		// Sets GameState back to Normal whatever state it was in.
		GameState.state = GameState.States.Normal;
	}

	/// <summary>
	/// Shows the map if GameSettings.map is set or the map item is held now or was ever obtained.
	/// The area glow is optional and is null-checked. Otherwise it returns without hiding a map
	/// that is already shown.
	/// </summary>
	public void DisplayMenuMap()
	{
		//Turn map & glow on if the player has Otherworldly Map, or on load from a checkpoint
		if(GameSettings.map || DataContainer.ItemsDictionary[Items.OtherworldlyMap] || DataContainer.PermanentItemsDictionary[PermanentItems.PermOtherworldlyMap])
		{
			map.SetActive(true);

			if(areaParameters.areaMapGlow != null)
				areaParameters.areaMapGlow.SetActive(true);

			//Turn off the glowing animation because it can slow down lower end performance
			switch(GameSettings.performance)
			{
				case Performance.Low:
					if(areaParameters.areaMapGlow != null)
						areaParameters.areaMapGlow.GetComponent<Animator>().enabled = false;
					break;
				default:
					break;
			}
		}
		else
		{
			return;
		}

	}

	//Save button
	public void SaveGame()
	{
		// Play time counters are copied into DataContainer before saving, so the save includes
		// them.
		DataContainer.PlayTime = TimeController.playtime;
		DataContainer.TotalPlayTime = TimeController.totalPlaytime;
		DataContainer.SaveGame(false);
	}

	//Delete data
	public void DeleteAllData()
	{
		DataContainer.DeleteAllSavedData();
	}

	//Back to main menu button
	public void ExitToMainMenu()
	{
		//Clear the selected UI object
		EventSystem.current.SetSelectedGameObject(null);

		//Revert saves to revert back any unsaved progress
		DataContainer.RevertToLastSaveAndUpdate(false);

		// The scene change is raised only after the revert, so the start scene sees the last saved
		// state rather than unsaved progress.
		EventManager.RaiseGoToSpecialScene(Scenes.StartScene);
	}
}
