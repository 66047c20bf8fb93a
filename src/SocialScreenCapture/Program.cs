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
			Application.Run(new MainForm());
		}
	}
}
