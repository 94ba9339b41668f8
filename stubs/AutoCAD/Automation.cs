// Stand-in for AutoCAD's automation (COM) application object (AutoCAD can't be had here), as far as the plug-in
// reaches it late-bound from Application.AcadApplication: the active document's SendCommand, which queues the text
// for the command line as SendStringToExecute does. Only the members the plug-in calls.
using AcadStandIn;

namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication
    {
        public AcadDocument ActiveDocument => new AcadDocument();
    }

    public class AcadDocument
    {
        /// <summary>Runs the text as if typed at the command line, once the running command has ended.</summary>
        public void SendCommand(string Command)
        {
            Host.Current.Send(Command);
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        public static object AcadApplication => new Interop.AcadApplication();
    }
}
