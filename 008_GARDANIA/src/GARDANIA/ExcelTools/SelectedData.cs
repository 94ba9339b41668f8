using System.Collections.Generic;

namespace GARDANIA.ExcelTools
{
    /// <summary>
    /// Holds the point and values of one chosen borehole; DataList starts empty, never null, so
    /// callers can add entries without a null check.
    /// </summary>
    public class SelectedData
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y coordinate of selected borehole point
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Table of selected borehole data
        /// </summary>
        public Dictionary<string, string> DataList { get; set; }

        public SelectedData()
        {
            // Created here so a new instance always has a usable, empty dictionary.
            DataList = new Dictionary<string, string>();
        }
    }
}
