using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace FlickrUpload
{
    /// <summary>
    /// Selects a region of the screen and saves it as an image file.
    /// </summary>
    public class ScreenCapturer
    {
        private bool isCaptureMode;
        private Bitmap screen;
        private Rectangle screenBounds;
        private Rectangle selection;
        private Rectangle screenSelection;
        private bool isFrameShown;

        /// <summary>
        /// Raised when a capture has been saved.
        /// </summary>
        public event EventHandler<FileEventArgs> FileSaved;

        /// <summary>
        /// Gets or sets whether a selection is being made. Entering capture mode takes a copy of the
        /// screen as it is, before the capture window covers it; the selection is cut from that copy.
        /// </summary>
        public bool IsCaptureMode
        {
            get { return this.isCaptureMode; }
            set
            {
                this.isCaptureMode = value;
                if (this.screen != null) this.screen.Dispose();
                this.screen = null;
                if (!value) return;

                this.screenBounds = SystemInformation.VirtualScreen;
                this.screen = new Bitmap(this.screenBounds.Width, this.screenBounds.Height);
                using (Graphics graphics = Graphics.FromImage(this.screen))
                {
                    graphics.CopyFromScreen(this.screenBounds.Location, Point.Empty, this.screenBounds.Size);
                }
            }
        }

        /// <summary>
        /// Sets the selection in the coordinates of the capture form.
        /// </summary>
        public void SetRectangle(int x, int y, int width, int height)
        {
            this.selection = new Rectangle(x, y, width, height);
            this.screenSelection = Rectangle.Empty;
        }

        /// <summary>
        /// Moves the selection's second corner to the given point and draws the selection on the screen.
        /// </summary>
        public void ResizeSelection(Form form, int x, int y)
        {
            this.DrawSelection(form);
            this.selection.Width = x - this.selection.X;
            this.selection.Height = y - this.selection.Y;
            this.screenSelection = form.RectangleToScreen(Normalise(this.selection));
            ControlPaint.DrawReversibleFrame(this.screenSelection, Color.Black, FrameStyle.Dashed);
            this.isFrameShown = true;
        }

        /// <summary>
        /// Erases the selection frame from the screen.
        /// </summary>
        public void DrawSelection(Form form)
        {
            if (this.isFrameShown)
            {
                ControlPaint.DrawReversibleFrame(this.screenSelection, Color.Black, FrameStyle.Dashed);
                this.isFrameShown = false;
            }
        }

        /// <summary>
        /// Saves the selected area of the screen as a PNG file in the install folder. An empty selection saves nothing.
        /// </summary>
        public void CaptureSelection()
        {
            Rectangle area = Rectangle.Intersect(this.screenSelection, this.screenBounds);
            this.screenSelection = Rectangle.Empty;
            if (this.screen == null || area.Width == 0 || area.Height == 0) return;

            string path = Path.Combine(AppConstants.InstallFolderPath,
                "Capture " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fff") + ".png");
            area.Offset(-this.screenBounds.X, -this.screenBounds.Y);
            using (Bitmap image = this.screen.Clone(area, this.screen.PixelFormat))
            {
                image.Save(path, ImageFormat.Png);
            }

            if (this.FileSaved != null) this.FileSaved(this, new FileEventArgs(path));
        }

        private static Rectangle Normalise(Rectangle rectangle)
        {
            return Rectangle.FromLTRB(Math.Min(rectangle.Left, rectangle.Right), Math.Min(rectangle.Top, rectangle.Bottom),
                Math.Max(rectangle.Left, rectangle.Right), Math.Max(rectangle.Top, rectangle.Bottom));
        }
    }
}
