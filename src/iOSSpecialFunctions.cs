using UnityEngine;

/// <summary>
/// Both methods are empty, so calling them does nothing.
/// </summary>
public class iOSSpecialFunctions : MonoBehaviour
{
	public void ShowLeaderboards()
	{
	}//End ShowLeaderboards()
	
	public void ShowAchievements()
	{
	}//End ShowAchievements()
}//End iOSSpecialFunctions
