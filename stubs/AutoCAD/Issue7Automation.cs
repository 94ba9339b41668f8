// Stand-in for AutoCAD's automation (COM) object model (AutoCAD can't be had here): only what part 007 calls,
// the application's ActiveDocument and its SendCommand. The whole automation object is issue 11's; this
// piece is to be folded into it.
using AcadStandIn;
using Autodesk.AutoCAD.Interop;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        /// <summary>The automation object of this AutoCAD.</summary>
        public static object AcadApplication => new AcadApplication();
    }
}

namespace Autodesk.AutoCAD.Interop
{
    public class AcadApplication
    {
        public AcadDocument ActiveDocument => new AcadDocument();
    }

    public class AcadDocument
    {
        /// <summary>Runs the text as typed at the command line, once the running command has ended.</summary>
        public void SendCommand(string command) { Host.Current.Send(command); }
    }
}
