// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices(.Core) namespaces (AutoCAD can't be had here).
// Documents, the document lock, queued command strings and the screens, run by the stand-in's host.
// Only the members the plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AcadStandIn;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; internal set; } = new DocumentCollection();

        /// <summary>Release 21 (AutoCAD 2017), the one behind ProgId AutoCAD.Application.21.</summary>
        public static Version Version => new Version(21, 0, 0, 0);

        /// <summary>The system variables the plug-in reads: CLAYER (current layer name), TEMPPREFIX, DWGPREFIX and DWGNAME (the drawing's folder, with a separator at its end, and file name), CANNOSCALEVALUE, and TILEMODE and CVPORT (1 and 2 on the Model layout, 0 and 1 on a paper-space one).</summary>
        public static object GetSystemVariable(string name)
        {
            Document doc = DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            switch (name.ToUpperInvariant())
            {
                case "CLAYER": return ((SymbolTableRecord)db.Clayer.Object).Name;
                case "DWGPREFIX": return System.IO.Path.GetDirectoryName(doc.Name) + System.IO.Path.DirectorySeparatorChar;
                case "DWGNAME": return System.IO.Path.GetFileName(doc.Name);
                case "CANNOSCALEVALUE": return db.Cannoscale.Scale;
                case "TEMPPREFIX": return System.IO.Path.GetTempPath();
                case "TILEMODE": return (short)(LayoutManager.Current.CurrentLayout == "Model" ? 1 : 0);
                case "CVPORT": return (short)(LayoutManager.Current.CurrentLayout == "Model" ? 2 : 1);
                default: throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "system variable " + name);
            }
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static partial class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;

        public static Version Version => Core.Application.Version;

        public static object GetSystemVariable(string name) => Core.Application.GetSystemVariable(name);

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow) => formToShow.ShowDialog();

        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow) { formToShow.Show(); }
    }

    public partial class DocumentCollection : IEnumerable
    {
        private readonly List<Document> documents = new List<Document>();

        public Document MdiActiveDocument { get; internal set; }
        public int Count => documents.Count;

        /// <summary>Opens a drawing file, or starts a new drawing of that name when the path is null or missing.</summary>
        internal Document Open(string fileName)
        {
            Database db = new Database(fileName == null, false);
            if (fileName != null) db.ReadDwgFile(fileName, FileShare.Read, true, "");
            Document doc = new Document(db, fileName == null ? Path.GetFullPath("Drawing" + (documents.Count + 1) + ".dwg") : db.Filename);
            documents.Add(doc);
            Activate(doc);
            return doc;
        }

        public IEnumerator GetEnumerator() => documents.GetEnumerator();
    }

    public partial class Document
    {
        internal int locks;

        internal Document(Database db, string name)
        {
            Database = db;
            Name = name;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; internal set; }
        public TransactionManager TransactionManager => Database.TransactionManager;

        /// <summary>True once the drawing has been saved to or read from a file under its name.</summary>
        internal bool Named => Database.Filename.Length > 0;

        public DocumentLock LockDocument()
        {
            locks++;
            return new DocumentLock(this);
        }

        /// <summary>Queues a string for the command line; it runs once the current command has ended.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            Host.Current.Send(command);
        }
    }

    public sealed class DocumentLock : IDisposable
    {
        private Document document;

        internal DocumentLock(Document document) { this.document = document; }

        public void Dispose()
        {
            if (document != null) document.locks--;
            document = null;
        }
    }
}
