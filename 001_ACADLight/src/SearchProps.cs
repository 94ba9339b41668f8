/*
 * Holds the fields of an attribute search-and-replace for a property grid. SearchOn picks what to
 * search through PLEAttributesConverter, and FindValue and ReplaceValue hold typed text. The Code
 * variants reuse those labels with PLECodeConverter but are hidden by Browsable(false).
 */
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

using System.ComponentModel;

namespace ACAD_Light
{
    public class SearchProps
    {
        [DisplayName("Search For:")]
        [TypeConverter(typeof(PLEAttributesConverter))]
        [Browsable(true)]
        public string SearchOn { get; set; }

        [DisplayName("Find Value:")]
        [Browsable(true)]
        public string FindValue { get; set; }

        [DisplayName("Find Value:")]
        [Browsable(false)]
        [TypeConverter(typeof(PLECodeConverter))]
        public string FindValueCode { get; set; }

        [DisplayName("Replace Value:")]
        public string ReplaceValue { get; set; }

        [DisplayName("Replace Value:")]
        [Browsable(false)]
        [TypeConverter(typeof(PLECodeConverter))]
        public string ReplaceValueCode { get; set; }
    }
}
