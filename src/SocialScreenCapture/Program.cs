using System;
using System.Windows.Forms;

namespace FlickrUpload {
	/// <summary>
	/// The program's entry point.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			// Disposed here, with its tray icon: under Mono the icon's finalizer hangs the exit.
			using (MainForm form = new MainForm()) {
				Application.Run(form);
			}
		}
	}
}
