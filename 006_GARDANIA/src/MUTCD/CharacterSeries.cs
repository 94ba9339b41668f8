namespace GARDANIA.MUTCD
{
    /// <summary>
    /// Enumerator to define the series of character to be applied to the 
    /// text. This defines the series of character to be applied for the 
    /// Clear highway characters fonts. 
    /// </summary>
    public enum CharacterSeries
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order (A = 0 through Lower = 7). Inserting or
        /// reordering entries changes the number of every member after the change.
        /// </summary>
        A,
        B,
        C,
        D,
        E,
        /// <summary>
        /// EMod is declared between E and F, so its numeric value is 5 and F's is 6.
        /// </summary>
        EMod,
        F,
        /// <summary>
        /// Lower is the last member, with value 7.
        /// </summary>
        Lower
    }
}
