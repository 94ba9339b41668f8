namespace ACAD_Light
{
    /// <summary>
    /// A grid point of the lighting calculation, with the illuminance (lux) in z. It is also used
    /// to carry gamma and C (x and y). A value type: copies are changed and put back.
    /// </summary>
    public struct ptVertex
    {
        public double x;
        public double y;
        public double z;
    }
}
