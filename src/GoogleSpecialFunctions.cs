using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using ObmeRia.BookOfRegrets.Localizing;
using ObmeRia.BookOfRegrets.Serialization;
using UnityEngine;

/// <summary>
/// Google Play cloud saves on the title screen: the local save is uploaded to one saved game, and
/// a download overwrites the local save only once the player confirms it. Also opens the Google
/// leaderboard and achievement views.
/// </summary>
public class GoogleSpecialFunctions : MonoBehaviour
{
	public const string CLOUD_SAVE_NAME = "cloud_save";

	public TitleScreenAnimatorFunctions TitleScreenAnimFunctions;

	private bool isSaving = true;
	private byte[] downloadedSave;

	public void UploadSave()
	{
		isSaving = true;
		OpenCloudSave();
	}//End UploadSave()

	public void DownloadSave()
	{
		isSaving = false;
		OpenCloudSave();
	}//End DownloadSave()

	/// <summary>
	/// The cloud-save panel's close: back to uploading, and a download still waiting for the
	/// player's confirmation is dropped.
	/// </summary>
	public void IsSaving()
	{
		isSaving = true;
		downloadedSave = null;
	}//End IsSaving()

	/// <summary>
	/// Writes the downloaded save over the local one, then reloads the title, which reads it.
	/// </summary>
	public void ConfirmOverwriteSave()
	{
		SaveSerializer.ConvertByteArrayToSave(downloadedSave);
		downloadedSave = null;
		Application.LoadLevel(Scenes.StartScene.ToString());
	}//End ConfirmOverwriteSave()

	public void ShowLeaderboards()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI(ConstantData.GOOGLE_LEADERBOARD_CLEAR_TIME);
	}//End ShowLeaderboards()

	public void ShowAchievements()
	{
		PlayGamesPlatform.Instance.ShowAchievementsUI();
	}//End ShowAchievements()

	private void OpenCloudSave()
	{
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(CLOUD_SAVE_NAME, DataSource.ReadCacheOrNetwork,
			ConflictResolutionStrategy.UseLongestPlaytime, OnCloudSaveOpened);
	}//End OpenCloudSave()

	private void OnCloudSaveOpened(SavedGameRequestStatus status, ISavedGameMetadata cloudSave)
	{
		if (status != SavedGameRequestStatus.Success)
		{
			EventManager.RaiseTitleErrorMessage(Localization.GeneralError);
		}
		else if (isSaving)
		{
			PlayGamesPlatform.Instance.SavedGame.CommitUpdate(cloudSave, new SavedGameMetadataUpdate.Builder().Build(),
				SaveSerializer.ConvertSaveToByteArray(), OnCloudSaveWritten);
		}
		else
		{
			PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(cloudSave, OnCloudSaveRead);
		}
	}//End OnCloudSaveOpened()

	private void OnCloudSaveWritten(SavedGameRequestStatus status, ISavedGameMetadata cloudSave)
	{
		if (status != SavedGameRequestStatus.Success)
		{
			EventManager.RaiseTitleErrorMessage(Localization.GeneralError);
		}
	}//End OnCloudSaveWritten()

	/// <summary>
	/// A saved game with no bytes was never uploaded, so there is nothing to download.
	/// </summary>
	private void OnCloudSaveRead(SavedGameRequestStatus status, byte[] data)
	{
		if (status != SavedGameRequestStatus.Success || data.Length == 0)
		{
			EventManager.RaiseTitleErrorMessage(Localization.GeneralError);
			return;
		}
		downloadedSave = data;
		TitleScreenAnimFunctions.AskToConfirmOverwriteSave();
	}//End OnCloudSaveRead()
}//End GoogleSpecialFunctions
