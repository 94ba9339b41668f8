using System.Linq;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 002: FENDATOR, and the standard layer rules of ZalsaLor.LayerTools it rests on.</summary>
    public class CheckLayersTests
    {
        [Fact]
        public void FendatorRestylesTheLayersStartingWithAStandardName()
        {
            using (StandIn acad = new StandIn("Layers.dwg"))
            {
                acad.Run("FENDATOR");
                string saved = acad.Saved();
                var layers = StandIn.Objects(saved, "LayerTableRecord").Values.ToDictionary(l => l["Name"]);
                string Linetype(string name) => StandIn.Objects(saved, "LinetypeTableRecord").Single(l => l.Value["Name"] == name).Key;
                string PlotStyle(string name) => StandIn.Objects(saved, "DictionaryWithDefaultDictionary").Single().Value["Entries"]
                    .Split(',').Single(e => e.StartsWith(name + ":")).Split(':')[1];

                // Both layers that start with MR_TXT_035, in any case, take its settings.
                foreach (string name in new[] { "MR_TXT_035", "mr_txt_035_Notes" })
                {
                    Assert.Equal("2", layers[name]["Color"]);
                    Assert.Equal(Linetype("Continuous"), layers[name]["LinetypeObjectId"]);
                    Assert.Equal("LineWeight035", layers[name]["LineWeight"]);
                    Assert.Equal(PlotStyle("Black_035"), layers[name]["PlotStyleNameId"]);
                    Assert.Equal("3.5mm Text", layers[name]["Description"]);
                }
                // A linetype the drawing lacks comes from the .lin file under Linestyles(lin).
                Assert.Equal("8", layers["MR_LITE_MINOR_A"]["Color"]);
                Assert.Equal(Linetype("MR_DSH"), layers["MR_LITE_MINOR_A"]["LinetypeObjectId"]);
                Assert.Equal("LineWeight018", layers["MR_LITE_MINOR_A"]["LineWeight"]);
                Assert.Equal(PlotStyle("Colour_8_018"), layers["MR_LITE_MINOR_A"]["PlotStyleNameId"]);
                // A layer that matches no standard name is left as it was.
                Assert.Equal("4", layers["Survey"]["Color"]);
                Assert.Equal("Site survey", layers["Survey"]["Description"]);
                Assert.Equal(Linetype("Continuous"), layers["Survey"]["LinetypeObjectId"]);
                Assert.False(layers["Survey"].ContainsKey("LineWeight") || layers["Survey"].ContainsKey("PlotStyleNameId"));
            }
        }
    }
}
