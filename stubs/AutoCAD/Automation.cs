// Stand-in for AutoCAD's automation (COM) object (AutoCAD can't be had here), as far as the plug-in reaches
// it through Application.AcadApplication and Application.Preferences: the active document's SendCommand and
// the support file search path. Only the members the plug-in calls.
using AcadStandIn;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        private static readonly AutomationApplication automation = new AutomationApplication();

        /// <summary>The automation object of the running program.</summary>
        public static object AcadApplication => automation;

        public static object Preferences => automation.Preferences;
    }
}

namespace AcadStandIn
{
    public class AutomationApplication
    {
        public AutomationDocument ActiveDocument { get; } = new AutomationDocument();
        public AutomationPreferences Preferences { get; } = new AutomationPreferences();
    }

    public class AutomationDocument
    {
        /// <summary>Types the text at the command line, as SendStringToExecute does: each line break is Enter.</summary>
        public void SendCommand(string Command)
        {
            Host.Current.Send(Command);
        }
    }

    public class AutomationPreferences
    {
        public AutomationFiles Files { get; } = new AutomationFiles();
    }

    public class AutomationFiles
    {
        /// <summary>The support file search path, folders separated by semicolons.</summary>
        public string SupportPath { get; set; } = "";
    }
}
