/*
 * Declares three enums, each numbered consecutively from zero.
 */
namespace GARDANIA.MUTCD.Characters
{
	public enum CharacterSeries
	{
		A = 0,
		B,
		C,
		D,
		E,
		F,
		/// <summary>
		/// Adding a member above shifts the numeric value of every later member.
		/// </summary>
		EMod,
		Lower,
	}

	public enum Justification
	{
		TL = 0,
		TC,
		TR,
		ML,
		MC,
		MR,
		BL,
		BC,
		BR
	}

	public enum SpacingMode
	{
		Narrow = 0,
		Medium,
		Wide,
		Non_Standard
	}
}
