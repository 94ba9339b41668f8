using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;

using GARDANIA.GARDANIA_RegexPatterns;
using static ZalsaLor.Utilities;

namespace GARDANIA.Geotechnical.BoreHoles
{
    /// <summary>
    /// Find registry levels for ACAD versions
    /// </summary>
    public class ACADProcesses
    {
        /// <summary>
        /// All AutoCAD register keys
        /// </summary>
        public static List<RegistryKey> ACADKeys;

        /// <summary>
        /// Active AutoCAD document
        /// </summary>
        public static Document doc;

        /// <summary>
        /// Database of the active document
        /// </summary>
        public static Database db;

        /// <summary>
        /// Editor of the active document
        /// </summary>
        public static Editor ed;

        /// <summary>
        /// Registry text to allow traversing of registry entries
        /// </summary>
        public static string ACADRegistryKey = @"SOFTWARE\Autodesk\AutoCAD";

        #region Initialiser

        /// <summary>
        /// Sets registry keys and references to the active document
        /// </summary>
        public static void Initialise()
        {
            // Local keys must be set before LocalMachine64 is read on the next line.
            RegistryTools.SetLocalKeys();
            ACADKeys = RegistryTools.GetChildKeys(RegistryTools.LocalMachine64, ACADRegistryKey);
            // Throws on the next line if no document is active, so call this only with a drawing
            // open.
            doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            db = doc.Database;
            ed = doc.Editor;
        }

        /// <summary>
        /// Returns path for users current profile
        /// </summary>
        /// <param name="ProfileName"></param>
        /// <returns></returns>
        public static string GetCustomisationPath(string ProfileName)
        {
            string Path = Directory.GetParent(GetProfileTemplatePath(ProfileName)).FullName;
            return Path;
        }

        /// <summary>
        /// Returns tree of installed AutoCAD products
        /// </summary>
        /// <returns>Tree of versions with sub products and data</returns>
        private static TreeNode GetInstalledVersions()
        {
            TreeNode FirstTreeNode = new TreeNode();
            foreach (RegistryKey Key in ACADKeys)
            {
                // Only version keys with an InstalledProducts child are listed; others are
                // skipped.
                if (RegistryTools.GetChildKeyNames(Key, "").Contains("InstalledProducts"))
                {
                    // The default value of InstalledProducts is a path; its first run of digits
                    // becomes the node name, or empty if there is none.
                    string Version = GetVersionFromPath(Key.OpenSubKey("InstalledProducts").GetValue("").ToString());
                    TreeNode VersionNode = new TreeNode();
                    VersionNode.Name = VersionNode.Text = Version;

                    // Every child key of the version key becomes a product node, including
                    // InstalledProducts itself.
                    foreach (string Product in RegistryTools.GetChildKeyNames(Key, ""))
                    {
                        TreeNode ProductNode = new TreeNode();
                        ProductNode.Name = ProductNode.Text = Product;
                        VersionNode.Nodes.Add(ProductNode);
                    }
                    FirstTreeNode.Nodes.Add(VersionNode);
                }
            }
            return FirstTreeNode;
        }

        /// <summary>
        /// Gets installed path of the users current profile preference version
        /// </summary>
        /// <returns>Path of eniterprise folder</returns>
        public static string GetPathOfUsersCurrentVersion()
        {
            string UsersCurrentVersion = GetUsersCurrentVersion();
            // Throws if CurVer names a version with no InstalledProducts key under the local
            // machine hive.
            return RegistryTools.LocalMachine64.OpenSubKey(string.Join("\\", ACADRegistryKey, UsersCurrentVersion, "InstalledProducts")).GetValue("").ToString();
        }

        /// <summary>
        /// Returns path of highest installed version of ACAD
        /// </summary>
        /// <param name="ACADVersions">List of installed ACAD products</param>
        /// <returns>Path to installation enterprise folder of highest version</returns>
        private static string GetPathOfHighestInstalledVersion(List<RegistryKey> ACADVersions)
        {
            // Starts at zero so any parsed version number replaces it; if none parse, the HKLM
            // root is kept and the path returned is empty.
            double HighestVersion = 0.0;
            RegistryKey HighestRegistryKey = Registry.LocalMachine;
            foreach (RegistryKey Key in ACADVersions)
            {
                // Only the last segment of the key name is tested, e.g. a key ending in a version
                // segment yields just that segment.
                string InstalledVersion = Key.Name.Split(new[] { '\\' }, System.StringSplitOptions.RemoveEmptyEntries).Last();
                Regex RE = new Regex(RegexPatterns.DecimalNumberPattern("Number"));
                Match M = RE.Match(InstalledVersion);
                if (M.Success)
                {
                    // Converted with the current culture, so a decimal point may be read
                    // differently under a comma-decimal locale.
                    double Number = System.Convert.ToDouble(M.Groups["Number"].Value);
                    // Strictly greater, so on equal numbers the first key in list order wins.
                    if (Number > HighestVersion)
                    {
                        HighestVersion = Number;
                        HighestRegistryKey = Key;
                    }
                }
            }
            string Path = string.Empty;
            // Returns an empty string rather than throwing when the chosen key has no
            // InstalledProducts child.
            if (RegistryTools.GetChildKeyNames(HighestRegistryKey, "").Contains("InstalledProducts"))
            {
                Path = HighestRegistryKey.OpenSubKey("InstalledProducts").GetValue("").ToString();
            }
            return Path;
        }

        /// <summary>
        /// Returns profile template path from the registry
        /// </summary>
        /// <param name="ProfileName">Name of users profile to check</param>
        /// <returns></returns>
        public static string GetProfileTemplatePath(string ProfileName)
        {
            string UsersCurrentVersion = GetUsersCurrentVersion();
            string UsersCurrentSubVersion = GetUsersCurrentSubVersion();
            // Path is version, sub version, Profiles, profile name, General; any missing key along
            // it makes OpenSubKey return null and GetValue throw.
            return RegistryTools.CurrentUser64.OpenSubKey(string.Join("\\", ACADRegistryKey, UsersCurrentVersion, UsersCurrentSubVersion, "Profiles", ProfileName, "General")).GetValue("TemplatePath").ToString();
        }


        /// <summary>
        /// Gets users currently selected AutoCAD version
        /// </summary>
        /// <returns>String of version</returns>
        public static string GetUsersCurrentVersion()
        {
            // CurVer under the AutoCAD key names the version subkey; the sub version lookup below
            // depends on this.
            string UsersCurrentVerKey = RegistryTools.CurrentUser64.OpenSubKey(ACADRegistryKey).GetValue("CurVer").ToString();
            return UsersCurrentVerKey;
        }

        /// <summary>
        /// Gets users currently selected AutoCAD sub version
        /// </summary>
        /// <returns>String of version</returns>
        public static string GetUsersCurrentSubVersion()
        {
            // A second CurVer one level down gives the sub version key name.
            string UsersCurrentSubVerKey = RegistryTools.CurrentUser64.OpenSubKey(ACADRegistryKey + @"\" + GetUsersCurrentVersion()).GetValue("CurVer").ToString();
            return UsersCurrentSubVerKey;
        }

        /// <summary>
        /// Reads LastLaunchedLanguage from the current version key; throws if that value is absent.
        /// </summary>
        public static string GetUsersLastLaunchedLanguage()
        {
            string UsersLastLaunchedLanguage = RegistryTools.CurrentUser64.OpenSubKey(ACADRegistryKey + @"\" + GetUsersCurrentVersion()).GetValue("LastLaunchedLanguage").ToString();
            return UsersLastLaunchedLanguage;
        }

        /// <summary>
        /// Reads LastLaunchedProduct from the current version key; throws if that value is absent.
        /// </summary>
        public static string GetUsersLastLaunchedProduct()
        {
            string UsersLastLaunchedProduct = RegistryTools.CurrentUser64.OpenSubKey(ACADRegistryKey + @"\" + GetUsersCurrentVersion()).GetValue("LastLaunchedProduct").ToString();
            return UsersLastLaunchedProduct;
        }

        /// <summary>
        /// List of registry keys of the users current preference profiles
        /// </summary>
        /// <returns>List of registry keys</returns>
        public static List<string> GetUsersCurrentVersionProfileNames()
        {
            string TempString = string.Join("\\", ACADRegistryKey, GetUsersCurrentVersion(), GetUsersCurrentSubVersion(), "Profiles");
            RegistryKey ProfilesKey = RegistryTools.CurrentUser64.OpenSubKey(TempString);
            return RegistryTools.GetChildKeyNames(ProfilesKey, "");
        }

        /// <summary>
        /// Gets numeric version of ACAD version
        /// </summary>
        /// <param name="VersionPath">Registry path of installed prodict</param>
        /// <returns>String of version - for string purposes</returns>
        private static string GetVersionFromPath(string VersionPath)
        {
            // Takes only the first run of digits, so a path with several numbers returns the
            // earliest one.
            Regex RE = new Regex(@"(?<Version>[0-9]+)");
            Match M = RE.Match(VersionPath);
            if (M.Success)
            {
                return M.Groups["Version"].Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rotates an entity about a point in the current user coordinate system
        /// </summary>
        /// <param name="EntityID">Object id of the entity to rotate</param>
        /// <param name="RotationPoint">Point to rotate about</param>
        /// <param name="RotationAngle">Rotation angle in degrees</param>
        public static void RotateEntity(ObjectId EntityID, Point3d RotationPoint, double RotationAngle)
        {
            using (Transaction Trans = db.TransactionManager.StartTransaction())
            {
                Entity Ent = Trans.GetObject(EntityID, OpenMode.ForRead) as Entity;
                Matrix3d CurrentUCS = ed.CurrentUserCoordinateSystem;
                // Degrees are converted to radians; rotation is about the current UCS Z axis, not
                // the world Z axis, through RotationPoint.
                Matrix3d RotationMatrix = Matrix3d.Rotation(Deg2Rad(RotationAngle), CurrentUCS.CoordinateSystem3d.Zaxis, RotationPoint);
                // Opened for read then upgraded, so the write happens inside the same transaction;
                // a null Ent (non-entity id) throws here.
                Ent.UpgradeOpen();
                Ent.TransformBy(RotationMatrix);
                Trans.Commit();
            }
        }

        /// <summary>
        /// Zooms the editor view to a window
        /// </summary>
        /// <param name="editor">Editor to set the view of</param>
        /// <param name="min">Lower left corner of the window</param>
        /// <param name="max">Upper right corner of the window</param>
        public static void ZoomWin(Editor editor, Point3d min, Point3d max)
        {
            Point2d MinPoint = new Point2d(min.X, min.Y);
            Point2d MaxPoint = new Point2d(max.X, max.Y);
            ViewTableRecord View = new ViewTableRecord();
            // Centre is the midpoint, e.g. min (0,0) and max (10,4) give centre (5,2), height 4,
            // width 10.
            View.CenterPoint = MinPoint + (MaxPoint - MinPoint) / 2.0;
            // Z values are dropped; if max is below or left of min the height or width goes
            // negative.
            View.Height = MaxPoint.Y - MinPoint.Y;
            View.Width = MaxPoint.X - MinPoint.X;
            editor.SetCurrentView(View);
        }
        #endregion
    }
}
