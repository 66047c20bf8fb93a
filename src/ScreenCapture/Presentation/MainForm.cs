/*
 * Keeps a list of saved screen captures and turns the window itself into a translucent full-screen
 * surface on which the user drags out the area to capture. A ScreenCapturer is created on load;
 * mouse handlers feed it the selection, and its FileSaved event adds each saved file to the list.
 * The shared IsCaptureMode flag decides whether mouse releases capture and whether resizing hides
 * the window to the tray. Context menu items open a capture, open the install folder, or upload a
 * capture to Flickr, asking for authorization first if needed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;

namespace FlickrUpload
{
    /// <summary>
    /// The main application interface.
    /// </summary>
    public class MainForm : Form
    {
        IContainer components;
        private MenuStrip menuBar;
        private ToolStripMenuItem fileMenuItem;
        private Panel captureListPanel;
        private ListView captureListView;
        private ColumnHeader pathColumnHeader;
        private ContextMenuStrip captureItemContextMenuStrip;
        private ToolStripMenuItem shareMenuItem;
        private ToolStripMenuItem emailMenuItem;
        private ToolStripMenuItem actionsMenuItem;
        private NotifyIcon trayIcon;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private ContextMenuStrip trayIconMenu;
        private ToolStripMenuItem startCaptureMenuItem;
        private ToolStripMenuItem openFolderMenuItem;
        private ToolStripMenuItem quitMenuItem;
        /// <summary>
        /// Null until MainForm_Load runs, which is why MainForm_Resize checks it for null before
        /// use.
        /// </summary>
        private ScreenCapturer captureManager;

        /// <summary>
        /// Makes the tray balloon appear only on the first minimise to the tray in a run.
        /// </summary>
        private bool hasShownToolTip;
        /// <summary>
        /// Window bounds saved when capture mode starts, so FinaliseCaptureMode can put the window
        /// back.
        /// </summary>
        private System.Drawing.Rectangle normalBounds;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuBar = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureListPanel = new System.Windows.Forms.Panel();
            this.captureListView = new System.Windows.Forms.ListView();
            this.pathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.captureItemContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.actionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startCaptureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBar.SuspendLayout();
            this.captureListPanel.SuspendLayout();
            this.captureItemContextMenuStrip.SuspendLayout();
            this.trayIconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuBar
            // 
            this.menuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.exitMenuItem,
            this.helpToolStripMenuItem});
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(497, 24);
            this.menuBar.TabIndex = 1;
            this.menuBar.Text = "menuBar";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(58, 20);
            this.fileMenuItem.Text = "&File";
            this.fileMenuItem.Click += new System.EventHandler(this.TryCaptureScreen);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(37, 20);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.HandleExitClicked);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.HandleAboutClicked);
            // 
            // captureListPanel
            // 
            this.captureListPanel.Controls.Add(this.captureListView);
            this.captureListPanel.Location = new System.Drawing.Point(12, 27);
            this.captureListPanel.Name = "captureListPanel";
            this.captureListPanel.Size = new System.Drawing.Size(471, 216);
            this.captureListPanel.TabIndex = 2;
            // 
            // captureListView
            // 
            this.captureListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.captureListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pathColumnHeader});
            this.captureListView.ContextMenuStrip = this.captureItemContextMenuStrip;
            this.captureListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.captureListView.FullRowSelect = true;
            this.captureListView.HideSelection = false;
            this.captureListView.Location = new System.Drawing.Point(0, 0);
            this.captureListView.Name = "captureListView";
            this.captureListView.Size = new System.Drawing.Size(471, 216);
            this.captureListView.TabIndex = 0;
            this.captureListView.UseCompatibleStateImageBehavior = false;
            this.captureListView.View = System.Windows.Forms.View.Details;
            this.captureListView.DoubleClick += new System.EventHandler(this.ViewCapture);
            // 
            // pathColumnHeader
            // 
            this.pathColumnHeader.Text = "Path";
            this.pathColumnHeader.Width = 469;
            // 
            // captureItemContextMenuStrip
            // 
            this.captureItemContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionsMenuItem,
            this.openFolderMenuItem});
            this.captureItemContextMenuStrip.Name = "itemContextMenu";
            this.captureItemContextMenuStrip.Size = new System.Drawing.Size(136, 48);
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shareMenuItem,
            this.emailMenuItem});
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(135, 22);
            this.actionsMenuItem.Text = "Actions";
            // 
            // shareMenuItem
            // 
            this.shareMenuItem.Name = "shareMenuItem";
            this.shareMenuItem.Size = new System.Drawing.Size(115, 22);
            this.shareMenuItem.Text = "Share On Flickr...";
            this.shareMenuItem.Click += new System.EventHandler(this.ShareOnFlickr);
            // 
            // emailMenuItem
            // 
            this.emailMenuItem.Name = "emailMenuItem";
            this.emailMenuItem.Size = new System.Drawing.Size(115, 22);
            this.emailMenuItem.Text = "Email...";
            // 
            // openFolderMenuItem
            // 
            this.openFolderMenuItem.Name = "openFolderMenuItem";
            this.openFolderMenuItem.Size = new System.Drawing.Size(135, 22);
            this.openFolderMenuItem.Text = "Open Folder";
            this.openFolderMenuItem.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.trayIcon.BalloonTipTitle = AppConstants.ApplicationName;
            this.trayIcon.ContextMenuStrip = this.trayIconMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = AppConstants.ApplicationName;
            this.trayIcon.Visible = true;
            this.trayIcon.DoubleClick += new System.EventHandler(this.HandleTrayIconDoubleClicked);
            // 
            // trayIconMenu
            // 
            this.trayIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startCaptureMenuItem,
            this.quitMenuItem});
            this.trayIconMenu.Name = "trayIconMenu";
            this.trayIconMenu.Size = new System.Drawing.Size(125, 48);
            // 
            // startCaptureMenuItem
            // 
            this.startCaptureMenuItem.Name = "startCaptureMenuItem";
            this.startCaptureMenuItem.Size = new System.Drawing.Size(124, 22);
            this.startCaptureMenuItem.Text = "Start Capture";
            this.startCaptureMenuItem.Click += new System.EventHandler(this.HandleStartCapture);
            // 
            // quitMenuItem
            // 
            this.quitMenuItem.Name = "quitMenuItem";
            this.quitMenuItem.Size = new System.Drawing.Size(124, 22);
            this.quitMenuItem.Text = "Quit";
            this.quitMenuItem.Click += new System.EventHandler(this.HandleQuitClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 254);
            this.Controls.Add(this.captureListPanel);
            this.Controls.Add(this.menuBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuBar;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = AppConstants.ApplicationName;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
            this.menuBar.ResumeLayout(false);
            this.menuBar.PerformLayout();
            this.captureListPanel.ResumeLayout(false);
            this.captureItemContextMenuStrip.ResumeLayout(false);
            this.trayIconMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialises the form and instantiates the capture manager.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.trayIcon.BalloonTipText = "I am still running even when you close the window. If you really want to " +
                "quit, right click this icon and select Quit or click here to show the main screen.";

            this.captureManager = new ScreenCapturer();
            this.captureManager.FileSaved += this.captureManager_FileSaved;
        }

        private void captureManager_FileSaved(object sender, FileEventArgs e)
        {
            // The list shows the file name, while the whole event args go in Tag so ViewCapture
            // and ShareOnFlickr can later read the full path.
            ListViewItem item = new ListViewItem(e.FileName);
            item.Tag = e;
            this.captureListView.Items.Add(item);
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a zero-size selection at the press point; this runs outside capture mode too,
            // but only a mouse-up in capture mode acts on it.
            this.captureManager.SetRectangle(e.X, e.Y, 0, 0);
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.captureManager.IsCaptureMode)
            {
                // The selection is drawn and captured while the window is still full-screen, and
                // only then is the window restored.
                this.captureManager.DrawSelection((Form)sender);
                this.captureManager.CaptureSelection();
                FinaliseCaptureMode();
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Only left-button drags in capture mode grow the selection.
            if (e.Button == MouseButtons.Left && this.captureManager.IsCaptureMode)
            {
                this.captureManager.ResizeSelection((Form)sender, e.X, e.Y);
            }
        }

        private void TryCaptureScreen(object sender, EventArgs e)
        {
            this.TryEnterCaptureMode();
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape leaves capture mode without capturing; outside capture mode it does not move
            // the window, because FinaliseCaptureMode restores bounds only when the flag is set.
            if (e.KeyChar == (char)Keys.Escape) this.FinaliseCaptureMode();
        }

        private void ViewCapture(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selectedItems = this.captureListView.SelectedItems;
            // With nothing selected nothing happens; with several selected, only the first is
            // used.
            if (selectedItems.Count > 0)
            {
                FileEventArgs args = selectedItems[0].Tag as FileEventArgs;
                Process.Start(DesktopShell.Open(args.FilePath));
            }
        }

        private void ShareOnFlickr(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selectedItems = this.captureListView.SelectedItems;
            if (selectedItems.Count > 0)
            {
                FileEventArgs args = selectedItems[0].Tag as FileEventArgs;

                // If we're not authorized, then authorize. If user cancelled, just shortcircuit out and do nothing.
                FlickrUploader extender = new FlickrUploader();

                extender.FilePath = args.FilePath;
                extender.FileName = args.FileName;

                // Starts as None, so an already authorized uploader skips the dialog and the
                // second test below lets the upload form open; a cancelled authorization with no
                // token shows nothing.
                DialogResult userPressed = DialogResult.None;
                if (!extender.IsExtenderAuthorized)
                {
                    AuthorizationForm authForm = new AuthorizationForm();
                    authForm.UploadExtender = extender;
                    userPressed = authForm.ShowDialog();
                }

                if (userPressed == DialogResult.OK || extender.IsExtenderAuthorized)
                {
                    UploadDetailsForm uploadForm = new UploadDetailsForm();
                    uploadForm.UploadExtender = extender;
                    uploadForm.ShowDialog();
                }
            }
        }

        private void HandleAboutClicked(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            // ShowDialog does not dispose the form, so it is disposed here even if the dialog
            // throws.
            try
            {
                aboutForm.ShowDialog();
            }
            finally
            {
                aboutForm.Dispose();
            }
        }

        private void HandleExitClicked(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Entering capture mode maximises the window and raises Resize, so the capture-mode
            // test keeps that from hiding it; MinimiseToTray itself acts only when minimised.
            if (this.captureManager != null && !this.captureManager.IsCaptureMode)
            {
                this.MinimiseToTray();
            }
        }

        private void openFolder_Click(object sender, EventArgs e)
        {
            Process.Start(DesktopShell.Open(AppConstants.InstallFolderPath));
        }

        private void HandleStartCapture(object sender, EventArgs e)
        {
            this.RestoreFromTray();
            this.TryEnterCaptureMode();
        }

        private void HandleTrayIconDoubleClicked(object sender, EventArgs e)
        {
            this.RestoreFromTray();
        }

        private void HandleQuitClicked(object sender, EventArgs e)
        {
            // Quit from the tray menu behaves exactly like File Exit.
            this.HandleExitClicked(null, null);
        }

        /// <summary>
        /// Puts the screen into capture mode.
        /// </summary>
        private void TryEnterCaptureMode()
        {
            // Set before the size and state changes below, so the Resize events they raise are
            // ignored by MainForm_Resize.
            this.captureManager.IsCaptureMode = true;
            this.normalBounds = this.Bounds;
            this.Location = Screen.FromControl(this).Bounds.Location; // Mono can't maximize a window of fixed size
            // The size comes from the screen that currently holds the form, so on several monitors
            // only that screen is covered.
            this.ClientSize = Screen.FromControl(this).Bounds.Size;
            this.Opacity = 0.3;
            this.WindowState = FormWindowState.Maximized;
            this.FormBorderStyle = FormBorderStyle.None;
            this.menuBar.Visible = false;
            this.captureListPanel.Visible = false;
        }

        /// <summary>
        /// Finalises capture mode and restores the forms state to normal.
        /// </summary>
        private void FinaliseCaptureMode()
        {
            this.Opacity = 1.0;
            this.WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // The flag is checked because normalBounds is only set on entry to capture mode; it is
            // cleared last so Resize events from these changes do not send the window to the tray.
            if (this.captureManager.IsCaptureMode) this.Bounds = this.normalBounds;
            this.menuBar.Visible = true;
            this.captureListPanel.Visible = true;
            this.captureManager.IsCaptureMode = false;
        }

        private void MinimiseToTray()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                // Minimise to system tray
                this.Resize -= this.MainForm_Resize;
                // Resize is unhooked above so hiding and removing the taskbar entry does not
                // re-enter this method; RestoreFromTray hooks it again.
                this.ShowInTaskbar = false;
                this.Hide();

                if (!this.hasShownToolTip)
                {
                    // The argument is the balloon timeout in milliseconds.
                    this.trayIcon.ShowBalloonTip(500);
                    this.hasShownToolTip = true;
                }
            }
        }

        private void RestoreFromTray()
        {
            // Does nothing if the window is already shown in the normal state; Show comes before
            // resetting WindowState so the window is visible when it is restored.
            if (!this.Visible || this.WindowState != FormWindowState.Normal)
            {
                this.Show();
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;

                // Re-hooks the handler removed by MinimiseToTray, so the next minimise goes to the
                // tray again.
                this.Resize += this.MainForm_Resize;
            }
        }
    }
}
