/*
 * Builds the AutoCAD per-document start-up LISP file and a Start menu shortcut for the
 * customisation, reading paths and shortcut settings from fields set elsewhere in the class.
 * CreateACADDOCLsp writes acaddoc.lsp under appPath's LISP folder: it copies an existing
 * acad*doc.lsp from AutoCAD's Support folder when exactly one exists, then appends the content
 * file. CreateDesktopShortcut creates a .lnk under the user's Start menu Programs folder through
 * Shell32. It logs each step to ShortCutDump.txt in appPath and reports failure in a message box
 * instead of rethrowing.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Shell32;

namespace SellaTia {
    public partial class GARDANIA_Configure {
        /// <summary>
        /// Returns true with an empty Message on success; any exception, such as a missing Support
        /// folder or content file, is caught, its text put in Message and false returned. The
        /// output file is overwritten on each call.
        /// </summary>
        private bool CreateACADDOCLsp( out string Message ) {
            bool Result = true;

            try {
                // The pattern matches names starting "acad" and ending "doc.lsp", acaddoc.lsp
                // included.
                System.Collections.Generic.List<string> docLsps =
                    Directory.GetFiles( Path.Combine( acadExePath, "Support" ), "acad*doc.lsp" ).ToList();

                StreamWriter docLisp = new StreamWriter( Path.Combine( appPath, @"LISP_DotNet\LISP\acaddoc.lsp" ) );
                StreamReader cntContent = new StreamReader( Path.Combine( appPath, @"LISP_DotNet\LISP\GARDANIAAcDocContent.txt" ) );
                string Content = cntContent.ReadToEnd();
                cntContent.Close();

                // With zero or two or more matches nothing is carried over, so the output holds
                // only the content file.
                if ( docLsps.Count() == 1 ) {
                    StreamReader docContent = new StreamReader( docLsps[ 0 ] );
                    string sContent = docContent.ReadToEnd();
                    docContent.Close();
                    docLisp.Write( sContent );
                    // The line break makes the appended content start on its own line even if the
                    // copied file has no trailing newline.
                    docLisp.WriteLine( "" );
                }

                docLisp.Write( Content );
                docLisp.Close();

                Message = string.Empty;
            }
            catch ( Exception e ) {
                Message = e.Message;
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// Nothing is returned, so callers cannot tell whether the shortcut was made.
        /// </summary>
        private void CreateDesktopShortcut() {
            // The dump is recreated on each call, and its last line shows how far creation got
            // before any failure.
            using ( StreamWriter sw = new StreamWriter( Path.Combine( appPath, "ShortCutDump.txt" ) ) ) {
                try {
                    string startMenuPath = Environment.GetFolderPath( Environment.SpecialFolder.Programs );
                    // Joined folder by folder: where there is no Start menu folder the path stays
                    // relative, and a relative path with a backslash is made as one folder.
                    string desktopDir = Path.Combine( startMenuPath, "Autodesk", "GARDANIA Customisation" );

                    //---If the desktopDir is missing, create it.---
                    if ( !Directory.Exists( desktopDir ) ) {
                        Directory.CreateDirectory( desktopDir );
                    }

                    //---Full path with file name.---
                    string shortcutPath = Path.Combine( desktopDir, dtShortcutText + ".lnk" );

                    sw.Write( string.Format( "desktopDir = {0}{2}shortcutPath = {1}{2}", desktopDir, shortcutPath, Environment.NewLine ) );

                    //---Create a blank shortcut file.---
                    File.WriteAllBytes( shortcutPath, new byte[ 0 ] );
                    sw.WriteLine( "File.WriteAllBytes : done" );

                    //---Initiate the shell.---
                    Shell shell = new Shell();
                    sw.WriteLine( "Shell created" );

                    //---Grab the directory in which you are going to place your shortcut.---
                    Folder Folders = GetShell32NameSpace( desktopDir );
                    sw.WriteLine( "Folder created" );

                    //---Create a folder item based on the item.(shortcut name)---
                    FolderItem FolderItem = Folders.Items().Item( dtShortcutText + ".lnk" );
                    sw.WriteLine( "Folder Item created" );

                    //---Get the properties of the folder item.---
                    ShellLinkObject Link = (ShellLinkObject)FolderItem.GetLink;
                    sw.WriteLine( "ShellLinkObject created" );

                    //---Set the properties.---
                    Link.Path = dtScTarget;
                    sw.WriteLine( "Path set for the link" );

                    Link.Arguments = dtScArgs;
                    sw.WriteLine( "Arguments set for the link" );

                    Link.WorkingDirectory = @"C:\";
                    sw.WriteLine( "WorkingDirectory set for the link" );
                    
                    //---Set icon - Map/Civil has its own.---
                    if ( dtShortcutText.ToLower().Contains( "map" ) ) {
                        Link.SetIconLocation( mapIconPath, 0 );
                        sw.WriteLine( "mapIconPath = " + mapIconPath );
                        sw.WriteLine( "SetIconLocation set for Map" );
                    }
                    else if ( dtShortcutText.ToLower().Contains( "civil" ) ) {
                        Link.SetIconLocation( civIconPath, 0 );
                        sw.WriteLine( "civIconPath = " + civIconPath );
                        sw.WriteLine( "SetIconLocation set for Civil 3D" );
                    }
                    else {
                        // Falls back to the first icon of the link's own target.
                        Link.SetIconLocation( Link.Path, 0 );
                        sw.WriteLine( "SetIconlocation set for AutoCAD" );
                    }

                    //---Save the link after all of the properties are set.---
                    Link.Save();
                    sw.WriteLine( "Link saved" );
                    sw.Close();
                }
                catch ( Exception e ) {
                    // The message names appPath so the user can find the dump, whose full
                    // exception text is written on the next line.
                    MessageBox.Show( string.Format( "Shortcut creation failed with the following message:{2}{2}{0}{2}{2}This should normally be a permissions issue with your Start Menu folder.{2}{2}If a check of permissions does not resolve the issue,{2}please send the 'ShortCutDump.txt' in {1} to{2}Northwind Drafting for analysis.", e.Message, appPath, Environment.NewLine ) );
                    sw.Write( string.Format( "Error encountered:{2}Message : {0}{2}{2}Full exception : {1}{2}{2}", e.Message, e.ToString(), Environment.NewLine ) );
                    sw.Close();
                }
            }
        }
    }
}
