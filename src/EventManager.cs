/*
 * A static hub for game-wide events: each event has a matching static Raise method, so any script
 * can broadcast without a reference to its listeners. Subscribers attach with += and detach with
 * -=, as ControllerIconChanger and LevelLoader do in OnEnable and OnDisable. The events and their
 * invocation lists are static, so they outlive scene loads, and a subscriber that never detaches
 * stays in the list. A Raise call runs every handler synchronously on the calling thread, in
 * subscription order, before it returns.
 */
using UnityEngine;
using System.Collections.Generic;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.VisualNovel;
using ScreenEffectTypes = ObmeRia.VisualNovel.ScreenEffectTypes;
//EventManager locates and broadcasts events across all scripts in a Unity scene, which the brief idea was taken from: http://wiki.unity3d.com/index.php?title=DelegateSystem
//This EventManager allows any script to broadcast any function (or, more accurately, a delegate), which can then be added to any other script subscribing to that delegate under OnEnable() and unsubscribing under OnDestroy() (and listeners must have that very function unless you've created a new event, of course).
public class EventManager
{	
    //Delegates for event receiving functions
    public delegate void PassNothing        ();
    /// <summary>
    /// These delegate types group the events by payload shape. Several events can share one type,
    /// as onGoToSpecialScene and onSceneChange share PassScenes.
    /// </summary>
    public delegate void PassInt            (int number);
    public delegate void PassTwoInts        (int x, int y);
    public delegate void PassString         (string str);
    public delegate void PassItems          (Items passableItems);
    public delegate void PassListAnimator   (List<Animator> listAnimator);
    public delegate void PassGameObject     (GameObject gameObj);
    public delegate void PassScenes         (Scenes newScene);
    /// <summary>
    /// The event keyword lets outside code only add or remove handlers. Invoking an event or
    /// testing it for null is possible only inside EventManager, which is why every Raise method
    /// lives here.
    /// </summary>
    public static event PassNothing    onAreaLoadCompleted; //For VN Data and Battle Manager
    public static event PassNothing    onAreaNameCompleted; //For VN Data and Battle Manager
    public static event PassNothing    onBeginLoad;
    public static event PassNothing    onBossDefeated; //For UI Manager and Dialogue Manager
    public static event PassNothing    onChoiceClicked; //For QuickLogHistory and UI Manager; see also RaiseChoiceNumberClicked
    public static event PassNothing    onChoiceCountdownTimedOut; //For when the player has run out of time to choose in the Control Room
    public static event PassNothing    onDragAndDropDisplayComplete; //For Minigame Manager
    public static event PassNothing    onDragAndDropLeave; //For Minigame Manager
    public static event PassNothing    onEndBackgroundSfx; //For Dialogue Manager
    public static event PassNothing    onFirstTimePlayer; //For DataContainer and UI Manager
    public static event PassNothing    onGameSaved; //For Minigame Manager
    public static event PassNothing    onGoToNextLevelAnimCompleted;
    public static event PassNothing    onLanguageChanged; //For all language-changing objects
    public static event PassNothing    onMinigameComplete;
    public static event PassNothing    onPremiumUpgradeFailed;
    public static event PassNothing    onPremiumUpgradeSuccess;
    public static event PassNothing    onPressedQTEButton;
    /// <summary>
    /// This carries whatever int the raiser passes; nothing here checks its range.
    /// </summary>
    public static event PassInt        onControlRoomCompleteNumberSent;
    public static event PassTwoInts    onUpdateLocation; //For VN Data and Dialogue Manager
    public static event PassString     onSendTitleErrorMessage;
    public static event PassItems      onChoiceWithItemRemoveClicked; //For QuickLogHistory and UI Manager
    public static event PassListAnimator onSendCharacterAnimators;
    public static event PassGameObject onSendLastSelectedChoice;
    public static event PassScenes     onGoToSpecialScene; //For LevelLoader
    public static event PassScenes     onSceneChange; //For LevelLoader
    public static event PassScreenEffects    onScreenEffect; //For ScreenEffectManager and Dialogue Manager    
    public static event PassStringCharAnimParams    onAnimateCharacter; //For CharacterAnimationManager and Dialogue Manager
    public static event PassControlAndConsoleTypes    onControlTypeChanged; //For ControllerIconChanger
    public static event PassSpriteAndString    onAchievementUnlocked; //For InGameLog and Dialogue Manager
    /// <summary>
    /// These delegate types are declared after the events that use them, which C# allows because
    /// member order inside a class does not matter.
    /// </summary>
    public delegate void PassControlAndConsoleTypes(ControlTypes controlType, ConsoleTypes consoleType);
    public delegate void PassScreenEffects      (ScreenEffectTypes.ScreenEffects screenEffect);
    public delegate void PassStringCharAnimParams(string charName, CharAnimParams charAnimParam);
    public delegate void PassSpriteAndString    (Sprite imageSprite, string stringText);
    
    
    public static void RaiseAreaLoadCompleted()
    {
        // An event with no subscribers is null, and invoking it would throw
        // NullReferenceException. Each Raise method therefore tests first and does nothing when no
        // one is listening.
        if (onAreaLoadCompleted != null)			
        {
            // If a handler throws, the exception propagates to the raiser and the handlers later
            // in the list are not called.
            onAreaLoadCompleted();
        }
    }

    /// <summary>
    /// DisableObject.DisableAreaName raises this right after deactivating its object.
    /// </summary>
    public static void RaiseAreaNameCompleted()
    {
        if (onAreaNameCompleted != null)
        {
            onAreaNameCompleted();
        }
    }
    
    public static void RaiseOnBeginLoad()
    {
        if (onBeginLoad != null)				
        {	
            onBeginLoad();
        }
    }

    public static void RaiseBossDefeated()
    {
        if (onBossDefeated != null)
        {
            onBossDefeated();
        }
    }

    public static void RaiseChoiceClicked()
    {
        if (onChoiceClicked != null)
        {
            onChoiceClicked();
        }
    }
    
    public static void RaiseChoiceCountdownTimedOut()
    {
        if (onChoiceCountdownTimedOut != null)
        {
            onChoiceCountdownTimedOut();
        }
    }

    public static void RaiseDragAndDropDisplayComplete()
    {
        if (onDragAndDropDisplayComplete != null)							
        {
            onDragAndDropDisplayComplete();
        }
    }
    
    public static void RaiseDragAndDropLeave()
    {
        if (onDragAndDropLeave != null)
        {
            onDragAndDropLeave();
        }
    }

    public static void RaiseEndBackgroundSfx()
    {
        if (onEndBackgroundSfx != null)				
        {	
            onEndBackgroundSfx();
        }
    }

    public static void RaiseFirstTimePlayer()
    {
        if (onFirstTimePlayer != null)
        {
            onFirstTimePlayer();
        }
    }
    
    public static void RaiseGameSaved()	
    {
        if (onGameSaved != null)
        {
            onGameSaved();
        }
    }

    public static void RaiseGoToNextLevelAnimCompleted()
    {
        if (onGoToNextLevelAnimCompleted != null)				
        {	
            onGoToNextLevelAnimCompleted();
        }
    }

    /// <summary>
    /// The method name differs from the event it fires: RaiseChangeLanguage invokes
    /// onLanguageChanged.
    /// </summary>
    public static void RaiseChangeLanguage()
    {
        if (onLanguageChanged != null)
        {
            onLanguageChanged();
        }
    }
    
    public static void RaiseMinigameComplete()
    {
        if (onMinigameComplete != null)
        {
            onMinigameComplete();
        }
    }
    
    public static void RaisePremiumUpgradeFailed()
    {
        if (onPremiumUpgradeFailed != null)
        {
            onPremiumUpgradeFailed();
        }
    }
    
    public static void RaisePremiumUpgradeSuccess()
    {
        if (onPremiumUpgradeSuccess != null)
        {
            onPremiumUpgradeSuccess();
        }
    }
    
    public static void RaisePressedQTEButton()
    {
        if (onPressedQTEButton != null)
        {
            onPressedQTEButton();
        }
    }
    
    public static void RaiseControlRoomCompleteNumberSent(int number)
    {
        if (onControlRoomCompleteNumberSent != null)							
        {
            onControlRoomCompleteNumberSent(number);
        }
    }

    /// <summary>
    /// The two ints are forwarded unchanged and in the same order, x then y.
    /// </summary>
    public static void RaiseUpdateLocation(int x, int y)
    {
        if (onUpdateLocation != null)							
        {
            onUpdateLocation(x, y);
        }
    }


    public static void RaiseTitleErrorMessage(string str)
    {
        if(onSendTitleErrorMessage != null)
        {
            onSendTitleErrorMessage(str);
        }
    }

    /// <summary>
    /// The Items argument is passed through as it is, so listeners receive the same value the
    /// raiser holds.
    /// </summary>
    public static void RaiseChoiceWithItemRemoveClicked(Items passableItems)
    {
        if (onChoiceWithItemRemoveClicked != null)
        {
            onChoiceWithItemRemoveClicked(passableItems);
        }
    }
    
    /// <summary>
    /// The list reference is passed, not a copy. Every listener sees the same List, and a change
    /// made by one listener is visible to the others and to the raiser.
    /// </summary>
    public static void RaiseSendCharacterAnimators(List<Animator> characterAnimators)
    {
        if (onSendCharacterAnimators != null)
        {
            onSendCharacterAnimators(characterAnimators);
        }
    }
    
    public static void RaiseSendLastSelectedChoice(GameObject lastSelectedChoice)
    {
        if (onSendLastSelectedChoice != null)
        {
            onSendLastSelectedChoice(lastSelectedChoice);
        }
    }

    /// <summary>
    /// LevelLoader.LoadSpecialScene listens here; it fades out and loads the scene without saving.
    /// </summary>
    public static void RaiseGoToSpecialScene(Scenes newScene)
    {
        if (onGoToSpecialScene != null)
        {
            onGoToSpecialScene(newScene);
        }
    }

    /// <summary>
    /// LevelLoader.LoadLevel listens here, and unlike the special-scene path it calls
    /// DataContainer.SaveGame before loading.
    /// </summary>
    public static void RaiseChangeScene(Scenes newScene)
    {
        if (onSceneChange != null)
        {
            onSceneChange(newScene);
        }
    }

    public static void RaiseScreenEffect(ScreenEffectTypes.ScreenEffects screenEffect)
    {
        if (onScreenEffect != null)
        {
            onScreenEffect(screenEffect);
        }
    }

    public static void RaiseAnimateCharacter(string charName, CharAnimParams charAnimParam)
    {
        if (onAnimateCharacter != null)
        {
            onAnimateCharacter(charName, charAnimParam);
        }
    }

    /// <summary>
    /// Both values arrive together, so ControllerIconChanger.ChangeControllerIcons, which has a
    /// matching signature, can be subscribed directly.
    /// </summary>
    public static void RaiseChangeControlType(ControlTypes controlType, ConsoleTypes consoleType)
    {
        if (onControlTypeChanged != null)
        {
            onControlTypeChanged(controlType, consoleType);
        }
    }
    
    /// <summary>
    /// The sprite and the name are forwarded unchanged; a null Sprite is passed along like any
    /// other value.
    /// </summary>
    public static void RaiseAchievementUnlocked(Sprite achievementSprite, string achievementName)
    {
        if (onAchievementUnlocked != null)
        {
            onAchievementUnlocked(achievementSprite, achievementName);
        }
    }
}
