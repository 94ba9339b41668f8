namespace ACAD_Light
{
    /// <summary>
    /// One gamma row of an I-table: its angle in degrees and the index of its first value in the
    /// flattened table.
    /// </summary>
    public struct GammaTable
    {
        public double Angle;
        public int ITableRowStartInd;
    }
}
