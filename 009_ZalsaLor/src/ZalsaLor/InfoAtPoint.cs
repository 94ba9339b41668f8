/*
 * Holds the Info At Point settings, keeps them in the registry and shows a property grid only the
 * ones that apply. The constructor sets defaults, lets LoadSettings overwrite any value stored
 * under RegistryPath, and only then works out what to hide, since that depends on the loaded
 * format, leader and indicator type. Settings reads properties past the custom descriptor, so
 * loading, saving and heading width cover hidden properties too. The grid goes through
 * ICustomTypeDescriptor.GetProperties, which drops the names in HiddenProperties. Each value
 * travels as invariant text through its property's converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GARDANIA;
using GARDANIA.TypeConverters;

namespace ZalsaLor
{
    /// <summary>
    /// The settings of Info At Point, edited in its property grid. They are read from the registry when the object
    /// is made and written back by SaveSettings. Properties that do not apply to the chosen settings are hidden
    /// from the grid.
    /// </summary>
    public class InfoAtPoint : ICustomTypeDescriptor
    {
        /// <summary>
        /// Subkey under the GARDANIA registry path; each setting is one value under it, named after
        /// its property.
        /// </summary>
        public static string IAPRegKey = "Info_At_Point";

        /// <summary>
        /// Names the grid must not show; only SetBrowsable changes it.
        /// </summary>
        private HashSet<string> HiddenProperties = new HashSet<string>();

        /// <summary>
        /// Order matters: defaults come first, because LoadSettings only replaces values it finds
        /// stored; visibility comes last, because it reads the loaded FormatOfCoord, Leader and
        /// PointIndicatorType.
        /// </summary>
        public InfoAtPoint()
        {
            LeaderStyle = MLeaderStyles.GetValues()[0];
            LayerName = "MR_TXT_025";
            TextHeight = 2.5;
            Leader = false;
            FormatOfCoord = CoordFormat.GetValues()[0];
            SystemOfCoord = CoordSystem.GetValues()[0];
            DecimalPoints = 3;
            OrientToUCS = false;
            PointIndicatorType = "None";
            SquareCubeIndicatorSize = 1;
            RectangleIndicatorSize = new XYValues(2, 1);
            IndicatorRadius = 0.5;
            BoxIndicatorSizes = new XYZValues(1, 1, 1);
            XValueOffsets = new XYValues(1, 1);
            YValueOffsets = new XYValues(-1, 1);
            // AppPath is Browsable(false), so Settings leaves it out and it is never stored; it is
            // copied from CommandLaunchers on each construction.
            AppPath = CommandLaunchers.AppPath;

            LoadSettings();

            // Northing/Easting (format 2) has no leader and is the only format placed at offsets.
            bool northingEasting = FormatOfCoord == CoordFormat.GetValues()[2];
            // Example: a format other than 2 with Leader false shows Leader but hides LeaderStyle;
            // format 2 hides both.
            SetBrowsableLeaderProperties(!northingEasting, Leader && !northingEasting);
            SetBrowsableOffsetProperties(northingEasting, northingEasting);
            HandleBrowseablePointDisplayProps();
        }

        [TypeConverter(typeof(MLeaderStyles))]
        public string LeaderStyle { get; set; }

        public string LayerName { get; set; }

        [Description("Text height on paper; it is divided by the drawing's annotation scale.")]
        public double TextHeight { get; set; }

        public bool Leader { get; set; }

        [TypeConverter(typeof(CoordFormat))]
        public string FormatOfCoord { get; set; }

        [TypeConverter(typeof(CoordSystem))]
        public string SystemOfCoord { get; set; }

        public int DecimalPoints { get; set; }

        public bool OrientToUCS { get; set; }

        [Description("None, Square, Rectangle or Circle.")]
        public string PointIndicatorType { get; set; }

        public double SquareCubeIndicatorSize { get; set; }

        public XYValues RectangleIndicatorSize { get; set; }

        public double IndicatorRadius { get; set; }

        public XYZValues BoxIndicatorSizes { get; set; }

        [Description("Where the X value is written, from the picked point.")]
        public XYValues XValueOffsets { get; set; }

        [Description("Where the Y value is written, turned 90 degrees, from the picked point.")]
        public XYValues YValueOffsets { get; set; }

        [Browsable(false)]
        public string AppPath { get; set; }

        [Browsable(false)]
        public int MaxHeadingWidth { get; set; }

        /// <summary>
        /// The width of the longest property name in the font, also kept in MaxHeadingWidth.
        /// </summary>
        public int GetMaxHeadingWidth(Font GridFont)
        {
            // Settings includes hidden properties, so the width does not change as properties are
            // shown or hidden.
            MaxHeadingWidth = Settings().Max(p => TextRenderer.MeasureText(p.DisplayName, GridFont).Width);
            return MaxHeadingWidth;
        }

        /// <summary>
        /// The first flag shows the Leader property, the second the properties of a leader.
        /// </summary>
        public void SetBrowsableLeaderProperties(bool LeaderBrowsable, bool LeaderPropertiesBrowsable)
        {
            SetBrowsable("Leader", LeaderBrowsable);
            SetBrowsable("LeaderStyle", LeaderPropertiesBrowsable);
        }

        public void SetBrowsableOffsetProperties(bool XOffsetBrowsable, bool YOffsetBrowsable)
        {
            SetBrowsable("XValueOffsets", XOffsetBrowsable);
            SetBrowsable("YValueOffsets", YOffsetBrowsable);
        }

        /// <summary>
        /// Shows only the size of the chosen point indicator.
        /// </summary>
        public void HandleBrowseablePointDisplayProps()
        {
            // Comparisons are exact and case-sensitive: "None", or any text not listed, hides all
            // three sizes. Changing PointIndicatorType does not update these flags until this
            // method runs again.
            SetBrowsable("SquareCubeIndicatorSize", PointIndicatorType == "Square");
            SetBrowsable("RectangleIndicatorSize", PointIndicatorType == "Rectangle");
            SetBrowsable("IndicatorRadius", PointIndicatorType == "Circle");
            // BoxIndicatorSizes is hidden whatever the type, yet it is still saved and loaded like
            // any other setting.
            SetBrowsable("BoxIndicatorSizes", false);
        }

        public void SaveSettings()
        {
            foreach (PropertyDescriptor setting in Settings())
            {
                // Hidden settings are written too. XYValues go through their ToString, so a
                // RectangleIndicatorSize of 2 by 1 is stored as "2,1".
                RegistryTools.AddEditRegistryKey(RegistryPath(), setting.Name, setting.Converter.ConvertToInvariantString(setting.GetValue(this)));
            }
        }

        private void LoadSettings()
        {
            foreach (PropertyDescriptor setting in Settings())
            {
                // A setting never saved keeps its default.
                string value;
                if (RegistryTools.ReadRegistryKey(out value, RegistryPath(), setting.Name))
                {
                    // Stored text that the converter cannot parse throws here and fails the
                    // constructor; for example, "2;1" for an XYValues makes double.Parse throw.
                    setting.SetValue(this, setting.Converter.ConvertFromInvariantString(value));
                }
            }
        }

        private static string RegistryPath()
        {
            return RegistryTools.GARDANIARegistryPath() + "\\" + IAPRegKey;
        }

        /// <summary>
        /// Every property the grid can show, hidden now or not.
        /// </summary>
        private IEnumerable<PropertyDescriptor> Settings()
        {
            // Passing true bypasses this class's own descriptor, so HiddenProperties is ignored
            // here; IsBrowsable still drops the Browsable(false) AppPath and MaxHeadingWidth.
            return TypeDescriptor.GetProperties(this, true).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable);
        }

        private void SetBrowsable(string PropertyName, bool Browsable)
        {
            // Removing an absent name or adding a present one does nothing, so the calls can
            // repeat freely.
            if (Browsable)
                HiddenProperties.Remove(PropertyName);
            else
                HiddenProperties.Add(PropertyName);
        }

        #region ICustomTypeDescriptor: the grid gets the properties that are not hidden
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            // The true argument reads the type's own properties instead of calling back into this
            // method, which would recurse without end; the grid's attribute filter applies before
            // hidden names are dropped.
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(this, attributes, true).Cast<PropertyDescriptor>().Where(p => !HiddenProperties.Contains(p.Name)).ToArray());
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return ((ICustomTypeDescriptor)this).GetProperties(null); }
        /// <summary>
        /// These members also pass true, for the same reason: they describe the object as its type
        /// does, without re-entering this descriptor.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
        #endregion
    }

    /// <summary>
    /// Two lengths, written "X,Y".
    /// </summary>
    [TypeConverter(typeof(XYValuesConverter))]
    public class XYValues
    {
        public XYValues(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }

        public override string ToString()
        {
            // Invariant culture keeps the point as the decimal separator: X 2.5 and Y 1 give
            // "2.5,1" in any culture, which XYValuesConverter splits back at the comma.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
        }
    }

    /// <summary>
    /// Three lengths, written "X,Y,Z".
    /// </summary>
    [TypeConverter(typeof(XYValuesConverter))]
    public class XYZValues : XYValues
    {
        /// <summary>
        /// Shares XYValuesConverter with its base, so text with three parts comes back as an
        /// XYZValues.
        /// </summary>
        public XYZValues(double x, double y, double z) : base(x, y)
        {
            Z = z;
        }

        public double Z { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", X, Y, Z);
        }
    }

    /// <summary>
    /// Opens the values in the grid and reads them back from their text.
    /// </summary>
    public class XYValuesConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            // Example: "-1,1" gives [-1, 1]. A part that is not an invariant number, or empty
            // text, throws FormatException.
            double[] values = text.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            // Exactly three parts make an XYZValues. Two parts, or more than three, give an
            // XYValues of the first two. One part throws, because values[1] is missing.
            if (values.Length == 3)
                return new XYZValues(values[0], values[1], values[2]);
            return new XYValues(values[0], values[1]);
        }
    }
}
