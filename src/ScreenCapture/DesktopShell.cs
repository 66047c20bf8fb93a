using System;
using System.Diagnostics;

namespace FlickrUpload
{
    /// <summary>
    /// Opens files, folders and addresses in the desktop's default program.
    /// </summary>
    public static class DesktopShell
    {
        /// <summary>
        /// Gets the start information that opens the target. Mono's own shell execute fails on Linux
        /// ("Cannot find the specified file"), so there the desktop's opener, xdg-open, is started directly.
        /// </summary>
        public static ProcessStartInfo Open(string target)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return new ProcessStartInfo(target);
            return new ProcessStartInfo("xdg-open", "\"" + target + "\"");
        }
    }
}
