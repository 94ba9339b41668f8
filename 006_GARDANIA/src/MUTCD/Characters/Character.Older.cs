using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// This class represents a single characters within a font. This contains 
    /// the list of points that represent the character glyph, alternatively 
    /// this list can represent a list of individual lines that all together 
    /// represent the glyph. 
    /// This class also contains the information of the width and the height of 
    /// the character. 
    /// </summary>
    public class Character
    {
        #region Constructor
        /// <summary>
        /// Creates an empty character with no points or paths. 
        /// </summary>
        public Character()
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Width is the horizontal extent of the outline points, in the same units as the scaled
        /// coordinates. It is 0 until it is set.
        /// </summary>
        public float Width { get; set; }

        /// <summary>
        /// Each inner list is one sequence of vertices. The field is initialised to an empty list,
        /// so it is never null unless it is reassigned.
        /// </summary>
        public List<List<PointF>> CharacterPoints = new List<List<PointF>>();
        /// <summary>
        /// These paths are IDisposable. The character holds them but never disposes them itself.
        /// </summary>
        public List<GraphicsPath> CharacterPaths = new List<GraphicsPath>();
        /// <summary>
        /// Height is the vertical extent of the outline points, which can differ from the nominal
        /// letter height. It is 0 until it is set.
        /// </summary>
        public float Height { get; set; }
        #endregion
    }
}
