using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace ZalsaLor
{
    /// <summary>
    /// A collection of command launchers to start the tools of this add-in
    /// </summary>
    public class CommandLaunchers
    {
        /// <summary>
        /// The folder this add-in is loaded from. It is set when the class is first used, so it is ready
        /// whichever command runs first.
        /// </summary>
        public static string AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Modeless: the form locks the document itself while it draws.
        /// </summary>
        [CommandMethod("IAP")]
        public static void IAP()
        {
            InfoAtPointForm iap = new InfoAtPointForm();
            iap.Show();
        }

        /// <summary>
        /// Modal: the merge writes to the drawing without locking it, which only a command may do.
        /// </summary>
        [CommandMethod("MLA")]
        public static void MLA()
        {
            frmMergeLayers mla = new frmMergeLayers();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(mla);
        }

        /// <summary>
        /// Modal: the notes' layers are added without locking the drawing.
        /// </summary>
        [CommandMethod("GTN")]
        public static void GTN()
        {
            frmGeotechnicalNotes gtn = new frmGeotechnicalNotes();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(gtn);
        }

        [CommandMethod("RAPL")]
        public static void RAPL()
        {
            MRReadMXAPLFile.ReadMXAPLFile();
        }
    }
}
