/*
 * Opens a modal symbol picker on Symbols.svg in a shared folder and, on OK, writes the chosen
 * symbol and group onto the edited SymbolDefinition instance.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace GARDANIA.TypeConverters
{
    public class SymbolSelectEditor : UITypeEditor
    {
        /// <summary>
        /// Shared by every editor instance; the folder in which EditValue looks for Symbols.svg.
        /// </summary>
        public static string SignDefsPath = string.Empty;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        private DesignSignFace.AdditionalForms.formSelectSymbol fSS;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context there is no instance to update, so the dialog is skipped.
            if ((context != null) && (provider != null))
            {
                fSS = new DesignSignFace.AdditionalForms.formSelectSymbol();
                fSS.CurrentFile = Path.Combine(SignDefsPath, "Symbols.svg");
                fSS.BrowseMode = "S";
                if (fSS.ShowDialog() == DialogResult.OK)
                {
                    ((GARDANIA.MUTCD.SignFaces.SymbolDefinition)(context.Instance)).Name = fSS.SelectedSymbol;
                    ((GARDANIA.MUTCD.SignFaces.SymbolDefinition)(context.Instance)).Group = fSS.SelectedSymbolGroup;
                }
            }
            // The base call returns value unchanged, so the edit takes effect through the
            // instance's Name and Group.
            return base.EditValue(context, provider, value);
        }
    }
}
