using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace BlockPalette
{
    /// <summary>
    /// Turns a copy of an entity about a base point, in the plane of the UCS, while the user gives the
    /// rotation angle. The copy belongs to the jig; the caller disposes it and rotates the entity itself by
    /// GetRotation.
    /// </summary>
    public class RotateJig : EntityJig
    {
        private Point3d BasePoint;
        private Matrix3d UCS;
        private double StartAngle;
        private double CurrentAngle;
        private double NewAngle;

        public RotateJig(Entity Ent, Point3d BasePt, double StartAng, Matrix3d Ucs)
            : base((Entity)Ent.Clone())
        {
            BasePoint = BasePt;
            UCS = Ucs;
            StartAngle = CurrentAngle = NewAngle = StartAng;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            JigPromptAngleOptions AngleOptions = new JigPromptAngleOptions("\nSpecify rotation angle: ");
            AngleOptions.BasePoint = BasePoint;
            AngleOptions.UseBasePoint = true;

            PromptDoubleResult AngleResult = prompts.AcquireAngle(AngleOptions);
            if (AngleResult.Status != PromptStatus.OK)
                return SamplerStatus.Cancel;

            if (AngleResult.Value == NewAngle)
                return SamplerStatus.NoChange;

            NewAngle = AngleResult.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            // The copy is turned by the change since the last answer, about the UCS Z axis.
            Entity.TransformBy(Matrix3d.Rotation(NewAngle - CurrentAngle, UCS.CoordinateSystem3d.Zaxis, BasePoint));
            CurrentAngle = NewAngle;
            return true;
        }

        /// <summary>
        /// The rotation from the starting angle to the one given, in radians.
        /// </summary>
        public double GetRotation()
        {
            return CurrentAngle - StartAngle;
        }
    }
}
