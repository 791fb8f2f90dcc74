using System;
using System.IO;

namespace CommonLogic
{
    /// <summary>
    /// Stateless helpers for the program folder, per-program data folders and the temp folder.
    /// AppContext.BaseDirectory ends with a separator, so GetDirectoryName drops only that
    /// separator and returns the program folder itself.
    /// </summary>
    public static class FileSystemUtils
    {
        /// <summary> Returns the Application path. This is the directory where the application is located.</summary>
        /// <returns>The full path to the application directory.</returns>
        public static string GetApplicationPath()
        {
            // Get the base directory of the application
            string executablePath = AppContext.BaseDirectory;
            // Return the directory of the executable file
            return Path.GetDirectoryName(executablePath) ?? throw new InvalidOperationException(executablePath);
        }
        /// <summary> Returns the AppData path. If it does not exist, it will be created.</summary>
        /// <param name="appName">The name of the Application.</param>
        /// <returns>The path to the AppData directory.</returns>
        public static string GetAppDataPath(string appName)
        {
            String appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // If appName is a rooted path, Path.Combine returns appName unchanged, so the folder
            // is created there instead.
            appData = Path.Combine(appData, appName);

            if (!Directory.Exists(appData))
            {
                // CreateDirectory also creates missing parent folders, and it does nothing if the
                // folder appeared after the check.
                Directory.CreateDirectory(appData);
            }

            return appData;
        }

        /// <summary>Returns the AppData path. If it does not exist, it will be created.</summary>
        /// <param name="appName">The name of the Application.</param>
        /// <param name="folder">The special folder to use.</param>
        /// <returns>The path to the AppData directory.</returns>
        public static string GetAppDataPath(string appName, Environment.SpecialFolder folder)
        {
            // The chosen folder may not exist on this system. In that case the result is relative
            // to the current directory.
            String appData = Environment.GetFolderPath(folder);
            appData = Path.Combine(appData, appName);

            if (!Directory.Exists(appData))
            {
                Directory.CreateDirectory(appData);
            }

            return appData;
        }
        /// <summary> Loads the text from a file in the application path.</summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>The text from the file.</returns>
        public static string LoadTextFromAppPath(string fileName)
        {
            string appPath = GetApplicationPath();
            string filePath = Path.Combine(appPath, fileName);
            // This check only gives a clearer message. ReadAllText can still throw if the file
            // disappears before it is read.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("File " + fileName + " not found in " + appPath);
            }
            return File.ReadAllText(filePath);
        }
        /// <summary>Gets the path of a temporary folder.</summary>
        /// <returns>The path of a temporary folder.</returns>
        public static string GetTempFolder()
        {
            // The returned path ends with a directory separator.
            return Path.GetTempPath();
        }
    }
}
