using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GARDANIA.ExcelTools;

namespace GARDANIA.TypeConverters
{
    public static class Helpers
    {
        /// <summary>
        /// Get filtered list for display.
        /// See https://stackoverflow.com/questions/28439128/wildcard-search-in-a-list-of-strings
        /// </summary>
        /// <param name="List"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        public static string[] GetFilteredList(string[] List, string Filter)
        {
            // Results keep the order of the input list, and no duplicates are removed.
            var output = new List<string>();
            // If the filter contains a * or ? then create a regex search, otherwise create a
            // normal StartsWith query.
            // Create the regex requested:
            // Suppose a custom search for .*4*1?P.SKI will appear.
            // First, we'll escape special characters with the backslash character.
            // Then replace '?' with '(.){1}' which is just a group with one occurrence
            // Then replace '*' with '.*' because '*' is a quantifier in regex applying
            // to the previous character/group, in VBA it's the opposite: quantifiers
            // come after the group to which they apply.
            // Then, need to add ^ and $ ad beginning and end of the regex to ensure
            // order the terms are found.
                if (Filter.Contains("*") || Filter.Contains("?"))
                {
                // The regex special characters - '\' must come first here
                var SpecialList = @"\+|{[()^$.#";
                // Each special character is escaped in order, with the backslash first, so the
                // backslashes added for later characters are not escaped a second time. '*' and
                // '?' are not in the list because they are rewritten below. Characters outside the
                // list, such as ']' or '}', pass through unescaped.
                for (int n = 0; n < SpecialList.Length; n++)
                {
                    // Example: "A.1*" becomes "A\.1*" here and "^A\.1.*$" after the wildcard step,
                    // so it matches "A.10" but not "AX1".
                    Filter = Filter.Replace(SpecialList[n].ToString(), @"\" + SpecialList[n]);
                }
                // Replace '?' with a group
                Filter = Filter.Replace("?", @"(.){1}");
                // Replace '*' with '.*'
                Filter = string.Format("^{0}$", Filter.Replace("*", ".*"));
                // Now search for this in the List
                foreach (string Val in List)
                {
                    // The pattern is anchored with ^ and $, so wildcard filters must match the
                    // whole name, while plain filters below only match its start. A filter that
                    // escapes to an invalid pattern makes Regex.IsMatch throw ArgumentException.
                    if (Regex.IsMatch(Val, Filter, RegexOptions.IgnoreCase))
                    {
                        output.Add(Val);
                    }
                }
                }
            else
            {
                // The lower-case StartsWith compare makes the plain filter case-insensitive, like
                // the regex branch. An empty filter returns every item. A null filter throws on
                // the Contains call above.
                output = List.Where(value => value.ToLower().StartsWith(Filter.ToLower())).ToList();
            }
            return output.ToArray();
        }
    }

    /// <summary>
    /// Lists the drawing names in ExcelInfo.BlockPath. Text typed into the grid box acts as a
    /// filter.
    /// </summary>
    public class BlockListConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Get the selected item in the value - the text the user types in will not work with this.
            var Selection = (string)context.PropertyDescriptor.GetValue(context.Instance);
            // Get the ExcelInfo object
            var Info = (context as GridItem).Parent.Value as ExcelInfo;
            // Finally get the base on ExcelInfo.BlockPath
            if (string.IsNullOrEmpty(Selection))
            {
                // A null or empty BlockPath makes Directory.GetFiles throw, so this dropdown
                // depends on the folder being set first.
                return new StandardValuesCollection(GetValues(Info.BlockPath));
            }
            else
            {
                // If the selection (the text in the box) matches an item in the list
                // return the full list, otherwise return a filter list
                if (GetValues(Info.BlockPath).Contains(Selection))
                {
                    // An exact match shows the full list, so the user can still pick a different
                    // block after choosing one.
                    return new StandardValuesCollection(GetValues(Info.BlockPath));
                }
                else
                {
                    // The folder is read again on every call, so blocks added or removed appear
                    // the next time the list opens.
                    return new StandardValuesCollection(GetFilteredValues(Info.BlockPath, Selection));
                }
            }
        }
        public static string[] GetValues(string Folder)
        {
            // Only files ending in ".dwg", in any letter case, are listed, and only from the top
            // level of the folder. Names are returned without their extension.
            return Directory.GetFiles(Folder).Where(f => Path.GetExtension(f).ToLower() == ".dwg").Select(f => Path.GetFileNameWithoutExtension(f)).ToArray();
        }
        public static string[] GetFilteredValues(string Folder, string Test)
        {
            var List = GetValues(Folder);
            return Helpers.GetFilteredList(List, Test);
        }
    }

    public class EastingConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The grid item's parent must hold an ExcelInfo. Otherwise Info is null and the call
            // below throws.
            var Info = (context as GridItem).Parent.Value as ExcelInfo;
            return new StandardValuesCollection(GetValues(Info));
        }

        public static string[] GetValues(ExcelInfo Info)
        {
            if (Info.Headings != null && Info.Headings.Count() > 0)
            {
                // Headings containing "easting" in any case, such as "Easting (m)", are offered.
                // If none match, the list is empty.
                return Info.Headings.Where(h => h.ToLower().Contains("easting")).ToArray();
            }
            else return new string[0];
        }
    }

    /// <summary>
    /// Layer names come from the standard list plus the current drawing and are filtered the same
    /// way as the block list.
    /// </summary>
    public class DrawingLayersConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Get the selected item in the value - the text the user types in will not work with this.
            var Selection = (string)context.PropertyDescriptor.GetValue(context.Instance);
            if (string.IsNullOrEmpty(Selection))
            {
                return new StandardValuesCollection(GetValues());
            }
            else
            {
                // If the selection (the text in the box) matches an item in the list
                // return the full list, otherwise return a filter list
                if (GetValues().Contains(Selection))
                {
                    return new StandardValuesCollection(GetValues());
                }
                else
                {
                    return new StandardValuesCollection(GetFilteredValues(Selection));
                }
            }
        }

        public static string[] GetValues()
        {
            return ZalsaLor.LayerTools.GetStdAndDwgLayerNames();
        }

        public static string[] GetFilteredValues(string Test)
        {
            var List = GetValues();
            return Helpers.GetFilteredList(List, Test);
        }
    }

    public class GetFileConverter : UITypeEditor
    {
        private OpenFileDialog ofd;
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context,
                    IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                var svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (svc != null)
                {
                    // The dialog is created again for each edit, and the field only keeps the most
                    // recent one.
                    var Info = (context as GridItem).Parent.Value as ExcelInfo;
                    ofd = new OpenFileDialog();
                    // Set the Initial folder here to be the same as the current excel workbook - or if not set, just the Desktop
                    if (string.IsNullOrEmpty(Info.CurrentWorkbook))
                    {
                        ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                    else
                    {
                        // The file dialog starts in the folder of the current workbook, and falls
                        // back to the Desktop when no workbook is set.
                        ofd.InitialDirectory = Path.GetDirectoryName(Info.CurrentWorkbook);
                    }
                    
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // use ofd.FileName to get the fully qualified path
                        return ofd.FileName;
                    }
                }
            }
            // If the dialog is cancelled or the editor service is missing, the base editor decides
            // the result, so the value stays unchanged.
            return base.EditValue(context, provider, value);
        }

    }

    public class GetPathConverter : UITypeEditor
    {
        private FolderBrowserDialog fbd;
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context,
                    IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                var svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (svc != null)
                {
                    var Info = (context as GridItem).Parent.Value as ExcelInfo;
                    fbd = new FolderBrowserDialog();
                    // Set the Initial folder here to be the same as the current Info.BlockPath
                    fbd.SelectedPath = Info.BlockPath as string;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        // use fbd.SelectedPath to get the fully qualified path
                        return fbd.SelectedPath;
                    }
                }
            }
            return base.EditValue(context, provider, value);
        }

    }
    
    public class NorthingConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            var Info = (context as GridItem).Parent.Value as ExcelInfo;
            return new StandardValuesCollection(GetValues(Info));
        }

        /// <summary>
        /// This mirrors the easting list: headings containing "northing" in any case are offered.
        /// </summary>
        public static string[] GetValues( ExcelInfo Info)
        {
            if (Info.Headings != null && Info.Headings.Count() > 0)
            {
                return Info.Headings.Where(h => h.ToLower().Contains("northing")).ToArray();
            }
            else return new string[0];
        }
    }
    
    public class WorksheetTypeConverter : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True means show a combobox
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GetValues());
        }

        public static string[] GetValues()
        {
            var names = new List<string>();
            // With no Excel application the dropdown is empty rather than failing. Worksheets here
            // come from the application's active workbook.
            if (ExcelInfo.ExcelApp != null)
            {
                foreach (Microsoft.Office.Interop.Excel.Worksheet sh in ExcelInfo.ExcelApp.Worksheets)
                {
                    names.Add(sh.Name);
                }
            }
            return names.ToArray();
        }
    }
}
