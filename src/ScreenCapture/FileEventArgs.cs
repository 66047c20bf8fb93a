using System;
using System.IO;

namespace FlickrUpload
{
    /// <summary>
    /// Names a file that has been saved.
    /// </summary>
    public class FileEventArgs : EventArgs
    {
        public FileEventArgs(string filePath)
        {
            this.FilePath = filePath;
            this.FileName = Path.GetFileName(filePath);
        }

        public string FileName { get; private set; }

        public string FilePath { get; private set; }
    }
}
