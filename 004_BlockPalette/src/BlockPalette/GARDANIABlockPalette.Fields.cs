/*
 * Holds shared state for the palette command: the single palette set kept for the session, the
 * registry value name for its GUID, and a temp working folder.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System.IO;

namespace BlockPalette
{
	public partial class GARDANIABlockPalette
	{
        internal static PaletteSet GARDANIAPaletteSet = null;
        internal static string[] ValidModifiers = new string[] { "jdoe", "asmith", "mbrown" };
        internal static string GARDANIAToolsGUIDRegKeyName = "GARDANIA_Tools_GUID";
        string folderListFolder = Path.Combine(Path.GetTempPath(), "GARDANIA\\BlockPalette");
    }
}
