/*
 * Holds a luminaire block's attributes for display in a property grid. Each property is named
 * after an attribute tag and is given a readable label, and the luminaire code uses
 * PLECodeConverter for its value conversion.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using System.ComponentModel;

namespace ACAD_Light
{
    /// <summary>
    ///  Defines the appearance of the objects in the Properties Window.
    /// </summary>
    public class PLEBlockAttributes
    {
        [DisplayName("Station Number")]
        [Browsable(true)]
        public int PLESTAT { get; set; }

        [DisplayName("Mounting Height (m)")]
        [Browsable(true)]
        public double PLEMTGH { get; set; }

        [DisplayName("Outreach (m)")]
        [Browsable(true)]
        public double PLEOUTR { get; set; }

        [DisplayName("Luminaire Code")]
        [TypeConverter(typeof(PLECodeConverter))]
        [Browsable(true)]
        public string PLECODE { get; set; }

        [DisplayName("Upcast")]
        [Browsable(true)]
        public double PLEUPCAST { get; set; }
    }
}
