// Stand-in for AutoCAD's external references (AutoCAD can't be had here). An xref is a block whose
// definition is another drawing file: its record names the file (PathName), and a block reference inserts
// it. Opening a drawing resolves its xrefs: each xref's drawing is read, and its model space stands as the
// block's content. Xrefs nested in an xref are not resolved. Only the members the plug-in calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum XrefStatus { NotAnXref, Resolved, FileNotFound }

    public partial class BlockTableRecord
    {
        /// <summary>The xref's drawing once it is resolved.</summary>
        internal Database xrefDatabase;

        /// <summary>The xref's drawing file, as attached: a full path or one relative to the host drawing.</summary>
        public string PathName { get; set; } = "";

        public bool IsFromExternalReference => PathName.Length > 0;

        /// <summary>The block's entities: for a resolved xref, those of its drawing's model space.</summary>
        internal List<ObjectId> Content =>
            xrefDatabase == null ? entities : ((BlockTableRecord)SymbolUtilityServices.GetBlockModelSpaceId(xrefDatabase).Object).entities;
    }

    public partial class Database
    {
        private IEnumerable<BlockTableRecord> XrefBlocks() =>
            ((BlockTable)BlockTableId.Object).Select(id => (BlockTableRecord)id.Object).Where(b => b.IsFromExternalReference);

        /// <summary>
        /// Reads each xref's drawing: the file at its path, taken from this drawing's folder when relative, or
        /// else the file of that name in this drawing's folder.
        /// </summary>
        internal void ResolveXrefs()
        {
            string folder = Path.GetDirectoryName(Filename);
            foreach (BlockTableRecord xref in XrefBlocks())
            {
                string path = Path.Combine(folder, xref.PathName.Replace('\\', Path.DirectorySeparatorChar));
                if (!File.Exists(path)) path = Path.Combine(folder, Path.GetFileName(path));
                xref.xrefDatabase = null;
                if (!File.Exists(path)) continue;
                Database x = new Database(false, true);
                DrawingFile.Read(x, path);
                x.Filename = Path.GetFullPath(path);
                xref.xrefDatabase = x;
            }
        }

        /// <summary>The drawing and the xrefs it attaches. The stand-in keeps no erased xrefs, so there are no ghosts to include.</summary>
        public XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
        {
            XrefGraphNode host = new XrefGraphNode(Path.GetFileNameWithoutExtension(Filename), ObjectId.Null, this, XrefStatus.NotAnXref);
            foreach (BlockTableRecord xref in XrefBlocks())
                host.outs.Add(new XrefGraphNode(xref.Name, xref.ObjectId, xref.xrefDatabase,
                                                xref.xrefDatabase != null ? XrefStatus.Resolved : XrefStatus.FileNotFound));
            return new XrefGraph(host);
        }
    }

    public class GraphNode
    {
        internal readonly List<GraphNode> outs = new List<GraphNode>();

        public int NumOut => outs.Count;
        public GraphNode Out(int index) => outs[index];
    }

    public class XrefGraphNode : GraphNode
    {
        internal XrefGraphNode(string name, ObjectId blockTableRecordId, Database database, XrefStatus status)
        {
            Name = name;
            BlockTableRecordId = blockTableRecordId;
            Database = database;
            XrefStatus = status;
        }

        public string Name { get; }
        public ObjectId BlockTableRecordId { get; }

        /// <summary>The xref's drawing; null while it is not resolved.</summary>
        public Database Database { get; }
        public XrefStatus XrefStatus { get; }
    }

    public class Graph
    {
        internal Graph(GraphNode root) { RootNode = root; }

        public GraphNode RootNode { get; }
    }

    public class XrefGraph : Graph
    {
        internal XrefGraph(XrefGraphNode host) : base(host) { }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class DocumentCollectionExtension
    {
        /// <summary>Opens a drawing as OPEN does; it becomes the active document.</summary>
        public static void AppContextOpenDocument(this DocumentCollection documents, string fileName)
        {
            documents.Open(fileName);
        }
    }
}
