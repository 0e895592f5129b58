/*
 * Shows a splash form that applies a pending update package when its timer first fires.
 * tmrLoading_Tick turns the 250 ms timer off and calls LoadLogin. LoadLogin finds the application
 * folder through GetDraradorApplicationPath and opens the zip file named by MobileLink. It sends
 * each file entry to a folder chosen by its extension, then deletes the zip and starts the UI
 * executable. If an exception is raised inside the try block, the form shows messages, calls
 * WarmReboot and closes. If no zip exists, nothing is extracted and the form simply closes.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using  System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Ionic.Zip;

namespace Galvavio.Mobile.AutoUpdate
{
    public partial class frmSplash : Form
    {
        #region "API"
        /// <summary>
        /// This native power call is used only by WarmReboot.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int SetSystemPowerState(char[] psState, int StateFlags, int Options);
	    #endregion

        #region "Detector Form"

        public frmSplash()
        {
            InitializeComponent();
        }
        
        #endregion
        
        #region "Stream Extracting"

        private void LoadLogin()
        {
            // This call and the Path.Combine below run before the try block. A failure while
            // reading the details file therefore leaves LoadLogin without going through the
            // message-and-reboot path.
            String draradorApplicationPath = GetDraradorApplicationPath();
            
            //"SYSTEM"
            String draradorApplicationDesktopPath = MobileLink.GetDraradorDesktopFolder();
            String platformPath              = MobileLink.GetPlatformPath();
            String startupPath               = MobileLink.GetStartUpPath();

            //"APP SETTINGS"
            String appSettingsPath = MobileLink.GetApplicationSettingsDirectory();

            //"KEYBOARD"
            String KBDraradorDirectory = Path.Combine(draradorApplicationPath, MobileLink.GetDraradorKeyboardLayoutsPath());

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Thread.Sleep(1000);
                string path =  MobileLink.GetZipFilePath();
                String saveToPath = String.Empty;

                if (System.IO.File.Exists( path ))
                {
                    using(ZipFile target = ZipFile.Read(path))
                    {
                        foreach (ZipEntry zipEntry in target)
                        {
                            if (!zipEntry.IsDirectory)
                            {
                                // The extension is upper-cased so that matching ignores case. For
                                // example, "Setup.cab" becomes ".CAB" and goes to appSettingsPath.
                                // Any extension not listed, or a name with no extension, gives an
                                // empty target, and that entry is skipped.
                                switch (Path.GetExtension(zipEntry.FileName).ToUpper())
                                {
                                    case ".LNK":
                                        saveToPath = draradorApplicationDesktopPath;
                                        break;
                                    case ".EXE":
                                    case ".DLL":
                                    case ".BMP":
                                    case ".PNG":
                                        saveToPath = draradorApplicationPath;
                                        break;
                                    case ".BKD":
                                    saveToPath = KBDraradorDirectory;
                                        break;
                                    case ".REG":
                                        saveToPath = platformPath;
                                        break;
                                    case ".CAB":
                                    case ".XML":
                                        saveToPath = appSettingsPath;
                                        break;
                                    case ".CPY":
                                        saveToPath = startupPath;
                                        break;
                                    default:
                                        saveToPath = string.Empty;
                                        break;
                                }
                                // An entry is extracted only when it has a target folder and its
                                // name passes IsEntryPathInsideTarget.
                                if (string.IsNullOrEmpty(saveToPath) == false && IsEntryPathInsideTarget(zipEntry.FileName))
                                {
                                    lblDoing.Text = zipEntry.FileName;
                                    lblDoing.Refresh();
                                    DirectoryInfo di = new DirectoryInfo(saveToPath);
                                    if (!di.Exists)
                                    {
                                        di.Create();
                                    }
                                    // Every leftover .tmp and .PendingOverwrite file in the target
                                    // folder is removed before each entry is extracted, not only
                                    // the files that belong to this entry.
                                    foreach (FileInfo tmpFile in di.GetFiles("*.tmp"))
                                    {
                                        tmpFile.Delete();
                                    }
                                    foreach (FileInfo tmpFile in di.GetFiles("*.PendingOverwrite"))
                                    {
                                        tmpFile.Delete();
                                    }

                                    // Existing files are overwritten without a prompt. The entry's
                                    // relative folders are recreated under saveToPath.
                                    zipEntry.Extract(saveToPath, ExtractExistingFileAction.OverwriteSilently);

                                    // Update local directory as well
                                    if (Path.GetExtension(zipEntry.FileName).ToUpper() == ".BKD")
                                    {
                                        // .BKD entries go to two places: the keyboard layouts
                                        // folder and the application folder.
                                        zipEntry.Extract(draradorApplicationPath, ExtractExistingFileAction.OverwriteSilently);
                                    }
                                }
                            }
                        }
                    }
                    lblDoing.Text = "Completed";
                    lblDoing.Refresh();
                    Thread.Sleep(1000);
                    // The zip is deleted only after every entry has been handled. An exception
                    // before this point leaves the zip in place, so it is applied again on the
                    // next run.
                    System.IO.File.Delete(path);
                    Process.Start(Path.Combine(draradorApplicationPath,"GalvaVio.Mobile.UI.exe"), "");
                    Cursor.Current = Cursors.Default;
                }

            }
            catch (Exception excp)
            {
                // The exception text is shown first, then the reboot notice. The device is
                // rebooted before the form closes.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(excp.Message);
                MessageBox.Show("System will reboot.  Try upgrading again after reboot");
                WarmReboot();
                Close();
            }
            finally
            {
                // Closing the form ends Application.Run in Program.Main. This happens whether or
                // not an update zip was found.
                Close();
            }
        }

        #endregion

        #region "Rebooting"

        /// <summary>
        /// Calls SetSystemPowerState with no state name, a fixed flag value and options set to 0.
        /// </summary>
        public static void WarmReboot()
        {
            SetSystemPowerState(null, 0x800000, 0);
        }

        #endregion

        #region "Private Methods"
        /// <summary>
        /// Rejects a zip entry name that is empty, contains any colon, or is rooted. It also
        /// rejects any name with a segment that is not empty and not exactly "." but is made only
        /// of spaces and dots. For example, "sub/../x.dll" has the segment "..", which trims to
        /// nothing, so the name is rejected. "sub/./x.dll" and "a//b.dll" are allowed.
        /// </summary>
        private static bool IsEntryPathInsideTarget(String entryName)
        {
            if (String.IsNullOrEmpty(entryName) || entryName.IndexOf(':') >= 0 || Path.IsPathRooted(entryName))
            {
                return false;
            }
            foreach (String part in entryName.Split('/', '\\'))
            {
                if (part.Length > 0 && part != "." && part.Trim(' ', '.').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Uses the first line of the details file as the application folder, but only when that
        /// folder exists. Otherwise it falls back to the resource default. An empty file makes
        /// ReadLine return null, and Directory.Exists(null) is false, so the fallback is used.
        /// </summary>
        private String GetDraradorApplicationPath()
        {
            if (System.IO.File.Exists(MobileLink.GetDraradorDetailsFilePath()))
            {
                using (System.IO.StreamReader detailsFile = new System.IO.StreamReader(MobileLink.GetDraradorDetailsFilePath()))
                {
                    String draradorApplicationPath = detailsFile.ReadLine();
                    if (System.IO.Directory.Exists(draradorApplicationPath))
                    {
                        return draradorApplicationPath;
                    }
                    else
                    {
                        return MobileLink.GetDraradorApplicationDirectory();
                    }
                }
            }
            else
            {
                return MobileLink.GetDraradorApplicationDirectory();
            }
        }

        #endregion

        #region "Button Actions"

        private void tmrLoading_Tick(object sender, EventArgs e)
        {
            // The timer is turned off before the long-running LoadLogin call. Without this, the
            // timer could fire again while the message boxes are processing messages, and the
            // update would start a second time.
            tmrLoading.Enabled = false;
            LoadLogin();
        }
        
        #endregion
    }
}
