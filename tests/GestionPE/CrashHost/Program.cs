/* Test helper for GestionPE's crash report and its language: the report ends the process, and the
   program reads the language from its own command line (-lang=de after the button's name), so the
   test runs GestionPE's own Main (GestionPE.exe beside this program) in a process of its own. As a
   user would, this clicks the main window's button named by its argument once it and the module
   buttons are enabled, then answers the report's question (mail it?) Yes; where the window has no
   button of that name, it writes the texts of the window's buttons to standard output and closes
   the window. Once the program has ended the process, this ends it at once with the program's exit
   code: Mono then finalizes the windows and timers left open, and their finalizers can throw, which
   would report a second crash over the first. */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Quanotra.Tests.CrashHost
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			var gestionPE = Assembly.LoadFrom (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "GestionPE.exe"));
			bool clicked = false;
			// Looks at the windows on their own thread.
			Action user = () =>
			{
				var forms = Application.OpenForms.Cast<Form> ().Where (f => f.Visible).ToArray ();
				var question = forms.FirstOrDefault (f => f.GetType ().Name == "MessageBoxForm");
				// Only once the year's documents are looked up (the module buttons follow): till then another thread
				// of the program writes to the log, and of two lines written at once, one is lost.
				var main = forms.FirstOrDefault (f => f.GetType ().Name == "MainForm" && f.Controls.Find ("startSalairesButton", true).Single ().Enabled);
				var button = main?.Controls.Find (args[0], true).FirstOrDefault (b => b.Enabled);
				if (question != null)
				{
					question.Controls.OfType<Button> ().First ().PerformClick ();
				}
				else if (button != null && !clicked)
				{
					// Clicked from a timer of the window's thread, so that what the click throws goes
					// to the program's handler (what an invoked action throws stays with the invoke).
					clicked = true;
					var click = new Timer { Interval = 1 };
					click.Tick += (sender, e) =>
					{
						click.Stop ();
						((Button) button).PerformClick ();
					};
					click.Start ();
				}
				else if (main != null && main.Controls.Find (args[0], true).Length == 0 && !clicked)
				{
					clicked = true;
					Console.WriteLine (string.Join ("|", main.Controls.OfType<Button> ().Where (b => b.Visible).OrderBy (b => b.TabIndex).Select (b => b.Text)));
					main.Close ();
				}
			};
			var look = new System.Threading.Timer (_ =>
			{
				try
				{
					Application.OpenForms.Cast<Form> ().FirstOrDefault ()?.BeginInvoke (user);
				}
				catch (InvalidOperationException)
				{
					// No window yet, or the list of windows changed while it was read: looked at again.
				}
			}, null, 500, 500);
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Program._exit (Environment.ExitCode);
			gestionPE.EntryPoint.Invoke (null, null);
			GC.KeepAlive (look);
		}

		[DllImport ("libc")]
		static extern void _exit(int status);
	}
}
