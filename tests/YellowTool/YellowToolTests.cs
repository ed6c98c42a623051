/*
 * Runs the tool's operations from the command line, from an argument file and from its main
 * window, against a server folder inside a new temporary root for each test. The constructor
 * points YELLOWCONNECTION_SERVER at that folder, and Dispose deletes the whole root. Each test
 * puts files on the server with Deliver, runs an operation through Execute or Result, and then
 * checks the files and result lines that the operation wrote. Before each run, Execute replaces
 * the static log with a StringWriter and sets standard input to an empty reader.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Quanotra.YellowTool;
using Quanotra.YellowTool.Dialogs;
using Xunit;

namespace Quanotra.Tests.YellowTool
{
	/// <summary>Runs YellowTool's operations against an e-bill server folder of each test's own.</summary>
	public class YellowToolTests : IDisposable
	{
		const string Biller = "41010000000000001";
		// The underscore in the folder name checks that ids are read from the file name alone.
		readonly string root = Path.Combine(Path.GetTempPath(), "yellow_" + Guid.NewGuid().ToString("N"));
		readonly string prefix;

		public YellowToolTests()
		{
			// FullName gives an absolute path, so assertions can build expected output paths with
			// Path.Combine(prefix, name).
			prefix = Directory.CreateDirectory(Path.Combine(root, "out")).FullName;
			// The variable is set for the whole process, and each test instance sets it to its own
			// root.
			Environment.SetEnvironmentVariable("YELLOWCONNECTION_SERVER", Path.Combine(root, "server"));
		}

		public void Dispose()
		{
			// The delete is recursive, so it removes the server folder, the output folder and any
			// result file.
			Directory.Delete(root, true);
		}

		/// <summary>Puts a file on the server, under biller/kind/state/date/type/name.</summary>
		void Deliver(string path, string content = "data")
		{
			// For example, Deliver("payer/new/<date>/PDF/a.pdf") writes
			// root/server/<Biller>/payer/new/<date>/PDF/a.pdf and creates any missing folders
			// first.
			string file = Path.Combine(root, "server", Biller, path);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, content);
		}

		static void Execute(params string[] args)
		{
			// The private static field is set by reflection, so log output from one run goes to
			// memory and does not carry into the next run.
			typeof(Program).GetField("log", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new StringWriter());
			Console.SetIn(new StringReader(""));
			Program.Execute(args, null);
		}

		string[] Result(string op, params string[] more)
		{
			string file = Path.Combine(root, "result.txt");
			// Arguments go in the order operation, user, password, biller, result file, followed
			// by any extra arguments.
			Execute(new[] { op, "user", "pw", Biller, file }.Concat(more).ToArray());
			return File.ReadAllLines(file);
		}

		string Uploaded(string type, string name)
		{
			// An uploaded invoice is expected under invoice/new, then today's date, then the file
			// type.
			return Path.Combine(root, "server", Biller, "invoice", "new", DateTime.Today.ToString("yyyy-MM-dd"), type, name);
		}

		[Fact]
		public void YbUploadDeliversBothFilesAndLogsTheId()
		{
			Directory.CreateDirectory(Path.Combine(root, "server", Biller));
			// The path has no extension; yb-upload is given this base path and uploads its .xml
			// and .pdf siblings.
			string path = Path.Combine(root, Biller + "_0000000042");
			File.WriteAllText(path + ".xml", "<yb/>");
			File.WriteAllText(path + ".pdf", "%PDF");

			Execute("yb-upload", "user", "pw", path);

			Assert.Equal("<yb/>", File.ReadAllText(Uploaded("XML", Biller + "_0000000042.xml")));
			Assert.True(File.Exists(Uploaded("PDF", Biller + "_0000000042.pdf")));
			// The log line is the part of the name after the underscore, then ";1" for success,
			// ending in CRLF.
			Assert.Equal("0000000042;1\r\n", File.ReadAllText(path + ".log"));
		}

		[Fact]
		public void YbUploadRefusedByTheServerLogsAFailure()
		{
			// No folder for the biller: the server refuses every file, and a dialog tells of it.
			string path = Path.Combine(root, Biller + "_0000000043");
			// This id starts with a letter, and the assertions expect it in the log exactly as
			// written.
			string upper = Path.Combine(root, Biller + "_F000000044");
			foreach (string invoice in new[] { path, upper })
			{
				File.WriteAllText(invoice + ".xml", "<yb/>");
				File.WriteAllText(invoice + ".pdf", "%PDF");
			}
			int dialogs = 0;
			// A Windows Forms timer ticks on the UI thread while a dialog's message loop runs;
			// each tick closes every open form and counts it.
			var timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					dialogs++;
					form.Close();
				}
			};
			timer.Start();

			Execute("yb-upload", "user", "pw", path, upper);
			timer.Dispose();

			// One dialog is expected per refused invoice, and each log records ";0".
			Assert.Equal(2, dialogs);
			Assert.Equal("0000000043;0\r\n", File.ReadAllText(path + ".log"));
			Assert.Equal("F000000044;0\r\n", File.ReadAllText(upper + ".log"));
		}

		[Fact]
		public void UploadDeliversEveryPath()
		{
			Directory.CreateDirectory(Path.Combine(root, "server", Biller));
			string a = Path.Combine(root, "a.xml"), b = Path.Combine(root, "b.xml");
			File.WriteAllText(a, "a");
			File.WriteAllText(b, "b");

			Execute("upload", "user", "pw", Biller, a, b);

			Assert.True(File.Exists(Uploaded("XML", "a.xml")));
			Assert.True(File.Exists(Uploaded("XML", "b.xml")));
		}

		[Fact]
		public void GetPayerListWritesEachDeliveryOfNewOrArchive()
		{
			Deliver("payer/new/2024-03-01/PDF/a.pdf");
			Deliver("payer/new/2024-03-01/RGXMLSIG/a.xml");
			Deliver("payer/new/2024-03-01/RGXMLSIG/b.xml");
			Deliver("payer/archive/2024-01-15/RGXMLSIG/old.xml");

			// Each line is date;count;type, so the two signature files delivered under the same
			// date give a count of 2.
			Assert.Equal(new[] { "2024-03-01;1;PDF", "2024-03-01;2;RGXMLSIG" }, Result("getpayerlist"));
			Assert.Equal(new[] { "2024-01-15;1;RGXMLSIG" }, Result("getpayerlist-archive"));
		}

		[Fact]
		public void GetAllPayerInvoicesSavesFilesAndMarksUncheckedXmlBad()
		{
			Deliver("payer/new/2024-03-01/RGXMLSIG/a_sig.xml", "<Verification State=\"ok\">");
			Deliver("payer/new/2024-03-01/PDF/a.pdf", "%PDF");

			// Without trustcheck, a signed XML is saved but reported as RGXMLbad, even when its
			// content says State="ok".
			Assert.Equal(new[]
			{
				"2024-03-01;PDF;" + Path.Combine(prefix, "a.pdf"),
				"2024-03-01;RGXMLbad;" + Path.Combine(prefix, "a_sig.xml"),
			}, Result("getallpayerinvoices", prefix));
			Assert.Equal("%PDF", File.ReadAllText(Path.Combine(prefix, "a.pdf")));
			Assert.True(File.Exists(Path.Combine(prefix, "a_sig.xml")));
		}

		[Fact]
		public void GetAllPayerInvoicesTrustCheckTrustsOnlyVerifiedSignatures()
		{
			Deliver("payer/archive/2024-02-01/RGXMLSIG/a_sig.xml", "<Verification State=\"ok\">");
			Deliver("payer/archive/2024-02-01/RGXMLSIG/b_sig.xml", "<Verification State=\"failed\">");
			Deliver("payer/new/2024-03-01/RGXMLSIG/c_sig.xml", "<Verification State=\"ok\">");

			// With trustcheck, State="ok" is reported as RGXMLSIG and "failed" as RGXMLbad; the
			// archive variant skips the file in new.
			Assert.Equal(new[]
			{
				"2024-02-01;RGXMLSIG;" + Path.Combine(prefix, "a_sig.xml"),
				"2024-02-01;RGXMLbad;" + Path.Combine(prefix, "b_sig.xml"),
			}, Result("getallpayerinvoices-trustcheck-archive", prefix));
			Assert.Equal(new[] { "2024-03-01;RGXMLSIG;" + Path.Combine(prefix, "c_sig.xml") }, Result("getallpayerinvoices-trustcheck", prefix));
		}

		[Fact]
		public void GetInvoiceListSavesNewOrArchivedInvoicesInTheCurrentDirectory()
		{
			// A random name keeps these files apart from anything else in the current directory
			// and lets cleanup delete only them.
			string name = Guid.NewGuid().ToString("N");
			Deliver("invoice/new/2024-03-01/XML/" + name + "-new.xml");
			Deliver("invoice/archive/2024-02-01/XML/" + name + "-old.xml");
			string current = Directory.GetCurrentDirectory();
			try
			{
				Execute("getinvoicelist", "user", "pw", Biller);
				// After the plain run, only the new invoice may be present.
				Assert.Equal(new[] { name + "-new.xml" }, Directory.GetFiles(current, name + "*").Select(Path.GetFileName));
				Execute("getinvoicelist-archive", "user", "pw", Biller);
				Assert.True(File.Exists(Path.Combine(current, name + "-old.xml")));
			}
			finally
			{
				Array.ForEach(Directory.GetFiles(current, name + "*"), File.Delete);
			}
		}

		[Theory]
		[InlineData("getprocessprotocollist", "protocol")]
		[InlineData("getregistrationlist", "registration")]
		public void ProtocolListsSaveNewOrArchivedFilesUnderPrefix(string op, string kind)
		{
			Deliver(kind + "/new/2024-03-01/XML/new.xml");
			Deliver(kind + "/archive/2024-02-01/XML/old.xml");

			Execute(op, "user", "pw", Biller, prefix);
			// Only new.xml is expected here, which shows the plain operation ignores the archive.
			Assert.Equal(new[] { "new.xml" }, Directory.GetFiles(prefix).Select(Path.GetFileName));
			Execute(op + "-archive", "user", "pw", Biller, prefix);
			Assert.True(File.Exists(Path.Combine(prefix, "old.xml")));
		}

		[Fact]
		public void TicketFileLinesAreTheArguments()
		{
			Deliver("payer/new/2024-03-01/PDF/a.pdf");
			// The accented result name, written in ISO-8859-1, checks that each line of the
			// argument file is read as one argument in that encoding.
			string result = Path.Combine(root, "résultat.txt");
			string ticket = Path.Combine(root, "job.ytticket");
			File.WriteAllLines(ticket, new[] { "getpayerlist", "user", "pw", Biller, result }, Encoding.GetEncoding("iso-8859-1"));
			Console.SetIn(new StringReader(""));

			// The assembly's entry point is invoked directly with "ticket" and the file path; this
			// does not go through Execute, so the log is not replaced.
			typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "ticket", ticket } });

			Assert.Equal(new[] { "2024-03-01;1;PDF" }, File.ReadAllLines(result));
		}

		[Fact]
		public void WindowExecuteButtonRunsTheOperation()
		{
			Deliver("registration/new/2024-03-01/CSV/reg.csv");
			using (var form = new MainForm())
			{
				form.Show();
				form.Controls["billerId"].Text = Biller;
				form.Controls["userId"].Text = "user";
				form.Controls["password"].Text = "pw";
				form.Controls["operation"].Text = "getregistrationlist";
				form.Controls["argument"].Text = prefix;
				// The click handler runs the operation with the form's field values, so the log
				// and input are reset here by hand.
				typeof(Program).GetField("log", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new StringWriter());
				Console.SetIn(new StringReader(""));

				((Button)form.Controls["execute"]).PerformClick();
			}

			Assert.True(File.Exists(Path.Combine(prefix, "reg.csv")));
		}
	}
}
