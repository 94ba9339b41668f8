using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Class to deal with determining fonts installed on the computer running
    /// the software.
    /// </summary>
    public static class FontTools
    {
        /// <summary>
        /// Function to return a list of string type objects that represent all the fonts
        /// currently installed on this machine.
        /// </summary>
        /// <returns>A [System.Collections.Generic.List](string) that represents all the installed fonts.</returns>
        public static List<string> GetInstalledFonts()
        {
            // The list is rebuilt on each call, so fonts installed while the program runs are
            // picked up on the next call.
            var Fonts = new List<string>();
            // Get a font list
            var ifc = new System.Drawing.Text.InstalledFontCollection();
            var families = ifc.Families;
            foreach (var family in families)
            {
                // Only family names are kept, so a font installed in several styles appears once.
                Fonts.Add(family.Name);
            }
            return Fonts;
        }

        /// <summary>
        /// Function to test if a specific font is installed on the computer running the software.
        /// </summary>
        /// <param name="FontName">A [System.String] representing the font of interest.</param>
        /// <returns>A [System.Boolean] to indicate if the font was found.</returns>
        public static bool IsFontInstalled(string FontName)
        {
            // List.Contains compares with ordinal, case-sensitive equality, so the name must match
            // the family name exactly.
            if(!GetInstalledFonts().Contains(FontName))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

}
