using System;
using System.IO;

namespace FlickrUpload
{
    /// <summary>
    /// Names and paths shared by the application.
    /// </summary>
    public static class AppConstants
    {
        public const string ApplicationName = "Social Screen Capture";

        /// <summary>
        /// The folder that holds the captures and the settings file; created on first use.
        /// </summary>
        public static readonly string InstallFolderPath = Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName)).FullName;

        public static readonly string PersistentFilePath = Path.Combine(InstallFolderPath, "settings.dat");
    }
}
