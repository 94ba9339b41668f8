using System.ComponentModel;
using System.Linq;

namespace ACAD_Light
{
    /// <summary>
    /// Offers the luminaire codes of the lamp table (LampInfo.txt) in a property grid dropdown.
    /// </summary>
    public class PLECodeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The table is loaded by MRLITE; load it here if the grid is shown before that.
            if (ACADLight.AllLampInfo == null)
            {
                ACADLight.AllLampInfo = LampInfo.GetLampInfo(ACADLight.ITablePath);
            }
            return new StandardValuesCollection(ACADLight.AllLampInfo.Select(ld => ld.PLECode).ToList());
        }
    }
}
