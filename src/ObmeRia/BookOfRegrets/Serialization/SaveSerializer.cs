using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using ObmeRia.BookOfRegrets.Data;
using ObmeRia.BookOfRegrets.ItemData;
using ObmeRia.BookOfRegrets.BORAchievements;

namespace ObmeRia.BookOfRegrets.Serialization
{
	/// <summary>
	/// Packs local save data into one semicolon-separated UTF-8 string and restores it. Both
	/// directions must read and write keys in exactly the same order, since values carry no names.
	/// </summary>
	public static class SaveSerializer
	{
		/// <summary>
		/// Shared between calls, so packing and unpacking must not run at the same time.
		/// </summary>
		private static string saveString;
		
		public static byte[] ConvertSaveToByteArray()
		{
			// Reset first, otherwise a second call would prepend the previous save.
			saveString = string.Empty;
			
			//Convert system data
			AddToSaveString(PlayerPrefs.GetString("area"));
			AddToSaveString(PlayerPrefs.GetString("playername"));
			AddToSaveString(PlayerPrefs.GetInt("playtime").ToString());
			AddToSaveString(PlayerPrefsX.GetBool("currentplaythroughclear").ToString());
			
			//Convert settings data
			AddToSaveString(PlayerPrefs.GetFloat("mastervolume").ToString(CultureInfo.InvariantCulture));
			AddToSaveString(PlayerPrefs.GetFloat("bgmvolume").ToString(CultureInfo.InvariantCulture));
			AddToSaveString(PlayerPrefs.GetFloat("sfxvolume").ToString(CultureInfo.InvariantCulture));
			AddToSaveString(PlayerPrefs.GetFloat("voicevolume").ToString(CultureInfo.InvariantCulture));
			AddToSaveString(PlayerPrefsX.GetBool("voice").ToString());
			AddToSaveString(PlayerPrefs.GetString("controltype"));
			AddToSaveString(PlayerPrefs.GetString("consoletype"));
			AddToSaveString(PlayerPrefs.GetString("language"));
			
			//Convert game status data
			AddToSaveString(PlayerPrefsX.GetBool("seencredits").ToString());
			AddToSaveString(PlayerPrefsX.GetBool("saved_game").ToString());
			AddToSaveString(PlayerPrefs.GetFloat("version").ToString(CultureInfo.InvariantCulture));
			AddToSaveString(PlayerPrefs.GetInt("totalplaytime").ToString());
			AddToSaveString(PlayerPrefs.GetInt("fastestclear").ToString());
			AddToSaveString(PlayerPrefs.GetInt("deaths").ToString());
			AddToSaveString(PlayerPrefs.GetInt("gameclears").ToString());
			
			//Enumerate through data variables
			foreach(DataVariables dataBool in Enum.GetValues(typeof(DataVariables)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(dataBool.ToString()).ToString());
			}
			
			//Enumerate through data variable integers
			foreach(DataVariableIntegers dataInt in Enum.GetValues(typeof(DataVariableIntegers)))
			{
				AddToSaveString(PlayerPrefs.GetInt(dataInt.ToString()).ToString());
			}
			
			//Enumerate through normal items
			foreach(Items normalItem in Enum.GetValues(typeof(Items)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(normalItem.ToString()).ToString());
			}
			
			//Enumerate through permanent items
			foreach(PermanentVariables permanentBools in Enum.GetValues(typeof(PermanentVariables)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(permanentBools.ToString()).ToString());
			}
			
			//Enumerate through new items
			foreach(NewItems newItem in Enum.GetValues(typeof(NewItems)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(newItem.ToString()).ToString());
			}
			
			//Enumerate through new permanent items
			foreach(PermanentItems permanentItems in Enum.GetValues(typeof(PermanentItems)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(permanentItems.ToString()).ToString());
			}
			
			//Enumerate through normal achievements
			foreach(AchievementTitles normAchievements in Enum.GetValues(typeof(AchievementTitles)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(normAchievements.ToString()).ToString());
			}
			
			//Enumerate through wait-to-unlock achievements
			foreach(WaitToUnlockAchievementTitles waitAchievements in Enum.GetValues(typeof(WaitToUnlockAchievementTitles)))
			{
				AddToSaveString(PlayerPrefsX.GetBool(waitAchievements.ToString()).ToString());
			}
			
			// Example: area "A", name "Bo", playtime 5 gives "A;Bo;5;..." with a trailing
			// semicolon after the last value.
			return Encoding.UTF8.GetBytes(saveString);
		}//End ConvertSaveToByteArray()
		
		/// <summary>
		/// Values must not contain a semicolon, or the reader splits them in the wrong place.
		/// </summary>
		private static void AddToSaveString(string val)
		{
			saveString = saveString + val + ";";
		}//End AddToSaveString()
		
		/// <summary>
		/// Reads fields in the same order ConvertSaveToByteArray wrote them. A save with fewer
		/// fields (written before later keys existed) leaves those later keys as they are.
		/// </summary>
		public static void ConvertByteArrayToSave(byte[] encoded)
		{
			saveString = Encoding.UTF8.GetString(encoded);
			
			//Retrieve system data
			RemoveFromStringAndAssignString("area");
			RemoveFromStringAndAssignString("playername");
			RemoveFromStringAndAssignInt("playtime");
			RemoveFromStringAndAssignBool("currentplaythroughclear");
			
			//Retrieve settings data
			RemoveFromStringAndAssignFloat("mastervolume");
			RemoveFromStringAndAssignFloat("bgmvolume");
			RemoveFromStringAndAssignFloat("sfxvolume");
			RemoveFromStringAndAssignFloat("voicevolume");
			RemoveFromStringAndAssignBool("voice");
			RemoveFromStringAndAssignString("controltype");
			RemoveFromStringAndAssignString("consoletype");
			RemoveFromStringAndAssignString("language");
			
			//Retrieve game status data
			RemoveFromStringAndAssignBool("seencredits");
			RemoveFromStringAndAssignBool("saved_game");
			RemoveFromStringAndAssignFloat("version");
			RemoveFromStringAndAssignInt("totalplaytime");
			RemoveFromStringAndAssignInt("fastestclear");
			RemoveFromStringAndAssignInt("deaths");
			RemoveFromStringAndAssignInt("gameclears");
			
			//Enumerate through data variables
			foreach(DataVariables dataBool in Enum.GetValues(typeof(DataVariables)))
			{
				RemoveFromStringAndAssignBool(dataBool.ToString());
			}
			
			//Enumerate through data variable integers
			foreach(DataVariableIntegers dataInt in Enum.GetValues(typeof(DataVariableIntegers)))
			{
				RemoveFromStringAndAssignInt(dataInt.ToString());
			}
			
			//Enumerate through normal items
			foreach(Items normalItem in Enum.GetValues(typeof(Items)))
			{
				RemoveFromStringAndAssignBool(normalItem.ToString());
			}
			
			//Enumerate through permanent items
			foreach(PermanentVariables permanentBools in Enum.GetValues(typeof(PermanentVariables)))
			{
				RemoveFromStringAndAssignBool(permanentBools.ToString());
			}
			
			//Enumerate through new items
			foreach(NewItems newItem in Enum.GetValues(typeof(NewItems)))
			{
				RemoveFromStringAndAssignBool(newItem.ToString());
			}
			
			//Enumerate through new permanent items
			foreach(PermanentItems permanentItems in Enum.GetValues(typeof(PermanentItems)))
			{
				RemoveFromStringAndAssignBool(permanentItems.ToString());
			}
			
			//Enumerate through normal achievements
			foreach(AchievementTitles normAchievements in Enum.GetValues(typeof(AchievementTitles)))
			{
				RemoveFromStringAndAssignBool(normAchievements.ToString());
			}
			
			//Enumerate through wait-to-unlock achievements
			foreach(WaitToUnlockAchievementTitles waitAchievements in Enum.GetValues(typeof(WaitToUnlockAchievementTitles)))
			{
				RemoveFromStringAndAssignBool(waitAchievements.ToString());
			}
			
			//Special case to keep the premium upgrade state
			if(PlayerPrefs.HasKey("premiumupgrade"))
			{
				if(PlayerPrefsX.GetBool("premiumupgrade"))
				{
					PlayerPrefsX.SetBool("premiumupgrade", true);
				}
				else
				{
					PlayerPrefsX.SetBool("premiumupgrade", false);
				}
			}
			
			// Flushes every assignment above to disk in one go.
			PlayerPrefs.Save();
		}//End ConvertByteArrayToSave()
		
		private static void RemoveFromStringAndAssignBool(string ppString)
		{
			if(saveString.IndexOf(";") < 0) return;
			// Convert.ToBoolean accepts only "True" or "False" (any case), which matches what
			// bool.ToString wrote.
			PlayerPrefsX.SetBool(ppString, System.Convert.ToBoolean(saveString.Substring(0, saveString.IndexOf(";"))));
			saveString = saveString.Substring(saveString.IndexOf(";")+1);
		}//End RemoveFromStringAndAssignBool()
		
		private static void RemoveFromStringAndAssignString(string ppString)
		{
			if(saveString.IndexOf(";") < 0) return;
			PlayerPrefs.SetString(ppString, saveString.Substring(0, saveString.IndexOf(";")));
			saveString = saveString.Substring(saveString.IndexOf(";")+1);
		}//End RemoveFromStringAndAssignString()
		
		private static void RemoveFromStringAndAssignFloat(string ppString)
		{
			if(saveString.IndexOf(";") < 0) return;
			// A save from before floats were written invariantly may hold a comma decimal.
			PlayerPrefs.SetFloat(ppString, System.Convert.ToSingle(saveString.Substring(0, saveString.IndexOf(";")).Replace(',', '.'), CultureInfo.InvariantCulture));
			saveString = saveString.Substring(saveString.IndexOf(";")+1);
		}//End RemoveFromStringAndAssignFloat()
		
		private static void RemoveFromStringAndAssignInt(string ppString)
		{
			if(saveString.IndexOf(";") < 0) return;
			PlayerPrefs.SetInt(ppString, System.Convert.ToInt32(saveString.Substring(0, saveString.IndexOf(";"))));
			saveString = saveString.Substring(saveString.IndexOf(";")+1);
		}//End RemoveFromStringAndAssignInt()
	}//End SaveSerializer
}//End ObmeRia.BookOfRegrets.Serialization
