namespace GARDANIA.MUTCD.Characters
{
    using System;
    public static class EnumUtilities
    {
        /// <summary>
        /// Simple function to look-up the name of a Character Series Enum using the
        /// Index (actually SelectedIndex from a dropdown, etc.) value from the item selected
        /// in the GUI.
        /// </summary>
        /// <param name="Index">A [System.Int32] that specifies the Index from the GUI.</param>
        /// <returns>A [System.String] that represents the name of the selected enum value.</returns>
        public static string GetCharSeriesDescription(int Index)
        {
            // Enum.IsDefined is needed because casting any int to an enum succeeds; without it an
            // out-of-range index such as -1 (no selection) would yield its digits as the name.
            if(Enum.IsDefined(typeof(CharacterSeries), Index))
            {
                CharacterSeries Char = (CharacterSeries)Index;
                // ToString gives the member name; if two members share this value, either name may
                // be returned.
                return Char.ToString();
            }
            else
            {
                // Callers receive this text rather than an exception when the index has no
                // matching member.
                return "Invalid Value";
            }
        }

        /// <summary>
        /// Function to return the name of a Justification enum value using
        /// the Index from the GUI.
        /// </summary>
        /// <param name="Index">A [System.Int32] that specifies the Index from the GUI.</param>
        /// <returns>A [System.String] that represents the name of the selected enum value.</returns>
        public static string GetJustificationDescription(int Index)
        {
            // Same rule as for character series: the index must equal a defined Justification
            // value, so list order must follow the enum values.
            if (Enum.IsDefined(typeof(Justification), Index))
            {
                Justification Justify = (Justification)Index;
                return Justify.ToString();
            }
            else
            {
                return "Invalid Value";
            }
        }

        /// <summary>
        /// Function to return the name of a SpacingMode enum value using
        /// the index from the GUI.
        /// </summary>
        /// <param name="Index">A [System.Int32] that specifies the Index from the GUI.</param>
        /// <returns>A [System.String] that represents the name of the selected enum value.</returns>
        public static string GetSpacingModeDescription(int Index)
        {
            // Spacing modes follow the same index-to-value rule.
            if (Enum.IsDefined(typeof(SpacingMode), Index))
            {
                SpacingMode Spacing = (SpacingMode)Index;
                return Spacing.ToString();
            }
            else
            {
                return "Invalid Value";
            }
        }
    }
}
