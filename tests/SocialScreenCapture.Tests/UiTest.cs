using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlickrUpload.Tests {
	/// <summary>
	/// Base of the tests: the program's folder in a new temporary place, an xdg-open on the PATH that
	/// only writes down what it was asked to open, and dialogs driven as they are shown.
	/// </summary>
	public abstract class UiTest {
		protected static string OpenedLog;
		/// <summary>
		/// Shared and static, like the environment and the settings file, which is why tests do not
		/// run in parallel.
		/// </summary>
		protected static readonly List<string> Messages = new List<string>();

		/// <summary>
		/// Runs before any code of the tests, so that the program's folder is set before it is first read.
		/// </summary>
		[ModuleInitializer]
		internal static void Setup() {
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ssc-tests-" + Guid.NewGuid())).FullName;
			// A new temporary data folder per run, so captures and settings from other runs are
			// never seen.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			OpenedLog = Path.Combine(folder, "opened.log");
			// Appends each argument to the log, so tests can read what would have been opened
			// instead of launching anything.
			File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + OpenedLog + "'\n");
			Process.Start("chmod", "+x \"" + Path.Combine(folder, "xdg-open") + "\"").WaitForExit();
			// Put first on the PATH so this script is found before any real xdg-open.
			Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
			// Rethrows, so an exception in a handler fails the test instead of showing the Windows
			// Forms error dialog.
			Application.ThreadException += (s, e) => { throw new InvalidOperationException("Unhandled in the form", e.Exception); };
			Application.Idle += (s, e) => {
				// A message box is written down and closed.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
				if (box != null) {
					Messages.Add(Field<string>(box, "msgbox_text"));
					box.Close();
				}
			};
		}

		/// <summary>
		/// Each test begins with no settings and no message shown.
		/// </summary>
		protected UiTest() {
			File.Delete(AppConstants.PersistentFilePath);
			Messages.Clear();
		}

		/// <summary>
		/// Makes a new image file in the program's folder.
		/// </summary>
		protected static string NewImage(string name) {
			string path = Path.Combine(AppConstants.InstallFolderPath, name);
			using (Bitmap image = new Bitmap(8, 8)) image.Save(path, ImageFormat.Png);
			return path;
		}

		/// <summary>
		/// Runs the action once on the first form of the type shown from now on.
		/// </summary>
		protected static void WhenShown<T>(Action<T> action) where T : Form {
			EventHandler idle = null;
			idle = (s, e) => {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				// Unsubscribed before the action runs, because the action may open a modal dialog
				// whose loop raises Idle again.
				Application.Idle -= idle;
				action(form);
			};
			Application.Idle += idle;
		}

		/// <summary>
		/// Handles the window system's events until the condition holds, for three seconds at most.
		/// </summary>
		protected static bool WaitFor(Func<bool> condition) {
			// 60 rounds of 50 ms make the three seconds.
			for (int i = 0; i < 60 && !condition(); i++) {
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return condition();
		}

		protected static T Find<T>(Control form, string name) where T : Control {
			// Single throws when no control or more than one has the name.
			return (T)form.Controls.Find(name, true).Single();
		}

		protected static T Field<T>(object target, string name) {
			// Looks only at the runtime type's non-public instance fields; a private field
			// declared in a base class is not found.
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		protected static void Call(object target, string name, params object[] arguments) {
			// An overloaded name throws AmbiguousMatchException.
			target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
		}

		/// <summary>
		/// Waits for the last line that xdg-open was given after the given count of lines.
		/// </summary>
		protected static string Opened(int before) {
			// The opener runs in another process, so its line may arrive late; 100 tries of 50 ms
			// give about five seconds, then null.
			for (int i = 0; i < 100; i++) {
				string[] lines = File.Exists(OpenedLog) ? File.ReadAllLines(OpenedLog) : new string[0];
				if (lines.Length > before) return lines.Last();
				Thread.Sleep(50);
			}
			return null;
		}

		protected static int OpenedCount() {
			return File.Exists(OpenedLog) ? File.ReadAllLines(OpenedLog).Length : 0;
		}
	}
}

namespace System.Runtime.CompilerServices {
	/// <summary>
	/// Marks a module initializer (not in .NET Framework 4.8's library; the compiler and Mono know it).
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}
