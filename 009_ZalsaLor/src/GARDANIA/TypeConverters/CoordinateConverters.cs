using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace GARDANIA.TypeConverters
{
    /// <summary>
    /// Lists the multileader styles of the current drawing.
    /// </summary>
    public class MLeaderStyles : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues());
        }

        /// <summary>
        /// The style names in the drawing's multileader style dictionary, which always holds "Standard".
        /// </summary>
        public static string[] GetValues()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DBDictionary styles = (DBDictionary)tr.GetObject(db.MLeaderStyleDictionaryId, OpenMode.ForRead);
                string[] names = styles.Cast<DBDictionaryEntry>().Select(entry => entry.Key).ToArray();
                tr.Commit();
                return names;
            }
        }
    }

    /// <summary>
    /// The ways a point's coordinates can be written. Index 2, Northing/Easting, is written by the caller as two
    /// separate values; the others as one text, single-line (0 and 3) or one value a line (1 and 4).
    /// </summary>
    public class CoordFormat : StringConverter
    {
        private static readonly string[] Formats = { "E N", "E N (lines)", "Northing/Easting", "E N RL", "E N RL (lines)" };

        // {0} is the X value, {1} Y and {2} Z; \P starts a new line in multi-line text.
        private static readonly string[] Layouts = { "E {0} N {1}", "E {0}\\PN {1}", "N {1} E {0}", "E {0} N {1} RL {2}", "E {0}\\PN {1}\\PRL {2}" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues());
        }

        public static string[] GetValues()
        {
            return Formats.ToArray();
        }

        /// <summary>
        /// The point written in the format, each value with the given number of decimal places. For example
        /// (1234.5, 678, 9) in "E N" with 2 places gives "E 1234.50 N 678.00".
        /// </summary>
        public static string GetFormattedString(Point3d Point, string Format, int DecimalPoints)
        {
            string number = "F" + DecimalPoints.ToString();
            return string.Format(Layouts[Array.IndexOf(Formats, Format)], Point.X.ToString(number), Point.Y.ToString(number), Point.Z.ToString(number));
        }
    }

    /// <summary>
    /// Whether coordinates are written in the world (index 0) or the current user coordinate system.
    /// </summary>
    public class CoordSystem : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues());
        }

        public static string[] GetValues()
        {
            return new string[] { "WCS", "UCS" };
        }
    }
}
