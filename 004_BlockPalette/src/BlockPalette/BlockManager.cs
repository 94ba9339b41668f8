/*
 * Maintains an AutoCAD block palette by carrying block definitions between three forms: a folder
 * tree of drawing files, an XML document and a WinForms TreeView. BlockFoldersToXML scans the
 * Blocks folder into XML, and BlockDataToTreeView loads such XML under the tree's first root node.
 * TreeViewToBlockTreeFile writes the edited tree back out as BlockTree.xml. Folders become Group
 * nodes tagged with a string, while blocks carry a BlockInfo tag that a PropertyGrid edits through
 * the converter and editor classes at the end. The AutoCAD helpers prompt for attribute values and
 * let the user rotate an inserted block by dragging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text.RegularExpressions;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using ZalsaLor;


namespace BlockPalette
{
    public partial class BlockDataProcesses
    {

        #region Class Properties

        /// <summary>
        /// Must hold a tree with at least one root node before the tree methods run, because they
        /// read and write under Nodes[0].
        /// </summary>
        public TreeView TargetTreeView { get; set; }
        /// <summary>
        /// Root folder that BlockFoldersToXML scans; its parent folder also locates the LayerStates
        /// folder.
        /// </summary>
        public string BlockPath { get; set; }

        #endregion

        /// <summary>
        /// Used where no tree is needed, such as LayerSelection reading layer names; TargetTreeView
        /// stays null, so the tree methods cannot be called on this instance.
        /// </summary>
        public BlockDataProcesses()
        {
            // Derived from AppPath by Utilities.GetXDirectoriesUp with a count of 3, then joined
            // with "Blocks".
            BlockPath = Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3);
            BlockPath = Path.Combine(BlockPath, "Blocks");
        }

        public BlockDataProcesses(TreeView Target_Treeview)
        {
            TargetTreeView = Target_Treeview;
            BlockPath = Utilities.GetXDirectoriesUp(GARDANIABlockPalette.AppPath, 3);
            BlockPath = Path.Combine(BlockPath, "Blocks");
        }


        /// <summary>
        /// BlockFoldersToXML
        /// </summary>

        public void BlockFoldersToXML(XmlDocument BlockData)
        {
            // Appends to BlockData, so it needs an empty document; a second call would try to add
            // a second root element.
            XmlNode Block_Root = BlockData.CreateNode(XmlNodeType.Element, "Blocks", "");

            RecurseBlockFoldersToXML(BlockPath, BlockData, Block_Root);

            BlockData.AppendChild(Block_Root);
        }

        /// <summary>
        /// RecurseBlockFoldersToXML
        /// </summary>

        private void RecurseBlockFoldersToXML(string FolderName, XmlDocument SourceXDoc, XmlNode TargetNode)
        {
            // Throws if the folder is missing, so BlockPath must exist before scanning.
            string[] Directories = System.IO.Directory.GetDirectories(FolderName);

            // A folder that has subfolders only yields Groups, and drawings lying directly in it
            // are never listed; files are read only from leaf folders.
            if (Directories.Count() > 0)
            {
                foreach (string Directory in Directories)
                {
                    XmlNode Group = SourceXDoc.CreateNode(XmlNodeType.Element, "Group", "");

                    XmlNode Name = SourceXDoc.CreateNode(XmlNodeType.Attribute, "name", "");
                    // Stores the full directory path, not the last folder name, so tree groups
                    // built from a scan show complete paths.
                    Name.Value = Directory;
                    Group.Attributes.SetNamedItem(Name);

                    TargetNode.AppendChild(Group);

                    RecurseBlockFoldersToXML(Directory, SourceXDoc, Group);
                }
            }
            else
            {
                // Takes every file regardless of extension; only the (dnl) prefix, checked
                // case-insensitively, excludes one.
                foreach (string File in System.IO.Directory.GetFiles(FolderName))
                {
                    //Do not process drawings that are prefixed with (DNL)
                    if (!System.IO.Path.GetFileName(File).ToLower().StartsWith(@"(dnl)"))
                    {
                        XmlNode fn = SourceXDoc.CreateNode(XmlNodeType.Element, "File", "");
                        // The tree reads every non-Group element as a block named by this attribute.
                        XmlNode FileName = SourceXDoc.CreateNode(XmlNodeType.Attribute, "name", "");
                        // "Door.dwg" gives the block name "Door", while Path keeps the full file
                        // path.
                        FileName.Value = System.IO.Path.GetFileNameWithoutExtension(File);
                        fn.Attributes.SetNamedItem(FileName);
                        XmlNode Path = SourceXDoc.CreateNode(XmlNodeType.Element, "Path", "");
                        Path.InnerText = File;
                        fn.AppendChild(Path);

                        TargetNode.AppendChild(fn);
                    }
                }
            }
        }

        /// <summary>
        /// BlockDataToTreeView
        /// </summary>

        public void BlockDataToTreeView(XmlDocument BlockData)
        {
            // Works with both scanned XML (File elements holding only Path) and saved
            // BlockTree.xml (Block elements holding every property).
            XmlNode DataRoot = BlockData.DocumentElement;
            // Throws if the tree has no root node.
            TreeNode TargetNode = TargetTreeView.Nodes[0];

            RecurseXMLBlockDataToTreeView(DataRoot, TargetNode);

            TargetTreeView.Nodes[0].Expand();
        }

        /// <summary>
        /// RecurseXMLBlockDataToTreeView
        /// </summary>

        private void RecurseXMLBlockDataToTreeView(XmlNode SourceNode, TreeNode TargetNode)
        {
            foreach (XmlNode xn in SourceNode.ChildNodes)
            {
                // Any element not named Group is read as a block and must carry a name attribute,
                // otherwise reading Value throws.
                if (xn.Name == "Group")
                {
                    string DisplayName = xn.Attributes["name"].Value;

                    TreeNode Group = new TreeNode(DisplayName);
                    Group.Name = DisplayName;
                    // The string Tag is what RecurseTreeViewToXML later uses to recognise a
                    // folder, even an empty one.
                    Group.Tag = xn.Attributes["name"].Value;

                    TargetNode.Nodes.Add(Group);

                    RecurseXMLBlockDataToTreeView(xn, Group);
                }
                else
                {
                    // Missing child elements leave the defaults, so a scanned File ends up with a
                    // null Layer and ModelOrLayout and every flag false.
                    BlockInfo Block = new BlockInfo();

                    if (xn.SelectSingleNode("./Path") != null)
                        Block.Drawing = xn.SelectSingleNode("./Path").InnerText;
                    if (xn.SelectSingleNode("./Layer") != null)
                        Block.Layer = xn.SelectSingleNode("./Layer").InnerText;
                    if (xn.SelectSingleNode("./Annotative") != null)
                    {
                        // The comparison ignores case, so "True" written by the saver reads back
                        // as true; any other text gives false.
                        if (xn.SelectSingleNode("./Annotative").InnerText.ToLower() == "true")
                            Block.Annotative = true;
                        else
                            Block.Annotative = false;
                    }
                    if (xn.SelectSingleNode("./NonZeroInsert") != null)
                    {
                        if (xn.SelectSingleNode("./NonZeroInsert").InnerText.ToLower() == "true")
                            Block.NonZeroInsertion = true;
                        else
                            Block.NonZeroInsertion = false;
                    }
                    if (xn.SelectSingleNode("./Rotation") != null)
                    {
                        if (xn.SelectSingleNode("./Rotation").InnerText.ToLower() == "true")
                            Block.Rotation = true;
                        else
                            Block.Rotation = false;
                    }
                    if (xn.SelectSingleNode("./ModelOrLayout") != null)
                    {
                        // Values other than model, layout or either leave ModelOrLayout unchanged,
                        // which is null for a new BlockInfo.
                        switch (xn.SelectSingleNode("./ModelOrLayout").InnerText.ToLower())
                        {
                            case "model":
                                Block.ModelOrLayout = "Model";
                                break;
                            case "layout":
                                Block.ModelOrLayout = "Layout";
                                break;
                            case "either":
                                Block.ModelOrLayout = "Either";
                                break;
                        }
                    }
                    if (xn.SelectSingleNode("./Explode") != null)
                    {
                        if (xn.SelectSingleNode("./Explode").InnerText.ToLower() == "true")
                            Block.Explode = true;
                        else
                            Block.Explode = false;
                    }

                    // Argument {7} is the newline, so each property appears on its own tooltip
                    // line.
                    string ToolTipText = string.Format("Annotative = {0}{7}Drawing = {1}{7}Explode = {2}{7}Layer = {3}{7}" +
                        "ModelOrLayout = {4}{7}NonZeroInsertion = {5}{7}Rotation = {6}{7}", 
                        Block.Annotative, Block.Drawing, Block.Explode, Block.Layer, Block.ModelOrLayout, Block.NonZeroInsertion, Block.Rotation, Environment.NewLine);

                    TreeNode tn = new TreeNode(xn.Attributes["name"].Value);
                    tn.Name = xn.Attributes["name"].Value;
                    // Storing BlockInfo in Tag is what marks a childless node as a block when the
                    // tree is saved.
                    tn.Tag = Block;
                    tn.ToolTipText = ToolTipText;
                    TargetNode.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// TreeViewToBlockTreeFile
        /// </summary>

        public void TreeViewToBlockTreeFile()
        {
            // A fresh document is built each time, so the saved file holds exactly the current
            // tree with no merging.
            XmlDocument BlockTreeData = new XmlDocument();

            XmlNode Block_Root = BlockTreeData.CreateNode(XmlNodeType.Element, "Blocks", "");

            // get the BlockTree Node
            TreeNode SourceNode = TargetTreeView.Nodes[0];

            // Only the children of the first root node are written; the root itself does not
            // become a Group.
            RecurseTreeViewToXML(SourceNode, BlockTreeData, Block_Root);

            BlockTreeData.AppendChild(Block_Root);

            // BlockTree.xml beside the add-in, where the palette reads it, is overwritten on each save.
            BlockTreeData.Save(System.IO.Path.Combine(GARDANIABlockPalette.AppPath, "BlockTree.xml"));
        }

        /// <summary>
        /// RecurseTreeViewToXML
        /// </summary>

        private void RecurseTreeViewToXML(TreeNode SourceNode, XmlDocument TargetDoc, XmlNode TargetNode)
        {
            foreach (TreeNode tn in SourceNode.Nodes)
            {
                // A node with children always counts as a folder; a childless node counts as one
                // only if its Tag is a string. A childless node with a null Tag throws here.
                if (tn.Nodes.Count > 0 || tn.Tag.GetType().ToString() == "System.String")
                {
                    /* This is a Folder */
                    XmlNode newGroup = TargetDoc.CreateNode(XmlNodeType.Element, "Group", "");

                    XmlNode Name = TargetDoc.CreateNode(XmlNodeType.Attribute, "name", "");
                    // The folder name comes from Tag rather than the display text, so renaming a
                    // folder's visible text alone does not change what is saved.
                    Name.Value = (String)tn.Tag;   // get the name of the folder from the Tag
                    newGroup.Attributes.SetNamedItem(Name);

                    TargetNode.AppendChild(newGroup);

                    RecurseTreeViewToXML(tn, TargetDoc, newGroup);
                }
                else
                {
                    /* This is a Block */
                    BlockInfo Block = (BlockInfo)tn.Tag;

                    // Blocks are written as Block elements, not File; the loader accepts both
                    // because it treats every non-Group element as a block.
                    XmlNode newBlock = TargetDoc.CreateNode(XmlNodeType.Element, "Block", "");

                    XmlNode Name = TargetDoc.CreateNode(XmlNodeType.Attribute, "name", "");
                    XmlNode Path = TargetDoc.CreateNode(XmlNodeType.Element, "Path", "");
                    XmlNode Layer = TargetDoc.CreateNode(XmlNodeType.Element, "Layer", "");
                    XmlNode Annotative = TargetDoc.CreateNode(XmlNodeType.Element, "Annotative", "");
                    XmlNode NonZero = TargetDoc.CreateNode(XmlNodeType.Element, "NonZeroInsert", "");
                    XmlNode ModelLayout = TargetDoc.CreateNode(XmlNodeType.Element, "ModelOrLayout", "");
                    XmlNode Rotate = TargetDoc.CreateNode(XmlNodeType.Element, "Rotation", "");
                    XmlNode ExplodeNode = TargetDoc.CreateNode(XmlNodeType.Element, "Explode", "");

                    // get the name of the Block from the Node Name
                    Name.Value = tn.Name;

                    // get the properties for the Block from the Tag Property
                    Path.InnerText = Block.Drawing;
                    Layer.InnerText = Block.Layer;
                    // bool.ToString gives "True" or "False", which the loader's lower-case compare
                    // accepts.
                    Annotative.InnerText = Block.Annotative.ToString();
                    NonZero.InnerText = Block.NonZeroInsertion.ToString();
                    ModelLayout.InnerText = Block.ModelOrLayout;
                    Rotate.InnerText = Block.Rotation.ToString();
                    ExplodeNode.InnerText = Block.Explode.ToString();

                    // attach everything together
                    newBlock.Attributes.SetNamedItem(Name);
                    newBlock.AppendChild(Path);
                    newBlock.AppendChild(Layer);
                    newBlock.AppendChild(Annotative);
                    newBlock.AppendChild(NonZero);
                    newBlock.AppendChild(ModelLayout);
                    newBlock.AppendChild(Rotate);
                    newBlock.AppendChild(ExplodeNode);

                    // add the whole mess to the document tree
                    TargetNode.AppendChild(newBlock);
                }
            }
        }

        /// <summary>
        /// ValidateNodeName
        /// </summary>
        ///
        /// <remarks>
        /// Tests a node name to verify it follows the XML naming conventions.
        /// </remarks>

        static private bool ValidateNodeName(string NodeName)
        {
            // Requires an ASCII letter first, rejects names starting with "XML" (case-sensitive)
            // and then allows anything except space, &, quotes, < and >. There is no end anchor,
            // so the match may stop early.
            var rEx = new Regex(@"^(?!XML)[a-zA-Z][^ &'""<>]*");
            // The match length is compared with the whole name: "Door A" matches only "Door" (4 of
            // 6 characters) and fails. An empty name matches nothing, and both lengths are 0, so
            // it passes.
            if (rEx.Match(NodeName).Groups[0].Value.ToString().Length != NodeName.Length)
                return false;

            return true;
        }

        /// <summary>
        /// GetLastFolderFromPath
        /// </summary>
        ///
        /// <remarks>
        /// Grabs the last folder in a path.
        /// </remarks>

        private string GetLastFolderFromPath(string FolderPath)
        {
            // "C:\Blocks\Doors" yields "Doors"; a trailing backslash or a path with no backslash
            // yields an empty string.
            var rEx = new Regex(@"\\(?<Folder>[^\\]*)$");

            return rEx.Match(FolderPath).Groups["Folder"].Value;
        }

        /// <summary>
        /// GetLayerNamesFromXMLFile
        /// </summary>
        ///
        /// <remarks>
        /// Grabs the layer names from the Standard Layers XML Document and returns
        /// them as an array of strings.
        /// </remarks>

        public string[] GetLayerNamesFromXMLFile()
        {
            // With BlockPath "...\Blocks" this reads "...\LayerStates\Standard Layer
            // Definitions.xml", a sibling of the Blocks folder.
            string LayerFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Directory.GetParent(BlockPath).ToString(), @"LayerStates"), "Standard Layer Definitions.xml");

            XmlTextReader ltr = new XmlTextReader(LayerFile);
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            ltr.XmlResolver = null;

            XmlDocument LayerData = new XmlDocument();
            LayerData.Load(ltr);
            ltr.Close();

            XmlElement DataRoot = LayerData.DocumentElement;
            List<string> LayerNames = new List<string>();

            // Each child of the root must have a name attribute, otherwise this throws.
            foreach (XmlNode xn in DataRoot.ChildNodes)
            {
                LayerNames.Add(xn.Attributes["name"].Value);
            }

            // Sorted with the default string comparer so the property grid drop-down lists layers
            // alphabetically.
            LayerNames.Sort();
            return LayerNames.ToArray();
        }

        /// <summary>
        /// ProcessAttributes
        /// </summary>
        ///
        /// <remarks>
        /// Prompts the user for the value of any attribute that are defined in
        /// the block.  
        /// </remarks>

        private void ProcessAttributes(BlockTableRecord btr, BlockReference br)
        {

            // Prompts go to whichever drawing is active, so that must be the drawing br belongs
            // to.
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            // Loop through the entities in the block table record
            foreach (ObjectId n in btr)
            {
                // Look for attribute definitions
                DBObject dbObj = n.GetObject(OpenMode.ForRead);

                // Attribute definitions are picked out by their type name, matched
                // case-insensitively.
                if (dbObj.GetType().ToString().ToLower().Contains("attributedefinition"))
                {
                    AttributeDefinition ad = (AttributeDefinition)dbObj;

                    if (ad != null)
                    {
                        //skip any constant (non-variable) attributes
                        if (!ad.Constant)
                        {
                            // Create the attributes
                            using (AttributeReference ar = new AttributeReference())
                            {
                                // Places the new attribute by the reference's transform so it
                                // follows the block's insertion point, scale and rotation.
                                ar.SetAttributeFromBlock(ad, br.BlockTransform);


                                //prompt user for value of attribute
                                string Prompt = string.Format("\nAttribute {0} (Default = {1})", ad.Prompt, ad.TextString);
                                PromptResult pstrRes = ed.GetString(Prompt);

                                // Empty input, cancel or any status other than OK all keep the
                                // definition's default text.
                                if (pstrRes.Status == PromptStatus.OK)
                                {
                                    if (pstrRes.StringResult == string.Empty)
                                        ar.TextString = ad.TextString; //default text
                                    else
                                        ar.TextString = pstrRes.StringResult.ToString(); //user prompt result
                                }
                                else
                                    ar.TextString = ad.TextString; //default text

                                // Add the attributes to the block reference's Attribute Collection
                                br.AttributeCollection.AppendAttribute(ar);
                            }
                        }
                    }
                }
            }

        }

        public void RotateInsertedBlock(ObjectId LastEntityId, Point3d InsertionPoint)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // The transaction commits even when the drag is cancelled; the entity is then left
            // unchanged.
            Transaction tr = doc.Database.TransactionManager.StartTransaction();
            using (tr)
            {
                Entity ent = tr.GetObject(LastEntityId, OpenMode.ForRead) as Entity;

                // get UCS to ensure we have no matrix offsets
                Matrix3d UCS = ed.CurrentUserCoordinateSystem;

                // The jig starts at 0.0 radians around the insertion point in the current UCS.
                RotateJig jig = new RotateJig(ent, InsertionPoint, 0.0, UCS);
                PromptResult pr = ed.Drag(jig);
                if (pr.Status == PromptStatus.OK)
                {
                    double angleToUse = jig.GetRotation();
                    jig.GetEntity().Dispose();  // this OVERRIDE cleans up and removes the transient entity we created in the Jig.

                    // Rotates about the UCS Z axis through the insertion point, so the block turns
                    // in place in the user's drawing plane.
                    Matrix3d ucsMatrx = Matrix3d.Rotation(angleToUse, UCS.CoordinateSystem3d.Zaxis, InsertionPoint);

                    // The entity was opened for read, so it must be upgraded to write before
                    // TransformBy.
                    ent.UpgradeOpen();
                    ent.TransformBy(ucsMatrx);
                }
                tr.Commit();
            }
        }
    }

    /// <summary>
    /// Per-block insertion settings, held in a block node's Tag and shown in a PropertyGrid; the
    /// attributes control how each property is edited there.
    /// </summary>
    public class BlockInfo
    {
        public BlockInfo()
        {
        }

        /// <summary>
        /// Refreshing all properties makes the grid redraw every field after a new drawing is
        /// picked.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(DrawingFileNameEditor), typeof(UITypeEditor))]
        [Description("Location of drawing file")]
        public string Drawing { get; set; }

        /// <summary>
        /// Shows a drop-down of layer names read from the layer definitions file.
        /// </summary>
        [TypeConverter(typeof(LayerSelection))]
        [Description("Block insertion layer.")]
        [DefaultValue("0")]
        public string Layer { get; set; }

        [Description("Whether the block is annotative")]
        [DefaultValue("true")]
        public bool Annotative { get; set; }

        /// <summary>
        /// Offers only "Model" and "Layout" in the drop-down, although the loader also accepts
        /// "either".
        /// </summary>
        [TypeConverter(typeof(ModelOrLayoutSelection))]
        [Description("Insert to Model or Layout")]
        [DefaultValue("Model")]
        public string ModelOrLayout { get; set; }

        [Description("Whether non-zero insertion is allowed")]
        [DefaultValue(true)]
        public bool NonZeroInsertion { get; set; }

        [Description("Whether rotation is allowed")]
        [DefaultValue(true)]
        public bool Rotation { get; set; }

        [Description("Allow explosion")]
        [DefaultValue(false)]
        public bool Explode { get; set; }

    }

    /// <summary>
    /// Neither converter overrides GetStandardValuesExclusive, so the grid still accepts typed
    /// values that are not in the list.
    /// </summary>
    public class LayerSelection : StringConverter
    {
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // A new instance is built and the layer file is re-read each time the list is
            // requested, so edits to that file show up without a restart.
            BlockDataProcesses bd = new BlockDataProcesses();
            return new StandardValuesCollection(bd.GetLayerNamesFromXMLFile());
        }
    }

    public class ModelOrLayoutSelection : StringConverter
    {
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            string[] Selections = { "Model", "Layout" };
            return new StandardValuesCollection(Selections);
        }
    }

    /// <summary>
    /// A Modal edit style gives the Drawing property an ellipsis button that opens a file dialog.
    /// </summary>
    public class DrawingFileNameEditor : UITypeEditor
    {
        // File dialog object
        private OpenFileDialog ofd;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context != null) && (provider != null))
            {
                IWindowsFormsEditorService svc =
                    (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (svc != null)
                {

                    // A new dialog is made on each edit, so it does not remember the last folder
                    // it showed.
                    ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    ofd.Title = "Select a Drawing file";
                    ofd.Filter = "Drawing Files (*.dwg)|*.dwg";
                    ofd.FileName = "";

                    // A picked path containing AppPath is saved with that part replaced by ".", so
                    // "<AppPath>\Blocks\a.dwg" becomes ".\Blocks\a.dwg"; paths outside it stay
                    // absolute.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // convert absolute path to relative for dll/module independence
                        return ofd.FileName.Replace(GARDANIABlockPalette.AppPath, @".");
                    }
                }
            }

            // On cancel or without an editor service this falls through to the base editor, which
            // returns the value unchanged.
            return base.EditValue(context, provider, value);
        }

    }
}
