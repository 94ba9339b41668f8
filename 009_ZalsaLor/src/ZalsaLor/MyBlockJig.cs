using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace ZalsaLor
{
    /// <summary>
    /// Drags a reference of a block with the cursor until its insertion point is picked.
    /// </summary>
    public class MyBlockJig : EntityJig
    {
        private Point3d InsertPoint;

        public MyBlockJig() : base(new BlockReference())
        {
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            JigPromptPointOptions options = new JigPromptPointOptions("\nSpecify insertion point: ");
            PromptPointResult result = prompts.AcquirePoint(options);
            if (result.Status != PromptStatus.OK)
                return SamplerStatus.Cancel;
            InsertPoint = result.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            ((BlockReference)Entity).Position = InsertPoint;
            return true;
        }

        /// <summary>
        /// Drags the block of the given record; Position receives the picked point.
        /// </summary>
        public PromptStatus DragMe(ObjectId BlockId, out Point3d Position)
        {
            ((BlockReference)Entity).BlockTableRecord = BlockId;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptResult result = ed.Drag(this);
            Position = InsertPoint;
            return result.Status;
        }
    }
}
