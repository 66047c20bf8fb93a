/*
 * Drives the main window through its menus, its protected mouse and key handlers and its private
 * methods, which are reached by reflection through UiTest's Call, Field and Find. The tests check
 * the window and tray icon, hiding to the tray, the About dialog, captures saved to the install
 * folder and listed, and the paths handed to the desktop opener. A dialog is answered by a
 * WhenShown handler registered before the click that shows it. Opened paths are read back from the
 * log that UiTest's xdg-open script appends to.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlickrUpload.Tests {
	public class MainFormTests : UiTest {
		/// <summary>
		/// Handling pending events once lets the form finish showing before a test reads its
		/// controls.
		/// </summary>
		private static MainForm ShowMainForm() {
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static ToolStripItem MenuItem(MainForm form, string name) {
			return form.MainMenuStrip.Items[name];
		}

		private static ListView CaptureList(MainForm form) {
			return Find<ListView>(form, "captureListView");
		}

		/// <summary>
		/// Presses, drags and releases the left button on the form in capture mode, as the user does.
		/// </summary>
		private static void Drag(MainForm form, Point from, Point to) {
			// When both points are equal, no move is sent, so only a press and a release at one
			// point reach the form.
			Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
			if (to != from) Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
			Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
		}

		[Fact]
		public void StartShowsTheMainWindow() {
			using (MainForm form = ShowMainForm()) {
				Assert.True(form.Visible);
				Assert.Equal(AppConstants.ApplicationName, form.Text);
				Assert.Equal("Path", CaptureList(form).Columns[0].Text);
				Assert.True(Field<NotifyIcon>(form, "trayIcon").Visible);
			}
		}

		[Fact]
		public void ExitEndsTheProgram() {
			MainForm shown = null;
			WhenShown<MainForm>(form => {
				shown = form;
				MenuItem(form, "exitMenuItem").PerformClick();
			});
			// Invoking the entry point runs Main with its own message loop. Invoke returns only
			// after the exit click, made inside the WhenShown handler, ends that loop, and Main's
			// using block then disposes the form.
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
			Assert.True(shown.IsDisposed);
		}

		[Fact]
		public void HelpShowsAboutWithItsImage() {
			using (MainForm form = ShowMainForm()) {
				Image shown = null;
				WhenShown<AboutForm>(about => {
					shown = Find<PictureBox>(about, "aboutPictureBox").Image;
					Find<Button>(about, "btnOK").PerformClick();
				});
				MenuItem(form, "helpToolStripMenuItem").PerformClick();
				Assert.NotNull(shown);
			}
		}

		[Fact]
		public void MinimisingHidesToTheTrayAndDoubleClickRestores() {
			using (MainForm form = ShowMainForm()) {
				form.WindowState = FormWindowState.Minimized;
				// WaitFor handles events for up to three seconds until the minimised form is
				// hidden.
				Assert.True(WaitFor(() => !form.Visible));
				Assert.False(form.ShowInTaskbar);
				Assert.True(Field<bool>(form, "hasShownToolTip"));

				// A tray icon cannot be double-clicked from a test, so its handler is called
				// directly.
				Call(form, "HandleTrayIconDoubleClicked", null, EventArgs.Empty);
				Assert.True(form.Visible);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
			}
		}

		[Fact]
		public void CaptureSavesTheDraggedAreaAndListsIt() {
			using (MainForm form = ShowMainForm()) {
				Rectangle normal = form.Bounds;
				MenuItem(form, "fileMenuItem").PerformClick();
				// Capture mode is awaited until the form's client area covers the whole screen it
				// is on.
				Assert.True(WaitFor(() => form.RectangleToScreen(form.ClientRectangle).Contains(Screen.FromControl(form).Bounds)));
				Drag(form, new Point(30, 40), new Point(150, 100));
				Assert.Equal(normal.Size, form.Size);

				ListViewItem item = Assert.Single(CaptureList(form).Items.Cast<ListViewItem>());
				FileEventArgs saved = (FileEventArgs)item.Tag;
				Assert.Equal(saved.FileName, item.Text);
				Assert.Equal(AppConstants.InstallFolderPath, Path.GetDirectoryName(saved.FilePath));
				using (Image image = Image.FromFile(saved.FilePath)) {
					// Dragging from (30,40) to (150,100) gives 150-30 = 120 by 100-40 = 60 pixels.
					Assert.Equal(new Size(120, 60), image.Size);
				}
				Assert.True(Find<Panel>(form, "captureListPanel").Visible);
			}
		}

		[Fact]
		public void CaptureSavesNothingWithoutADragOrAfterEsc() {
			using (MainForm form = ShowMainForm()) {
				int files = Directory.GetFiles(AppConstants.InstallFolderPath, "*.png").Length;
				MenuItem(form, "fileMenuItem").PerformClick();
				// A release at the press point leaves a selection with no area, so nothing is
				// saved.
				Drag(form, new Point(30, 40), new Point(30, 40));

				MenuItem(form, "fileMenuItem").PerformClick();
				// Character 27 is Escape, which should leave capture mode before the drag that
				// follows.
				Call(form, "OnKeyPress", new KeyPressEventArgs((char)27));
				Drag(form, new Point(30, 40), new Point(150, 100));

				Assert.Empty(CaptureList(form).Items);
				Assert.Equal(files, Directory.GetFiles(AppConstants.InstallFolderPath, "*.png").Length);
			}
		}

		[Fact]
		public void CaptureCopiesTheScreenUnderTheSelectionInAnyDirection() {
			// The borderless red form covers screen points 100 to 400 across and 100 to 300 down.
			// About half a second of event handling lets it be drawn before the screen is copied.
			using (Form red = new Form { BackColor = Color.Red, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 100, 300, 200) }) {
				red.Show();
				for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
				ScreenCapturer capturer = new ScreenCapturer();
				FileEventArgs saved = null;
				capturer.FileSaved += (s, e) => saved = e;

				capturer.IsCaptureMode = true;
				// The selection starts at form point (200,150). It ends at (100,110), up and to
				// the left. Normalise makes it left 100, top 110, width 100 and height 40. The
				// frame drawn for (150,120) is erased by the next resize.
				capturer.SetRectangle(200, 150, 0, 0);
				capturer.ResizeSelection(red, 150, 120);
				capturer.ResizeSelection(red, 100, 110);
				capturer.DrawSelection(red);
				capturer.CaptureSelection();

				using (Bitmap image = new Bitmap(saved.FilePath)) {
					Assert.Equal(new Size(100, 40), image.Size);
					// Pixels (0,0) and (99,39) map to screen points (200,210) and (299,249), both
					// inside the red form.
					Assert.Equal(Color.Red.ToArgb(), image.GetPixel(0, 0).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), image.GetPixel(99, 39).ToArgb());
				}
			}
		}

		[Fact]
		public void ViewAndOpenFolderGoToTheDesktopsOpener() {
			using (MainForm form = ShowMainForm()) {
				// The path need not exist, because only its text is passed on to the opener.
				Call(form, "captureManager_FileSaved", null, new FileEventArgs("/tmp/a capture.png"));
				CaptureList(form).Items[0].Selected = true;

				int before = OpenedCount();
				Call(form, "ViewCapture", null, EventArgs.Empty);
				Assert.Equal("/tmp/a capture.png", Opened(before));

				before = OpenedCount();
				CaptureList(form).ContextMenuStrip.Items["openFolderMenuItem"].PerformClick();
				Assert.Equal(AppConstants.InstallFolderPath, Opened(before));
			}
		}
	}
}
