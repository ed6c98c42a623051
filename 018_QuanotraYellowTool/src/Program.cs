/*
 * Turns an argument array into a single operation on a B2B client: uploading invoices, or
 * downloading payer lists, invoices, process protocols and registrations to disk. Main opens a
 * debug log and may replace the arguments with a file's lines. It then shows MainForm when there
 * are no arguments, or calls Execute directly. Execute dispatches on args[0]; positions 1 to 3
 * hold the user name, password and biller ID, and later positions hold paths, a summary file or a
 * target folder. AppLauncher runs Execute on a worker thread and records whether it succeeded. The
 * static log writer is opened in Main and used by most methods, so it must exist before Execute
 * runs.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Quanotra.YellowTool
{
	using Quanotra.YellowTool.Dialogs;
	
	using YellowConnection;
	using YellowConnection.YellowWorld.B2B;
	
	using System.Windows.Forms;

	public class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the thread that runs the message
		/// loop.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault (false);

			// The debug log is created in the current directory and overwrites any earlier one.
			tempFileName = "yellowtool-debug.log";
			log = new System.IO.StreamWriter (tempFileName);
			log.WriteLine ("YellowTool, Debug Build.\nCommand line arguments:");
			for (int i = 0; i < args.Length; i++)  {
				// Index 2 is the password position, so it is masked in the log.
				log.WriteLine("{0}: >>{1}<<", i, i == 2 ? "***" : args[i]);
			}
			log.WriteLine ();
			
			// If the first argument is "ticket", fill args with the lines of the file
			// named by the second argument:
			if (args.Length == 2 && args[0] == "ticket") {
				// The lines are read as ISO-8859-1 with one argument per line, so the file must
				// follow the same positional layout as a command line.
				args = ReadFileLinesIsoLatin(args[1]);
			}

			// No arguments opens the form, and so does a file with no lines. The form's Execute
			// button then builds its own array.
			if (args.Length == 0) {				
				MainForm form = new MainForm ();
				Application.EnableVisualStyles ();
				Application.Run (form);
			}else{
				// Execute returns at once when fewer than four arguments are given.
				Execute (args, null);				
				log.WriteLine ("Done");
				log.Flush();
				log.Close ();
			}
		}

		/// <summary>
		/// Holds the arguments for one Execute run on a worker thread. That thread writes success
		/// and done, and other threads read them through the properties.
		/// </summary>
		public class AppLauncher
		{
			public AppLauncher(string[] args, System.Windows.Forms.Form form, bool exitWhenFinished)
			{
				this.args = args;
				this.form = form;
				this.exitWhenFinished = exitWhenFinished;
			}


			public bool Success
			{
				get
				{
					return this.success;
				}
			}

			private bool Done
			{
				get
				{
					return this.done;
				}
			}

			public System.Threading.Thread Thread
			{
				get
				{
					return this.thread;
				}
				set
				{
					this.thread = value;
				}
			}

			/// <summary>
			/// Only errors derived from SystemException are logged and turned into success = false.
			/// Any other exception type leaves the method before done is set.
			/// </summary>
			public void ExecuteAndExit()
			{
				try
				{
					// The form is passed only if it is a WaitForm. Any other Form type becomes
					// null through as, and progress messages are then skipped.
					Program.Execute(this.args, this.form as WaitForm);
					this.success = true;
				}
				catch (System.SystemException e)
				{
					Program.log.WriteLine(e.Message);
					Program.log.WriteLine(e.StackTrace);
					Program.log.WriteLine(e.ToString());
					this.success = false;
				}
				this.done = true;

				if (this.exitWhenFinished)
				{
					// Application.Exit tells the message loops to end, so a GUI run closes once
					// the work finishes.
					Application.Exit();
				}
			}

			private string[] args;
			private bool success;
			private bool exitWhenFinished;
			private System.Windows.Forms.Form form;
			private System.Threading.Thread thread;
			/// <summary>
			/// Marked volatile so that other threads see the worker's write.
			/// </summary>
			private volatile bool done;
		}

		/// <summary>
		/// Starts ExecuteAndExit on a new foreground thread and returns at once. The caller can
		/// join launcher.Thread or read Success later.
		/// </summary>
		public static AppLauncher Launch(System.Windows.Forms.Form form, string[] args, bool exitWhenFinished)
		{
			AppLauncher launcher = new AppLauncher(args, form, exitWhenFinished);

			launcher.Thread = new System.Threading.Thread(new System.Threading.ThreadStart(launcher.ExecuteAndExit));
			launcher.Thread.Start();

			return launcher;
		}
		
		/// <summary>
		/// Win32 imports used to show or hide the console window of the process. GetConsoleWindow
		/// gives a null handle when there is no console.
		/// </summary>
		[DllImport ("user32.dll")] 
		private static extern int ShowWindow (System.IntPtr handle, int show_state);
		
		[DllImport ("kernel32.dll")] 
		private static extern System.IntPtr GetConsoleWindow ();
		
		/// <summary>
		/// Show-state values for ShowWindow: 1 shows the window normally and 0 hides it.
		/// </summary>
		const int SW_SHOWNORMAL = 1;
		const int SW_HIDE       = 0;
		
		private static void HideConsoleWindow ()
		{
			System.IntPtr hwnd = GetConsoleWindow ();
			ShowWindow (hwnd, SW_HIDE);
		}
		
		private static void ShowConsoleWindow ()
		{
			System.IntPtr hwnd = GetConsoleWindow ();
			ShowWindow (hwnd, SW_SHOWNORMAL);
		}

		public static System.IO.TextWriter Log
		{
			get
			{
				return log;
			}
		}
		
		public static void Execute (string[] args, WaitForm form)
		{
			// Index 3 is the lowest position every branch reads, so shorter arrays are ignored
			// without a message.
			if (args.Length < 4) {
				return;
			}

			B2B b2b = new B2B();
						
			string operation = args[0];
			
			if (operation == "yb-upload") {
				b2b.UserName = args[1];
				b2b.Password = args[2];
				b2b.BillerID = "?"; //not used

				// Every argument after the password is an upload path; for example, four arguments
				// give one path.
				string[] paths = new string[args.Length - 3];
				Array.Copy(args, 3, paths, 0, paths.Length);
				
				UploadCresusInvoices(form, b2b, paths);
			}
			
			
			// These lines run for every operation that reaches this point, and args[3] is taken as
			// the biller ID.
			b2b.UserName = args[1];
			b2b.Password = args[2];
			b2b.BillerID = args[3];
			
			if (operation == "upload") {
				// For upload, paths start at index 4, after the biller ID; for example, six
				// arguments give two paths.
				string[] paths = new string[args.Length - 4];
				Array.Copy(args, 4, paths, 0, paths.Length);
				
				UploadNativeInvoices(b2b, paths);
			}

			// Each operation name and its -archive variant share a branch. The suffix only sets
			// the archive flag passed to the client.
			if (operation == "getpayerlist" || operation == "getpayerlist-archive") {
				bool archive = operation.EndsWith("-archive");

				string e_bill = b2b.BillerID;
				string logfile = args[4];

				DownloadPayerList(form, b2b, archive, e_bill, logfile);

			}
			
			if (operation == "getallpayerinvoices" || 
				operation == "getallpayerinvoices-trustcheck" || 
	    		operation == "getallpayerinvoices-archive" ||
				operation == "getallpayerinvoices-trustcheck-archive") {
				// Both flags come from the name. For example,
				// getallpayerinvoices-trustcheck-archive sets both, while getallpayerinvoices sets
				// neither. args[4] names the summary file and args[5] the download folder.
				bool trust = operation.Contains("-trustcheck");
				bool archive = operation.EndsWith("-archive");

				string e_bill = b2b.BillerID;
				string logfile = args[4];
				string prefix = args[5];

				DownloadPayerInvoices(form, b2b, trust, archive, e_bill, logfile, prefix);
			}
			
			if (operation == "getinvoicelist" || operation == "getinvoicelist-archive") {
				bool archive = operation.EndsWith("-archive");

				DownloadInvoiceList(form, b2b, archive);
			}
			
			if (operation == "getprocessprotocollist" || operation == "getprocessprotocollist-archive") {
				bool archive = operation.EndsWith("-archive");
				// args[4] is the folder the downloaded files are written under.
				string prefix = args[4];

				DownloadProcessProtocolList(form, b2b, prefix, archive);
			}
			
			if (operation == "getregistrationlist" || operation == "getregistrationlist-archive") {
				bool archive = operation.EndsWith("-archive");
				string prefix = args[4];

				DownloadRegistrationList(form, b2b, prefix, archive);
			}
			
			// The console is shown, and Execute waits for a line on standard input before
			// returning.
			ShowConsoleWindow();
			log.WriteLine ("Done, '{0}'.", operation);
			Console.ReadLine();
		}
		
		/// <summary>
		/// Builds one invoice list from all the paths and uploads it in a single call. Each entry
		/// of the returned error array is logged; an empty array logs nothing.
		/// </summary>
		private static void UploadNativeInvoices(B2B b2b, string[] paths)
		{
			System.Collections.ArrayList invoices = new System.Collections.ArrayList ();
				
			foreach (string path in paths)  {
				b2b.CreateNativeInvoice (invoices, path);
			}
				
			string[] errors = b2b.UploadInvoice (invoices);
			if (errors.Length > 0)  {
				log.WriteLine ("Error: {0} failed invoice(s):", errors.Length);
				foreach (string path in errors)  {
					log.WriteLine ("  {0}", path);
				}
			}
		}

		/// <summary>
		/// For each delivery report in the payer list, downloads the signed-XML or PDF files for
		/// that date and writes them under prefix. It also appends one ISO-8859-1 line per file to
		/// the summary file, holding the date, the type and the path.
		/// </summary>
		private static void DownloadPayerInvoices(WaitForm form, B2B b2b, bool trust, bool archive, string e_bill, string logfile, string prefix)
		{
			using (var output = new System.IO.StreamWriter(logfile, false, System.Text.Encoding.GetEncoding("iso-8859-1")))
			{
				B2B.Report[] reports = b2b.GetPayerList(e_bill, archive);
				foreach (B2B.Report report in reports)  {
					int day = report.DeliveryDate.Day;
					int month = report.DeliveryDate.Month;
					int year = report.DeliveryDate.Year;
					// The format order {2}-{1}-{0} gives year-month-day, with the year padded to
					// four digits and the day and month to two.
					log.WriteLine ("{2}-{1}-{0}, {3} files, {4} format", day.ToString ("00"), month.ToString ("00"), year.ToString ("0000"), report.Count, report.FileType);
					
					if (report.FileType == "RGXMLSIG")  {
						B2B.DownloadFile[] files = b2b.GetPayerInvoices(e_bill, report.DeliveryDate, archive);
						foreach (B2B.DownloadFile file_ref in files)  {
							// Entries that lack a name or data are skipped.
							if (!(file_ref.FileName == null || file_ref.Data == null))  {
								if (form != null)  {
									form.Message = report.DeliveryDate.ToShortDateString() + " " + file_ref.FileName;
								}
								
								// Throws if the name would resolve outside prefix, which ends the
								// whole download and leaves the summary as written so far.
								string wanted_path = CombineDownloadPath (prefix, file_ref.FileName);

								// trusted becomes true only when trust checking is on, the file
								// ends in _sig.xml and it contains the ok verification marker.
								// Otherwise the summary line carries RGXMLbad instead of the
								// report type.
								bool trusted = false;
								WriteDownloadFile(file_ref, wanted_path);
								if (wanted_path.ToLowerInvariant().EndsWith("_sig.xml") && trust) {
									// The marker is searched in the file as saved on disk, after
									// it has been written.
									string content = System.IO.File.ReadAllText(wanted_path);
									if (content.Contains("<Verification State=\"ok\">")) {
										trusted = true;
									} else {
										trusted = false;
									}
								}

								// Debug
								log.WriteLine ("- XML File {0}, {1} bytes.", file_ref.FileName, file_ref.Data.Length);
								output.WriteLine("{2}-{1}-{0};{3};{4}", day.ToString("00"), month.ToString("00"), year.ToString("0000"), trusted ? report.FileType : "RGXMLbad", wanted_path);
							}
						}
					}
					
					if (report.FileType == "PDF")  {
						B2B.DownloadFile[] files = b2b.GetPayerPDFs(e_bill, report.DeliveryDate, archive);
						foreach (B2B.DownloadFile file_ref in files)  {
							if (!(file_ref.FileName == null || file_ref.Data == null))  {
								if (form != null)  {
									form.Message = report.DeliveryDate.ToShortDateString() + " " + file_ref.FileName;
								}
								
								
								// Debug
								string wanted_path = CombineDownloadPath (prefix, file_ref.FileName);
								log.WriteLine ("- PDF File {0}, {1} bytes.", file_ref.FileName, file_ref.Data == null ? -1 : file_ref.Data.Length);
								// For PDFs the summary line is written before the file itself.
								output.WriteLine("{2}-{1}-{0};{3};{4}", day.ToString("00"), month.ToString("00"), year.ToString("0000"), report.FileType, wanted_path);
								
								WriteDownloadFile(file_ref, wanted_path);
							}
						}
					}
				}
			} // using
		}

		/// <summary>
		/// Writes one summary line per delivery report, holding the date, file count and type,
		/// without downloading any files. form is not used.
		/// </summary>
		private static void DownloadPayerList(WaitForm form, B2B b2b, bool archive, string e_bill, string logfile)
		{
			using (var output = new System.IO.StreamWriter(logfile, false, System.Text.Encoding.GetEncoding("iso-8859-1")))
			{
				B2B.Report[] reports = b2b.GetPayerList(e_bill, archive);
				foreach (B2B.Report report in reports)  {
					int day = report.DeliveryDate.Day;
					int month = report.DeliveryDate.Month;
					int year = report.DeliveryDate.Year;
					log.WriteLine ("{2}-{1}-{0}, {3} files, {4} format", day.ToString ("00"), month.ToString ("00"), year.ToString ("0000"), report.Count, report.FileType);
					output.WriteLine("{2}-{1}-{0};{3};{4}", day.ToString("00"), month.ToString("00"), year.ToString("0000"), report.Count, report.FileType);
				}
			}
		}
		
		/// <summary>
		/// Each path is a base name without extension; its .xml and .pdf files are uploaded
		/// together in one batch. Afterwards every path gets a path.log file holding its id and 1
		/// or 0, and each failed path also shows a message box.
		/// </summary>
		private static void UploadCresusInvoices(WaitForm form, B2B b2b, string[] paths)
		{
			List<string> failures = new List<string>();
			failures.AddRange(paths);
			List<Invoice> invoices = new List<Invoice>();

			string MessageForManager = "";
			
			// Consider that everything failed until we've actually uploaded everything much later.
			try
			{
				foreach (string path in paths)
				{
					string name = System.IO.Path.GetFileName(path);
					// The file name must be 17 characters, then a character that must be an
					// underscore, then 10 characters, 28 in all. A shorter name makes Substring
					// throw, and a longer one fails the equality check; both cases end in the
					// catch below.
					string eBill = name.Substring(0, 17);
					string invoiceId = name.Substring(18, 10);
					if (eBill + "_" + invoiceId != name)
					{
						throw new System.ApplicationException(
							string.Format("Invalid file name: {0}", name)
							);
					}
					
					// BillerID is set from each file name just before that path's two invoices are
					// created.
					b2b.BillerID = eBill;
					b2b.CreateCresusInvoice(invoices, path+".xml");
					b2b.CreateCresusInvoice(invoices, path+".pdf");
				}
				// Each path adds two invoice files, so half the count is the number of paths.
				log.WriteLine ("UploadInvoice, {0} invoice files, {1} invoices", invoices.Count, invoices.Count / 2);
				string[] errors = b2b.UploadInvoice (invoices);
				log.WriteLine("Done, {0} failures", errors.Length);
				
				// A path stays failed if its .xml or its .pdf failed.
				List<string> pdfFailures = new List<string>(failures);

				// remove successful .xml
				RemoveSuccessfulUploads(failures, errors, ".xml");

				// remove successful .pdf
				RemoveSuccessfulUploads(pdfFailures, errors, ".pdf");
				// failures now holds the paths whose .xml failed plus those whose .pdf failed. A
				// path that failed both appears twice, which Contains below treats like once.
				failures.AddRange(pdfFailures);
			}
			catch (System.Exception e)
			{
				// The exception text becomes the message shown for each failed path. failures
				// still holds every path unless the upload step was reached.
				MessageForManager = e.Message;
				log.WriteLine(e.Message);
				log.WriteLine(e.StackTrace);
			}
			finally
			{
				// Now we write the log files.
				foreach (string path in paths)  {
					// One log per path, overwritten on each run, holding a single line of id;1 for
					// success or id;0 for failure.
					string log_path = path + ".log";

					using (var output = new StreamWriter(log_path, false, System.Text.Encoding.GetEncoding("iso-8859-1")))
					{
						if (failures.Contains(path))
						{
							// Failures reported by the upload itself carry no exception text, so a
							// generic message is shown.
							if (string.IsNullOrEmpty(MessageForManager))
							{
								MessageForManager = "Erreur non précisée.";
							}
							
							string[] lines_err = MessageForManager.Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
							if (lines_err.Length > 5)
							{
								lines_err[5] = "...";
								MessageForManager = string.Join("\r\n", lines_err, 0, System.Math.Min(lines_err.Length, 6));
							}
							System.Windows.Forms.MessageBox.Show(
								MessageForManager,
								"Crésus YellowTool - Erreur avec E-finance",
								MessageBoxButtons.OK, MessageBoxIcon.Error
							);
							
							// The id is the text after the underscore of the file name.
							output.Write("{0}", System.IO.Path.GetFileName(path).Split('_')[1]);
							output.Write(";");
							output.Write("0\r\n");
						}
						else
						{
							output.Write("{0}", System.IO.Path.GetFileName(path).Split('_')[1]);
							output.Write(";");
							output.Write("1\r\n");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Keeps an entry only if its path plus extension ends with one of the failed names, both
		/// lowercased; i moves on only when the entry stays, since RemoveAt shifts the rest down.
		/// </summary>
		private static void RemoveSuccessfulUploads(List<string> failures, string[] failed, string extension)
		{
			for (int i = 0; i < failures.Count; )  {
				string src_path = (failures[i] + extension).ToLower();
				bool found = false;
				foreach (string failed_path in failed)  {
					// Matching by suffix works whether errors holds bare file names or full paths:
					// for example, dir\X_1 with .xml matches a failed name x_1.xml.
					if (src_path.EndsWith (failed_path.ToLower()))  {
						found = true;
						break;
					}
				}
				if (found)  {
					i++;
				}  else  {
					failures.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Downloads the invoices of every report with a nonzero count for the current biller into
		/// the current directory.
		/// </summary>
		private static void DownloadInvoiceList(WaitForm form, B2B b2b, bool archive)
		{
			B2B.Report[] reports = b2b.GetInvoiceList(b2b.BillerID, archive);
			foreach (B2B.Report report in reports)  {
				// Non-archive listings are marked as new in the log.
				log.WriteLine ("{0}, {1} files, {2} format{3}", report.DeliveryDate.ToShortDateString(), report.Count, report.FileType, archive ? "" : ", *** new ***");
				if (report.Count > 0)  {
					B2B.DownloadFile[] downloaded = b2b.GetInvoice (b2b.BillerID, report.DeliveryDate, archive);
					WriteDownloadFiles(downloaded, System.IO.Directory.GetCurrentDirectory());
				}
			}
		}
		
		/// <summary>
		/// For each protocol report, fetches the files for its creation date and writes them under
		/// prefix.
		/// </summary>
		private static void DownloadProcessProtocolList(WaitForm form, B2B b2b, string prefix, bool archive)
		{
			B2B.ProtocolReport[] reports = b2b.GetProcessProtocolList(b2b.BillerID, archive);
			foreach (B2B.ProtocolReport report in reports)  {
				// Debug
				log.WriteLine ("{0}, {1} format{2}", report.CreationDate.ToShortDateString(), report.FileType, archive ? "" : ", *** new ***");

				B2B.DownloadFile[] downloaded = b2b.GetProcessProtocol(b2b.BillerID, report.CreationDate, archive);
				WriteDownloadFiles(downloaded, prefix);
			}
		}
		
		/// <summary>
		/// Works the same way as the protocol download, but for registrations.
		/// </summary>
		private static void DownloadRegistrationList(WaitForm form, B2B b2b, string prefix, bool archive)
		{
			B2B.ProtocolReport[] reports = b2b.GetRegistrationList(b2b.BillerID, archive);
			foreach (B2B.ProtocolReport report in reports)  {
				// Debug
				log.WriteLine ("{0}, {1} format{2}", report.CreationDate.ToShortDateString(), report.FileType, archive ? "" : ", *** new ***");

				B2B.DownloadFile[] downloaded = b2b.GetRegistration(b2b.BillerID, report.CreationDate, archive);
				WriteDownloadFiles(downloaded, prefix);
			}
		}
		
		private static string[] ReadFileLinesIsoLatin(string file_name)
		{
			return ReadFileLines(file_name, System.Text.Encoding.GetEncoding("iso-8859-1"));
		}
		
		/// <summary>
		/// Line endings are stripped, so an empty file gives an empty array.
		/// </summary>
		private static string[] ReadFileLines(string file_name, System.Text.Encoding encoding)
		{
			List<string> result = new List<string>();
			
			using (System.IO.StreamReader reader = new System.IO.StreamReader (file_name, encoding))  {
				while (true)  {
					string line = reader.ReadLine ();
					if (line == null)  break;
					result.Add (line);
				}
			}
			
			return result.ToArray ();
		}
		
		/// <summary>
		/// Writes each file that has both a name and data under path_prefix, replacing any existing
		/// file of that name.
		/// </summary>
		private static void WriteDownloadFiles(B2B.DownloadFile[] files, string path_prefix)
		{
			foreach (B2B.DownloadFile file_ref in files)  {
				if (!(file_ref.FileName == null || file_ref.Data == null))  {
					log.WriteLine ("Writing '{0}' to '{1}'", file_ref.FileName, path_prefix);
					string wanted_path = CombineDownloadPath (path_prefix, file_ref.FileName);
					WriteDownloadFile(file_ref, wanted_path);
				}
			}
		}
		
		/// <summary>
		/// Resolves file_name against prefix, using the current directory when prefix is empty, and
		/// throws IOException if the full path is not inside that base. For example, prefix out
		/// with name ..\x.xml resolves next to out and is rejected. The path returned is the plain
		/// Combine result, not the full path.
		/// </summary>
		private static string CombineDownloadPath(string prefix, string file_name)
		{
			string path = System.IO.Path.Combine (prefix, file_name);
			string base_dir = System.IO.Path.GetFullPath (string.IsNullOrEmpty (prefix) ? "." : prefix);
			string full_path = System.IO.Path.GetFullPath (System.IO.Path.Combine (base_dir, file_name));
			string sep = System.IO.Path.DirectorySeparatorChar.ToString ();
			// The trailing separator keeps a sibling folder such as outer from passing the check
			// for out.
			string base_with_sep = base_dir.EndsWith (sep) ? base_dir : base_dir + sep;
			if (!full_path.StartsWith (base_with_sep, StringComparison.OrdinalIgnoreCase))  {
				throw new System.IO.IOException (string.Format ("Invalid download file name: {0}", file_name));
			}
			return path;
		}
		
		private static void WriteDownloadFile(B2B.DownloadFile f, string path)
		{
			// FileMode.Create truncates an existing file, and disposing the writer closes the
			// stream.
			using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter (new System.IO.FileStream(path, System.IO.FileMode.Create))) {
				bw.Write (f.Data);
			}
		}
		
		/// <summary>
		/// Opened in Main; the methods above write to it without checking it first.
		/// </summary>
		static System.IO.TextWriter log;
		static string tempFileName;
	}
}
