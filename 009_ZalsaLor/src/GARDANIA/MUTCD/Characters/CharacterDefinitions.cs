/*
 * Stores the character series passed to the public constructor, alongside a default height of 50.
 */
namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        CharacterSeries SeriesCode;

        public float DefaultHeight = 50;

        /// <summary>
        /// Private, so outside callers must pass a series.
        /// </summary>
        private CharacterDefinitions()
        {

        }

        public CharacterDefinitions(CharacterSeries Series)
        {
            SeriesCode = Series;
        }
    }
}
