using UnityEngine;

/// <summary>
/// Google Play cloud saves on the title screen. Its behaviour belongs to the cloud save work (job 8).
/// </summary>
public class GoogleSpecialFunctions : MonoBehaviour
{
	public void IsSaving()
	{
	}

	public void ConfirmOverwriteSave()
	{
	}
}
