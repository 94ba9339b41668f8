// Stand-in for picking objects in AutoCAD's drawing view (AutoCAD can't be had here). The stand-in has no
// drawing window: a pick is typed at the command line as the object's handle, and highlighting is kept as
// the entity's state. Only the members the plug-in calls.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AcadStandIn;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Entity
    {
        internal bool highlighted;

        public void Highlight() { highlighted = true; }

        public void Unhighlight() { highlighted = false; }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class PromptEntityOptions
    {
        internal readonly string message;

        public PromptEntityOptions(string message) { this.message = message; }

        /// <summary>Enter ends the prompt with status None.</summary>
        public bool AllowNone { get; set; }

        /// <summary>The stand-in locks no layers: every object can be picked.</summary>
        public bool AllowObjectOnLockedLayer { get; set; }
    }

    public class PromptEntityResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) { Status = status; ObjectId = id; }
        public PromptStatus Status { get; }
        public ObjectId ObjectId { get; }
    }

    public partial class Editor
    {
        /// <summary>Every entity of model space and the paper space layouts that the filter accepts; none gives Error.</summary>
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            BlockTable blocks = (BlockTable)document.Database.BlockTableId.Object;
            List<ObjectId> chosen = blocks.Select(id => (BlockTableRecord)id.Object)
                .Where(b => b.Name.StartsWith(BlockTableRecord.ModelSpace) || b.Name.StartsWith(BlockTableRecord.PaperSpace))
                .SelectMany(b => b).Where(id => filter == null || filter.Accepts((Entity)id.Object)).ToList();
            return chosen.Count == 0
                ? new PromptSelectionResult(PromptStatus.Error, null)
                : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(chosen));
        }

        /// <summary>Reads the handle of a model space entity; anything else is "Nothing selected" and asked again.</summary>
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string line = Host.Current.Prompt(options.message);
                if (line == null) return new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null);
                if (line.Trim().Length == 0 && options.AllowNone) return new PromptEntityResult(PromptStatus.None, ObjectId.Null);
                if (long.TryParse(line.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long handle)
                    && document.Database.byHandle.TryGetValue(handle, out DBObject o) && o is Entity && !o.IsErased
                    && o.OwnerId == SymbolUtilityServices.GetBlockModelSpaceId(document.Database))
                    return new PromptEntityResult(PromptStatus.OK, o.ObjectId);
                Host.Current.Write("Nothing selected.\n");
            }
        }
    }
}

namespace Autodesk.AutoCAD.Internal
{
    public static partial class Utils
    {
        /// <summary>Gives the drawing view the focus: the stand-in's command line always has it, so there is nothing to move.</summary>
        public static void SetFocusToDwgView() { }
    }
}
