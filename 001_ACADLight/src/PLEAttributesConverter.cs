using System.ComponentModel;

namespace ACAD_Light
{
    /// <summary>
    /// Offers the luminaire block attribute tags in a property grid dropdown.
    /// </summary>
    public class PLEAttributesConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "PLESTAT#", "PLECODE", "PLEMTGH", "PLEOUTR", "PLEUPCAST", "PLEMTFCTR" });
        }
    }
}
