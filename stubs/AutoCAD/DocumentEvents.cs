// Stand-in for AutoCAD's document events (AutoCAD can't be had here): a document is activated when the stand-in
// opens it, and a command has ended when it has run at the command line. The stand-in never closes a drawing, so
// DocumentToBeDestroyed is never raised. Only the members the plug-in calls.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }

        /// <summary>The name as typed, in capitals, without the leading _ or . that only choose the English or built-in command.</summary>
        public string GlobalCommandName { get; }
    }

    public partial class DocumentCollection
    {
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDeactivated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;

        private void Activate(Document document)
        {
            if (MdiActiveDocument != null) DocumentToBeDeactivated?.Invoke(this, new DocumentCollectionEventArgs(MdiActiveDocument));
            MdiActiveDocument = document;
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(document));
        }
    }

    public partial class Document
    {
        public event CommandEventHandler CommandEnded;

        internal void EndCommand(string line)
        {
            CommandEnded?.Invoke(this, new CommandEventArgs(line.Split(' ')[0].TrimStart('_', '.').ToUpperInvariant()));
        }
    }
}
