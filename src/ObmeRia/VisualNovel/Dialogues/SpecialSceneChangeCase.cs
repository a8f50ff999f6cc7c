/*
 * Ending targets, None (0) through EndingEXTRA (9). The ANGELA ending is split into _BOR (3) and
 * _SOC (4).
 */
namespace ObmeRia.VisualNovel.Dialogues
{
	public enum SpecialSceneChangeCase
	{
		None,
		EndingBOR,
		EndingSOC,
		EndingANGELA_BOR,
		EndingANGELA_SOC,
		EndingSQ,
		EndingAOD,
		EndingLABYRINTH,
		EndingPACIFIST,
		EndingEXTRA
	}
}
