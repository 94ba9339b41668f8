/*
 * Saves a sign face as a PNG, JPEG, BMP or GIF image chosen through a save dialog, and remembers
 * the last folder used across sessions. Export reads the stored folder into the shared static
 * LastExportFolder and shows the dialog. It then gets a bitmap either from an image file named by
 * the sign definition or by rendering the sign with BuildSign, saves it through ToImage, and
 * finally writes the folder back to a text file under the user's application data folder. The
 * image format is chosen from the file extension alone.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using GARDANIA.MUTCD.SignFaces;

namespace GARDANIA.MUTCD.Export
{
    public class SignExport
    {
        #region Private Constructors

        /// <summary>
        /// Hidden, so instances come only from the constructor that saves a bitmap.
        /// </summary>
        private SignExport()
        {
        }

        #endregion Private Constructors

        #region Public Constructors

        /// <summary>
        /// Saves the bitmap at once on construction, using the same extension switch as ToImage but
        /// leaving LastExportFolder untouched.
        /// </summary>
        public SignExport(string FileName, Bitmap bitmap)
        {
            string Ext = Path.GetExtension(FileName);
            switch (Ext)
            {
                case ".png":
                    // Cloning into 32-bit ARGB gives each encoder the same pixel layout, whatever
                    // format the source bitmap had.
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Png);
                    break;

                case ".jpg":
                case ".jpeg":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Jpeg);
                    break;

                case ".bmp":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Bmp);
                    break;

                case ".gif":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Gif);
                    break;

                default:
                    MessageBox.Show("Unsupported file type");
                    break;
            }
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Shared by all the static methods: ReadLastExportFolder fills it, a chosen file name sets
        /// it, and WriteLastExportFolder persists it. It stays null until one of them sets it.
        /// </summary>
        public static string LastExportFolder;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Expands to the current user's roaming application data folder plus a GARDANIASignFaces
        /// subfolder.
        /// </summary>
        public static string ExportFolderSavePath = Path.Combine(Environment.ExpandEnvironmentVariables("%appdata%"), "GARDANIASignFaces");
        public static string ExportFolderFile = "LastExportFolder.txt";

        public static void Export(SignDefinition SignFace, XElement SignRootNode, XElement SymbolRootNode)
        {
            // Load last export folder
            ReadLastExportFolder();
            SaveFileDialog saveSignFileDialog = new SaveFileDialog();
            saveSignFileDialog.InitialDirectory = LastExportFolder;
            saveSignFileDialog.Filter = "Portable Graphics Format (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|Graphics Interchange Format (*.gif)|*.gif|All images (*.*)|*.*";
            saveSignFileDialog.DefaultExt = ".png";
            saveSignFileDialog.OverwritePrompt = true;
            // Proposes the sign's name as the file name; with DefaultExt .png, a name typed
            // without an extension gets .png added.
            saveSignFileDialog.FileName = SignFace.Name;
            if (saveSignFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Set before the image is obtained, so the chosen folder stays in memory even when
                // a later early return skips WriteLastExportFolder.
                LastExportFolder = Path.GetDirectoryName(saveSignFileDialog.FileName);
                Bitmap bm = null;
                if (SignFace.ImageFilePath != null)
                {
                    string ImageFile = string.Empty;
                    // Paths starting with a dot are taken as relative to the folder of the sign's
                    // source file. For example, a source file in defs\set with ..\img\r1.png
                    // combines to defs\set\..\img\r1.png, which GetFullPath turns into an absolute
                    // defs\img\r1.png.
                    if (SignFace.ImageFilePath.StartsWith("..") || SignFace.ImageFilePath.StartsWith("."))
                    {
                        ImageFile = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SignFace.SourceFile), SignFace.ImageFilePath));
                    }
                    else
                    {
                        ImageFile = SignFace.ImageFilePath;
                    }
                    if (File.Exists(ImageFile))
                    {
                        bm = new Bitmap(ImageFile);
                    }
                    else
                    {
                        // Stops without saving and without persisting the folder.
                        MessageBox.Show("Image file missing");
                        return;
                    }
                }
                else
                {
                    PictureBox pb = new PictureBox();
                    // An 800 by 800 transparent picture box is the drawing surface passed to
                    // BuildSign.
                    pb.Width = pb.Height = 800;
                    pb.BackColor = Color.Transparent;
                    // BuildSign hands back the rendered bitmap through bm, or null when the sign could not be drawn.
                    BuildSign buildSign = new BuildSign(SymbolRootNode, SignFace, SignRootNode, pb, out bm);
                    if (bm == null)
                        return;
                }
                ToImage(bm, saveSignFileDialog.FileName);
                // Reached once ToImage returns, including when ToImage only showed the
                // unsupported-type message.
                WriteLastExportFolder();
            }
        }

        public static void ToImage(Bitmap bitmap, string FileName)
        {
            // Also records the folder in memory, though only Export writes it to disk.
            LastExportFolder = Path.GetDirectoryName(FileName);
            // GetExtension keeps the dot and the match is case-sensitive, so sign.png is saved,
            // while sign.PNG or sign.tif reaches the default branch and only shows a message.
            string Ext = Path.GetExtension(FileName);
            switch (Ext)
            {
                case ".png":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Png);
                    break;

                case ".jpg":
                case ".jpeg":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Jpeg);
                    break;

                case ".bmp":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Bmp);
                    break;

                case ".gif":
                    bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), PixelFormat.Format32bppArgb).Save(FileName, ImageFormat.Gif);
                    break;

                default:
                    MessageBox.Show("Unsupported file type");
                    break;
            }
        }

        /// <summary>
        /// Reads only the first line of the stored file. When the settings folder exists but the
        /// file does not, it falls back to Documents under the public profile folder. When the
        /// folder itself is missing, LastExportFolder keeps its current value.
        /// </summary>
        public static void ReadLastExportFolder()
        {
            if (Directory.Exists(ExportFolderSavePath))
            {
                if (File.Exists(Path.Combine(ExportFolderSavePath, ExportFolderFile)))
                {
                    using (var file = new StreamReader(Path.Combine(ExportFolderSavePath, ExportFolderFile)))
                    {
                        LastExportFolder = file.ReadLine();
                    }
                }
                else
                {
                    LastExportFolder = Path.Combine(Environment.ExpandEnvironmentVariables("%public%"), "Documents");
                }
            }
        }

        /// <summary>
        /// Creates the settings folder if needed, then overwrites the file, which has the same name
        /// as ExportFolderFile, with a single line holding the folder.
        /// </summary>
        public static void WriteLastExportFolder()
        {
            if (!Directory.Exists(ExportFolderSavePath))
            {
                Directory.CreateDirectory(ExportFolderSavePath);
            }
            using (var file = new StreamWriter(Path.Combine(ExportFolderSavePath, "LastExportFolder.txt")))
            {
                file.WriteLine(LastExportFolder);
            }
        }

        #endregion Public Methods
    }
}
