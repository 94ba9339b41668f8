/*
 * Reads AutoCAD drawings from disk so their named block definitions can be listed, imported into
 * the active drawing, or saved as preview bitmaps, and maps a folder of drawings onto a WinForms
 * TreeView. BuildBlockTree walks folders, calls GetBlockNames for each drawing and tags every
 * block leaf with a BlockInfo holding the drawing path and block name. RecurseBlockTree writes
 * those tags as Drawing_Name and Block_Name elements, and BuildBlockTreeFromXML reads them back
 * into tagged leaves. ImportABlock and ImportBlocks take a tag or a drawing path and clone
 * definitions into the active drawing. BuildBlockPreviewIcons walks folders and hands each drawing
 * to GenerateBlockPreviews, which opens it in the editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Autodesk.AutoCAD.Geometry;


namespace ZalsaLor
{
    public class BlockDataProcesses
    {
        #region PROPERTIES

        public TreeView passedTreeView
        { get; set; }

        #endregion


        #region METHODS

        /// <summary>
        /// Recursively extract all wblock definitions from all drawings found in a directory.
        /// The preview of each block is stored as an icon file in an output directory.
        /// </summary>
        /// <param name="IconLocations"></param>
        /// <param name="FolderName"></param>
        public void BuildBlockPreviewIcons(string IconLocations, string FolderName)
        {
            // Drawings in this folder are handled before any subfolder; the extension test is an
            // exact, case-sensitive match, so a file ending in ".DWG" is skipped.
            foreach (String sFile in Directory.GetFiles(FolderName))
            {
                if (System.IO.Path.GetExtension(sFile) == ".dwg")
                {
                    // The path is copied into a local because GenerateBlockPreviews takes ref
                    // parameters, and a foreach iteration variable cannot be passed by ref.
                    string n = sFile;
                    this.GenerateBlockPreviews(ref IconLocations, ref n);
                }
            }

            // Every subfolder gets the same icon root, so icons for the whole tree land under one
            // directory, grouped by drawing file name without the subfolder path.
            foreach (String sFolder in Directory.GetDirectories(FolderName))
            {
                this.BuildBlockPreviewIcons(IconLocations, sFolder);
            }
        }

        /// <summary>
        /// Recursively build a TreeView containing all wblock definitions located in a selected directory and all subdirectories.
        /// </summary>
        /// <param name="FolderName"></param>
        /// <param name="node"></param>
        public void BuildBlockTree(string FolderName, TreeNode node)
        {
            // Drawing nodes for this folder are added first and subfolder nodes after them, so
            // under any node the drawings come before the folders.
            String[] fileEntries = Directory.GetFiles(FolderName);

            foreach (String fileName in fileEntries)
            {
                if (System.IO.Path.GetExtension(fileName) == ".dwg")
                {
                    List<String> blockNames = this.GetBlockNames(fileName);
                    // A node is added for every drawing, even one that yields no block names; such
                    // a node has no children and no tag.
                    TreeNode dwgNode = new TreeNode();
                    dwgNode.Text = dwgNode.Name = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    node.Nodes.Add(dwgNode);

                    foreach (string blockName in blockNames)
                    {
                        TreeNode blockNode = new TreeNode();
                        BlockInfo blockInfo = new BlockInfo();
                        blockInfo.Drawing = fileName;
                        blockInfo.BlockName = blockName;
                        blockNode.Text = blockNode.Name = blockName;
                        // The tag marks this node as a block leaf and carries the full drawing
                        // path and block name that ImportABlock reads.
                        blockNode.Tag = blockInfo;
                        dwgNode.Nodes.Add(blockNode);
                    }
                }
            }

            string[] subDirs = Directory.GetDirectories(FolderName);
            if (subDirs.Count() > 0)
            {
                foreach (string subDir in subDirs)
                {
                    TreeNode subDirNode = new TreeNode();
                    // A folder node keeps only the last path segment; the full path lives only in
                    // the block leaves' tags.
                    string dirName = new DirectoryInfo(subDir).Name.ToString();
                    subDirNode.Text = subDirNode.Name = dirName;
                    node.Nodes.Add(subDirNode);
                    this.BuildBlockTree(subDir, subDirNode);
                }
            }
        }

        /// <summary>
        /// Recursively build a TreeView from an xml node.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="treeNode"></param>
        public void BuildBlockTreeFromXML(XmlNode xmlNode, TreeNode treeNode)
        {
            // An element with no child nodes leaves the tree node as an untagged leaf.
            if (xmlNode.ChildNodes.Count > 0)
            {
                // An element with a Drawing_Name child is a block entry as written by
                // RecurseBlockTree: it becomes a tagged leaf, its own children are not turned into
                // nodes, and it must also have a Block_Name child.
                if (xmlNode.SelectNodes("./Drawing_Name").Count > 0)
                {
                    BlockInfo blockInfo = new BlockInfo();
                    blockInfo.Drawing = xmlNode["Drawing_Name"].InnerText;
                    blockInfo.BlockName = xmlNode["Block_Name"].InnerText;
                    treeNode.Tag = blockInfo;
                }
                else
                {
                    foreach (XmlNode node in xmlNode.ChildNodes)
                    {
                        TreeNode childNode = new TreeNode();
                        // Node text is the XML element name, so it shows the encoded form (for
                        // example "ThreeD_Door" rather than "3D Door"), while the tags keep the
                        // original names.
                        childNode.Text = childNode.Name = node.Name;
                        treeNode.Nodes.Add(childNode);
                        this.BuildBlockTreeFromXML(node, childNode);
                    }
                }
            }
        }

        /// <summary>
        /// Extract all wblock definitions from a drawing
        /// </summary>
        /// <param name="DrawingName"></param>
        public List<String> GetBlockNames(String DrawingName)
        {
            List<String> blockNames = new List<string>();

            // The database is created without a default drawing and without a document, so the
            // file is read without opening it in the editor.
            Database sourceDatabase = new Database(false, true);
            // FileShare.Read lets other processes keep reading the file; the empty string is the
            // password argument.
            sourceDatabase.ReadDwgFile(DrawingName, FileShare.Read, true, "");


            Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = sourceDatabase.TransactionManager;
            using (Transaction transaction = transactionManager.StartTransaction())
            {
                foreach (ObjectId objectNumber in ((BlockTable)transactionManager.GetObject(sourceDatabase.BlockTableId, OpenMode.ForRead, false)))
                {
                    BlockTableRecord blockTableRecord = (BlockTableRecord)transactionManager.GetObject(objectNumber, OpenMode.ForRead, false);

                    // Layouts (model and paper space) and anonymous blocks are skipped, so only
                    // named definitions are scanned.
                    if ((!blockTableRecord.IsAnonymous && !blockTableRecord.IsLayout))
                    {
                        foreach (ObjectId entityId in blockTableRecord)
                        {
                            Entity entity = (Entity)transaction.GetObject(entityId, OpenMode.ForRead);

                            // The name comes from each entity's owning block, which is the record
                            // being scanned, so a definition with no entities adds no name and the
                            // Contains check keeps one entry per block.
                            if (!blockNames.Contains(entity.BlockName))
                            {
                                blockNames.Add(entity.BlockName);
                            }
                        }
                    }
                }
            }
            // The names are plain strings, so they stay valid after the side database is disposed.
            sourceDatabase.Dispose();
            return blockNames;
        }



        /// <summary>
        /// Import a single defined block from an external drawing.
        /// </summary>
        /// <param name="BlockInformation"></param>
        public void ImportABlock(BlockInfo BlockInformation)
        {
            DocumentCollection documentEnvironment = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            Document activeDocument = documentEnvironment.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor commandLine = activeDocument.Editor;
            Database currentDatabase = activeDocument.Database;

            Database sourceDatabase = new Database(false, true);
            try
            {
                sourceDatabase.ReadDwgFile(BlockInformation.Drawing, FileShare.Read, true, "");
                ObjectIdCollection blockIds = new ObjectIdCollection();

                Autodesk.AutoCAD.DatabaseServices.TransactionManager sourceTransactionManager = sourceDatabase.TransactionManager;
                using (sourceTransactionManager.StartTransaction())
                {
                    foreach (ObjectId objectNumber in ((BlockTable)sourceTransactionManager.GetObject(sourceDatabase.BlockTableId, OpenMode.ForRead, false)))
                    {
                        BlockTableRecord blockTableRecord = (BlockTableRecord)sourceTransactionManager.GetObject(objectNumber, OpenMode.ForRead, false);
                        if ((!blockTableRecord.IsAnonymous && !blockTableRecord.IsLayout))
                        {
                            // The comparison is exact and case-sensitive; if no definition
                            // matches, blockIds stays empty.
                            if (blockTableRecord.Name == BlockInformation.BlockName)
                            {
                                blockIds.Add(objectNumber);
                            }
                        }
                    }
                }

                // Writing into the active drawing from outside a command needs a document lock,
                // which is released when this using block ends.
                using (activeDocument.LockDocument())
                {
                    using (Transaction destinationTransaction = sourceTransactionManager.StartTransaction())
                    {
                        IdMapping mapping = new IdMapping();
                        // The definition and the objects it depends on are cloned into the active
                        // drawing's block table; with Ignore, an existing block of the same name
                        // is left unchanged.
                        sourceDatabase.WblockCloneObjects(blockIds, currentDatabase.BlockTableId, mapping, DuplicateRecordCloning.Ignore, false);
                        destinationTransaction.Commit();
                    }
                }
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                // Only AutoCAD runtime exceptions are caught and shown on the command line; any
                // other exception propagates to the caller.
                commandLine.WriteMessage("\nError during copy: " + ex.Message);
            }
            sourceDatabase.Dispose();
            return;
        }

        /// <summary>
        /// Import all defined blocks from an external drawing
        /// </summary>
        /// <param name="DrawingName"></param>
        public void ImportBlocks(String DrawingName)
        {
            DocumentCollection documentEnvironment = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            Document activeDocument = documentEnvironment.MdiActiveDocument;
            Editor commandLine = activeDocument.Editor;
            Database currentDatabase = activeDocument.Database;

            Database sourceDatabase = new Database(false, true);
            try
            {
                sourceDatabase.ReadDwgFile(DrawingName, FileShare.Read, true, "");
                ObjectIdCollection blockIds = new ObjectIdCollection();

                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = sourceDatabase.TransactionManager;
                using (transactionManager.StartTransaction())
                {
                    foreach (ObjectId objectNumber in ((BlockTable)transactionManager.GetObject(sourceDatabase.BlockTableId, OpenMode.ForRead, false)))
                    {
                        BlockTableRecord blockTableRecord = (BlockTableRecord)transactionManager.GetObject(objectNumber, OpenMode.ForRead, false);
                        if ((!blockTableRecord.IsAnonymous && !blockTableRecord.IsLayout))
                        {
                            blockIds.Add(objectNumber);
                        }

                        // Each record is disposed once its id is collected, because only the ids
                        // are used for cloning.
                        blockTableRecord.Dispose();
                    }
                }

                IdMapping mapping = new IdMapping();
                sourceDatabase.WblockCloneObjects(blockIds, currentDatabase.BlockTableId, mapping, DuplicateRecordCloning.Ignore, false);
                // The count is of definitions requested, so it includes any that Ignore left
                // unchanged because the active drawing already had them.
                commandLine.WriteMessage("\nCopied " + blockIds.Count + " block definitions from " + DrawingName + " to the current drawing.");
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                commandLine.WriteMessage("\nError during copy: " + ex.Message);
            }
            sourceDatabase.Dispose();
            return;
        }


        /// <summary>
        /// Write a TreeView to an xml file.
        /// </summary>
        /// <param name="InputTree"></param>
        /// <param name="OutputPath"></param>
        public void WriteBlockTreeToXML(TreeView InputTree, string OutputPath)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.None;
            settings.OmitXmlDeclaration = false;
            // The file is always named BlockTree.xml inside OutputPath; XmlWriter.Create replaces
            // an existing file of that name.
            String xmlPath = OutputPath + "\\BlockTree.xml";
            using (XmlWriter xmlWriter = XmlWriter.Create(xmlPath, settings))
            {
                xmlWriter.WriteStartDocument();
                // Only the first root node and its descendants are written, so the tree needs at
                // least one root.
                TreeNode rootNode = InputTree.Nodes[0];
                this.RecurseBlockTree(rootNode, xmlWriter);
                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }
        }

        /// <summary>
        /// Recursively write a TreeView to a given XmlWriter.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="xmlWriter"></param>
        private void RecurseBlockTree(TreeNode node, XmlWriter xmlWriter)
        {
            // A node with children becomes an element wrapping its children's elements.
            if (node.Nodes.Count > 0)
            {
                String s = this.ReplaceIllegalCharacters(node.Text);
                xmlWriter.WriteStartElement(s);
                foreach (TreeNode childNode in node.Nodes)
                {
                    this.RecurseBlockTree(childNode, xmlWriter);
                }
                xmlWriter.WriteFullEndElement();
            }
            // A tagged node becomes an element holding Drawing_Name and Block_Name; an untagged
            // node with no children writes nothing, so empty drawing and folder nodes are absent
            // from the file.
            BlockInfo blockInfo = (BlockInfo)node.Tag;
            if (blockInfo != null)
            {
                String s = this.ReplaceIllegalCharacters(node.Text);
                xmlWriter.WriteStartElement(s);
                xmlWriter.WriteStartElement("Drawing_Name");
                xmlWriter.WriteString(blockInfo.Drawing);
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteStartElement("Block_Name");
                xmlWriter.WriteString(blockInfo.BlockName);
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();
            }
        }

        /// <summary>
        /// Replace illegal characters in a string with substitution characters that are valid xml tags.
        /// </summary>
        /// <param name="InputString"></param>
        /// <returns></returns>
        private String ReplaceIllegalCharacters(String InputString)
        {
            // Only a few characters are mapped here. Other characters that are invalid in XML names,
            // such as parentheses, are encoded when the result is returned.
            String s = InputString.Replace(" ", "_").Replace("&", "and").Replace("$", "dollar");
            // Each pattern is anchored at the start, so at most the first digit is spelled out:
            // "12 Bolt" becomes "12_Bolt" and then "One2_Bolt", and once the string starts with a
            // letter no later pattern matches.
            return XmlConvert.EncodeName(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(s, "^0", "Zero"), "^1", "One"), "^2", "Two"), "^3", "Three"), "^4", "Four"), "^5", "Five"), "^6", "Six"), "^7", "Seven"), "^8", "Eight"), "^9", "Nine"));
        }

        /// <summary>
        /// Function to Iterate a Drawing, Creating Preview Icons for Each Block & Save Them to Folder.   
        /// </summary>
        /// <param name="IconBasePath"></param>
        /// <param name="FileName"></param>
        public void GenerateBlockPreviews(ref string IconBasePath, ref string FileName)
        {
            // The editor of the document active on entry prints every message, including the
            // summary after the opened drawing has been closed.
            Editor curEd = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            DocumentCollection documentEnvironment = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            Document document = null;
            try
            {
                // The drawing is opened for writing in the editor; any failure is reported and
                // this drawing is skipped.
                document = documentEnvironment.Open(FileName, false);
            }
            catch
            {
                curEd.WriteMessage("\nUnable to read drawing.");
                return;
            }

            Database workingDatabase = document.Database;

            // use file name without extension as base for folder name
            String folderName = System.IO.Path.GetFileNameWithoutExtension(FileName);
            int iconsCreated = 0;

            using (Transaction transaction = document.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(
                workingDatabase.BlockTableId,
                OpenMode.ForRead
                ) as BlockTable;

                foreach (ObjectId blockId in blockTable)
                {
                    BlockTableRecord blockTableRecord =
                  transaction.GetObject(blockId, OpenMode.ForRead) as BlockTableRecord;

                    if (!blockTableRecord.IsLayout && !blockTableRecord.IsAnonymous)
                    {
                        // When a block has no stored preview, BLOCKICON is sent for that block
                        // name; SendStringToExecute queues the text on the document's command line
                        // rather than running it inline.
                        if (blockTableRecord.PreviewIcon == null)
                        {
                            try
                            {
                                string strCommanElements = "_BLOCKICON" + "\n" + blockTableRecord.Name + "\n";
                                document.SendStringToExecute(strCommanElements, false, false, true);
                            }
                            catch (Autodesk.AutoCAD.Runtime.Exception ex)
                            {
                                curEd.WriteMessage("\nError during copy: " + ex.Message);
                            }
                        }

                        // Only blocks that have an icon at this point are saved, as
                        // IconBasePath\<drawing name>\<block name>.bmp.
                        if (blockTableRecord.PreviewIcon != null)
                        {
                            if (!Directory.Exists(IconBasePath + "\\" + folderName))
                            {
                                Directory.CreateDirectory(IconBasePath + "\\" + folderName);
                            }

                            // An existing bitmap is never overwritten or counted, so a rerun over
                            // the same folders reports only new icons.
                            if (!File.Exists(IconBasePath + "\\" + folderName + "\\" + blockTableRecord.Name + ".bmp"))
                            {
                                blockTableRecord.PreviewIcon.Save(IconBasePath + "\\" + folderName + "\\" + blockTableRecord.Name + ".bmp");
                                iconsCreated++;
                            }
                        }
                    }
                }
                transaction.Commit();
            }
            // The drawing closes without saving, so any change made while generating icons is not
            // kept in the file.
            document.CloseAndDiscard();
            curEd.WriteMessage("\n{0} block icons saved to \"{1}\".", iconsCreated, IconBasePath + "\\" + folderName);
        }

        #endregion
    }
}
