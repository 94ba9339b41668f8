namespace ZalsaLor
{
    /// <summary>
    /// A standard layer's settings, as LayerTools.GetStandardLayerInfo reads them from the standard
    /// layer definitions. LineWeightIndex is AddALayer's lineweight code (1 to 7).
    /// </summary>
    public class LayerInfo
    {
        public string Name { get; set; }

        public short ColourNumber { get; set; }

        public string LineType { get; set; }

        public int LineWeightIndex { get; set; }

        public string PlotStyle { get; set; }

        public string Description { get; set; }
    }
}
