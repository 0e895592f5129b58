/*
 * Runs the updater end to end inside a throwaway folder tree that is made the current directory,
 * so every relative path used by the tests and by the program lands there. Each test lays its
 * files first, then runs the splash, which performs the update while it is shown. Afterwards the
 * test checks where files ended up and how many dialogs appeared. The constructor and Dispose
 * bracket every test, so no test sees another's files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace Galvavio.Mobile.AutoUpdate.Tests
{
    // Each test lays a device in a scratch working folder, the way the program finds it.
    public class UpdateTests : IDisposable
    {
        const string Settings = "Application Data/";
        const string App = "Program Files/Drarador/";
        readonly string home = Directory.GetCurrentDirectory();
        /// <summary>
        /// A random name under the temp folder gives each test instance its own tree.
        /// </summary>
        readonly string device = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public UpdateTests()
        {
            Directory.CreateDirectory(device);
            Directory.SetCurrentDirectory(device);
        }

        public void Dispose()
        {
            // Leaves the scratch folder before deleting it, because a folder that is still the
            // current directory can fail to delete.
            Directory.SetCurrentDirectory(home);
            Directory.Delete(device, true);
        }

        // Runs the splash as Program does; closes each dialog it shows and counts them.
        static int RunSplash()
        {
            int dialogs = 0;
            frmSplash splash = new frmSplash();
            // A WinForms timer ticks on the UI thread, and it keeps ticking while a modal dialog
            // runs its own loop, so it can close dialogs the splash shows.
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != splash && form.Visible)
                        {
                            dialogs++;
                            form.Close();
                            // Closes one form per tick and stops enumerating, since closing a form
                            // changes OpenForms; two stacked dialogs take two ticks and count 2.
                            break;
                        }
                    }
                };
                closer.Start();
                // Returns once the splash closes itself; nothing here closes the splash.
                Application.Run(splash);
            }
            Assert.True(splash.IsDisposed);
            return dialogs;
        }

        // Lays Update.zip with these entries and the main app's stand-in, which the update starts.
        static void Package(params string[] entries)
        {
            Directory.CreateDirectory(Settings);
            using (ZipFile zip = new ZipFile())
            {
                foreach (string entry in entries)
                {
                    // Each entry's content is just its name; only where the file lands matters.
                    zip.AddEntry(entry, entry);
                }
                // Copied from the test output folder, because the update starts this executable
                // and it must really run.
                zip.AddEntry("GalvaVio.Mobile.UI.exe", File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalvaVio.Mobile.UI.exe")));
                zip.Save(Settings + "Update.zip");
            }
        }

        [Fact]
        public void UpdateLandsEachEntryInItsFolderAndStartsTheMainApp()
        {
            // The expected list puts e.bkd in two folders, j.txt nowhere, and the entry climbing
            // out with ../ nowhere either.
            Package("a.lnk", "b.DLL", "c.bmp", "d.png", "e.bkd", "f.reg", "g.cab", "h.xml", "i.cpy", "j.txt", "../x.dll");
            Directory.CreateDirectory("Platform");
            File.WriteAllText("Platform/old.tmp", "");
            // Leftover .tmp and .PendingOverwrite files are expected to be gone afterwards,
            // leaving only f.reg in Platform.
            File.WriteAllText("Platform/old.PendingOverwrite", "");

            Assert.Equal(0, RunSplash()); // a main app that can't be started would show the error

            foreach (string file in new[] { "Windows/Desktop/a.lnk", App + "b.DLL", App + "c.bmp", App + "d.png",
                App + "Keyboards/e.bkd", App + "e.bkd", "Platform/f.reg", Settings + "g.cab", Settings + "h.xml",
                "Windows/StartUp/i.cpy", App + "GalvaVio.Mobile.UI.exe" })
            {
                Assert.True(File.Exists(file), file);
            }
            Assert.Empty(Directory.GetFiles(".", "j.txt", SearchOption.AllDirectories));
            Assert.Empty(Directory.GetFiles(".", "x.dll", SearchOption.AllDirectories));
            Assert.Equal(new[] { Path.Combine("Platform", "f.reg") }, Directory.GetFiles("Platform"));
            Assert.False(File.Exists(Settings + "Update.zip"));
        }

        [Fact]
        public void NoPackageClosesTheSplashAndWritesNothing()
        {
            Assert.Equal(0, RunSplash());
            Assert.Empty(Directory.GetFileSystemEntries("."));
        }

        [Fact]
        public void DetailsFileMovesTheApplicationFolderOnlyWhereItExists()
        {
            Directory.CreateDirectory("Other");
            Package("a.dll");
            // "Other" exists, so its files go there; "Missing" does not, so the second run falls
            // back to the default folder.
            File.WriteAllText(Settings + "ApplicationDetails.txt", "Other\n");
            Assert.Equal(0, RunSplash());
            Assert.True(File.Exists("Other/a.dll"));

            Package("b.dll");
            File.WriteAllText(Settings + "ApplicationDetails.txt", "Missing\n");
            Assert.Equal(0, RunSplash());
            Assert.True(File.Exists(App + "b.dll"));
        }

        [Fact]
        public void BrokenPackageShowsTheErrorAndTheRebootNoticeThenAsksForAReboot()
        {
            Directory.CreateDirectory(Settings);
            File.WriteAllText(Settings + "Update.zip", "not a zip");
            // The unreadable zip is expected to produce two dialogs: the error and then the reboot
            // notice.
            Assert.Equal(2, RunSplash());
        }

        [Fact]
        public void MobileLinkListsTheConnectionFiles()
        {
            // No settings folder exists yet, so there is no list at all.
            Assert.Null(MobileLink.GetConnections());
            Assert.False(MobileLink.HasMultipleConnections());

            Directory.CreateDirectory(Settings);
            File.WriteAllText(MobileLink.GetDatabaseSettingsFilePath(), "");
            File.WriteAllText(Settings + "Database-1.xml", "");
            // The settings file itself is present but is not listed; only the numbered Database-N
            // files count as connections.
            Assert.Equal(new[] { "Database-1.xml" }, Array.ConvertAll(MobileLink.GetConnections(), f => f.Name));
            Assert.False(MobileLink.HasMultipleConnections());

            File.WriteAllText(Settings + "Database-2.xml", "");
            Assert.Equal(2, MobileLink.GetConnections().Length);
            Assert.True(MobileLink.HasMultipleConnections());
            Assert.Equal(Settings + "Database.xml", MobileLink.GetDatabaseSettingsFilePath());
        }
    }
}
