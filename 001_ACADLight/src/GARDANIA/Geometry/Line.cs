namespace GARDANIA.Geometry
{
    /// <summary>
    /// A breakline for the triangulation. The lighting grid passes none, so it has no members yet.
    /// </summary>
    public class Line
    {
    }
}
