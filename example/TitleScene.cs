using UnityEngine;
using UnityEngine.EventSystems;

public static partial class SceneBuilders
{
    static void BuildStartScene()
    {
        Make("EventSystem", null, typeof(EventSystem));
        Make("TitleScreenAnimatorFunctions", null, typeof(TitleScreenAnimatorFunctions));
    }
}
