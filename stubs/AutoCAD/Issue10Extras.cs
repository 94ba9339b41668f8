// Stand-in piece for AutoCAD (AutoCAD can't be had here), compile-only: the smallest form of a member that the
// integrator's Entity gives too (Entity.SetDatabaseDefaults); an instance member of that name takes precedence
// over this extension, so this file can go once Entity has it.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public static class Issue10Extras
    {
        /// <summary>Entity.SetDatabaseDefaults: the working drawing's current layer (nothing outside a drawing).</summary>
        public static void SetDatabaseDefaults(this Entity entity)
        {
            Database current = HostApplicationServices.WorkingDatabase;
            if (current != null) entity.Layer = ((SymbolTableRecord)current.Clayer.Object).Name;
        }
    }
}
