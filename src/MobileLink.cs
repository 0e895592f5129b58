/*
 * Provides the string resources that name the update program's folders, files and XML nodes, and
 * finds the connection settings files on disk. Most getters return a resource string unchanged.
 * The "File Locations" getters join the settings directory resource with a file name resource by
 * plain string concatenation. GetConnections and HasMultipleConnections both search the settings
 * directory for files whose names start with the prefix resource, and each does its own search.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace Galvavio.Mobile.AutoUpdate
{
    public static class MobileLink
    {
        #region "Public Methods"

        //"File Paths"
        public static string GetApplicationSettingsDirectory()
        {
            return Properties.Resources.ApplicationSettingsPath;
        }

        public static string GetDraradorApplicationDirectory()
        {
            return Properties.Resources.DraradorApplicationPath;
        }

        public static string GetServerXmlNode()
        {
            return Properties.Resources.ServerXmlNode;
        }

        public static string GetDatabaseXmlNode()
        {
            return Properties.Resources.DatabaseXmlNode;
        }

        public static string GetUserNameXmlNode()
        {
            return Properties.Resources.UserNameXmlNode;
        }

        public static string GetPasswordXmlNode()
        {
            return Properties.Resources.PasswordXmlNode;
        }
        
        public static string GetDatabaseSettingsFile()
        {
            return Properties.Resources.DatabaseSettingsFileName;
        }  

        public static string GetDeviceInfoFileName()
        {
            return Properties.Resources.DeviceFileName;
        }

        public static String GetDraradorDesktopFolder()
        {
            return Properties.Resources.DraradorDesktopFolder;
        }

        public static String GetDraradorKeyboardLayoutsPath()
        {
            return Properties.Resources.DraradorKeyboardLayoutsPath;
        }

        public static string GetPlatformPath()
        {
            return Properties.Resources.PlatformPath;
        }

        public static string GetStartUpPath()
        {
            return Properties.Resources.StartUpPath;
        }
        
        //"File Locations"
        public static string GetDeviceInfoFilePath()
        {
            // The two resources are joined with + and not Path.Combine, so ApplicationSettingsPath
            // must end with a directory separator. For example, a directory "\A\" and a file
            // "d.xml" give "\A\d.xml". Without the trailing separator the result would be
            // "\Ad.xml". The same rule holds for every getter in this group that uses the settings
            // directory.
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.DeviceFileName;
        }

        public static string GetDatabaseSettingsFilePath()
        {
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.DatabaseSettingsFileName;
        }
        public static string GetCABFilePath()
        {
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.CABFileName;
        }

        public static string GetZipFilePath()
        {
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.ZipFileName;
        }

        public static string GetAutoUpdateZipFilePath()
        {
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.AutoUpdateZipFileName;
        }

        public static string GetDraradorDetailsFilePath()
        {
            return Properties.Resources.ApplicationSettingsPath + Properties.Resources.DraradorApplicationDetailsFileName;
        }

        /// <summary>
        /// Only the prefix resource is returned, not joined with any directory. GetConnections and
        /// HasMultipleConnections use it as the start of a search pattern inside the settings
        /// directory.
        /// </summary>
        public static string GetPrefixDatabaseSettingsFilePath()
        {
            return Properties.Resources.PrefixDatabaseSettingsFileName;
        }

        /// <summary>
        /// Lists the connection settings files in the settings directory. Any exception, such as a
        /// missing directory, yields null, while an existing directory with no matching files
        /// yields an empty array, so callers must handle both.
        /// </summary>
        public static FileInfo[] GetConnections()
        {
            try
            {
                DirectoryInfo diConnections = new DirectoryInfo(GetApplicationSettingsDirectory());
                string connPath = GetPrefixDatabaseSettingsFilePath();
                // With a prefix "P", the pattern "P--*.xml*" matches names such as "P-main.xml". A
                // bare "P.xml" has no hyphen after the prefix, so it is not matched.
                return diConnections.GetFiles(connPath + "-*.xml*");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Runs the same search as GetConnections but only counts the results. It returns true only
        /// when two or more files match.
        /// </summary>
        public static Boolean HasMultipleConnections()
        {
            try
            {
                DirectoryInfo diConnections = new DirectoryInfo(GetApplicationSettingsDirectory());
                string connPath = GetPrefixDatabaseSettingsFilePath();
                FileInfo[] fiConnections = diConnections.GetFiles(connPath + "-*.xml*");
                if (fiConnections.Length > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // A failed search counts as not having several connections, so an error and a
                // single file give the same answer.
                return false;
            }
        }
        
        #endregion
    }
}
