/*
 * Shows one fighter's name, at most one status icon and its hit points. AssignFighterToObject must
 * run before UpdateStatusDisplay, which reads the stored fighter and fails if none was assigned.
 * The display is only refreshed when UpdateStatusDisplay is called again, not when the fighter's
 * values change.
 */
using UnityEngine;
using UnityEngine.UI;
using ObmeRia.BookOfRegrets.ItemData;

namespace ObmeRia.BookOfRegrets.Minigames.Fields
{
	public class StatusObject : MonoBehaviour
	{
		public Text NameText;
		public GameObject BurnStatusImage,
		ParalyzeStatusImage,
		RecoveryStatusImage,
		ImmuneStatusImage;
		public Text HealthText;
		
		[HideInInspector]
		public Fighter fighter;
		
		public void AssignFighterToObject(Fighter assignFighter)
		{
			fighter = assignFighter;
		}//End AssignFighterToObject
		
		public void UpdateStatusDisplay()
		{
			NameText.text = fighter.name;
			
			// Each case turns on the icon for the current status and turns off the other three, so
			// an icon from an earlier status never stays visible; None and any unlisted value hide
			// all four.
			switch(fighter.statusEffect)
			{
				case Attack.StatusEffects.None:
					BurnStatusImage.SetActive(false);
					ParalyzeStatusImage.SetActive(false);
					RecoveryStatusImage.SetActive(false);
					ImmuneStatusImage.SetActive(false);
					break;
				case Attack.StatusEffects.Burn:
					BurnStatusImage.SetActive(true);
					ParalyzeStatusImage.SetActive(false);
					RecoveryStatusImage.SetActive(false);
					ImmuneStatusImage.SetActive(false);
					break;
				case Attack.StatusEffects.Paralysis:
					BurnStatusImage.SetActive(false);
					ParalyzeStatusImage.SetActive(true);
					RecoveryStatusImage.SetActive(false);
					ImmuneStatusImage.SetActive(false);
					break;
				case Attack.StatusEffects.Recovery:
					BurnStatusImage.SetActive(false);
					ParalyzeStatusImage.SetActive(false);
					RecoveryStatusImage.SetActive(true);
					ImmuneStatusImage.SetActive(false);
					break;
				case Attack.StatusEffects.Immune:
					BurnStatusImage.SetActive(false);
					ParalyzeStatusImage.SetActive(false);
					RecoveryStatusImage.SetActive(false);
					ImmuneStatusImage.SetActive(true);
					break;
				default:
					BurnStatusImage.SetActive(false);
					ParalyzeStatusImage.SetActive(false);
					RecoveryStatusImage.SetActive(false);
					ImmuneStatusImage.SetActive(false);
					break;
			}
			
			// For example, HP 7 and maxHP 20 give "HP: 7/20"; the values are shown as they are,
			// without clamping.
			HealthText.text = "HP: " + fighter.HP + "/" + fighter.maxHP;
		}//End UpdateStatusDisplay()
	}//End StatusObject
}//End ObmeRia.BookOfRegrets.Minigames.Fields
