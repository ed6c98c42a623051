// Stand-in for the YellowConnection client of the e-bill server, which can't be had here. The server is a
// folder named by the environment variable YELLOWCONNECTION_SERVER, one subfolder per biller:
//   <biller>/<kind>/<new|archive>/<yyyy-MM-dd>/<file type>/<files>
// kind is "payer" (GetPayerList, GetPayerInvoices for RGXMLSIG, GetPayerPDFs for PDF), "invoice"
// (GetInvoiceList, GetInvoice; uploads land in invoice/new/<today>/<extension>), "protocol"
// (GetProcessProtocolList, GetProcessProtocol) or "registration" (GetRegistrationList, GetRegistration).
// A missing user name or password is refused; an upload for a biller with no folder fails file by file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace YellowConnection.YellowWorld.B2B
{
	public class Invoice
	{
		internal string FileName;
		internal string FileType;
		internal byte[] Data;
	}

	public class B2B
	{
		public class Report
		{
			public DateTime DeliveryDate { get; set; }
			public int Count { get; set; }
			public string FileType { get; set; }
		}

		public class ProtocolReport
		{
			public DateTime CreationDate { get; set; }
			public string FileType { get; set; }
		}

		public class DownloadFile
		{
			public string FileName { get; set; }
			public byte[] Data { get; set; }
		}

		public string UserName { get; set; }
		public string Password { get; set; }
		public string BillerID { get; set; }

		public void CreateCresusInvoice(IList invoices, string path)
		{
			AddInvoice(invoices, path);
		}

		public void CreateNativeInvoice(IList invoices, string path)
		{
			AddInvoice(invoices, path);
		}

		/// <summary>Delivers the invoices for BillerID and returns the file names that failed.</summary>
		public string[] UploadInvoice(IList invoices)
		{
			string folder = Folder(BillerID, "invoice", false);
			bool known = Directory.Exists(Path.Combine(Server, BillerID));
			List<string> failed = new List<string>();
			foreach (Invoice invoice in invoices)
			{
				if (!known)
				{
					failed.Add(invoice.FileName);
					continue;
				}
				string dir = Path.Combine(folder, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), invoice.FileType);
				Directory.CreateDirectory(dir);
				File.WriteAllBytes(Path.Combine(dir, invoice.FileName), invoice.Data);
			}
			return failed.ToArray();
		}

		public Report[] GetPayerList(string biller, bool archive)
		{
			return List(biller, "payer", archive);
		}

		public DownloadFile[] GetPayerInvoices(string biller, DateTime date, bool archive)
		{
			return Download(biller, "payer", date, archive, "RGXMLSIG");
		}

		public DownloadFile[] GetPayerPDFs(string biller, DateTime date, bool archive)
		{
			return Download(biller, "payer", date, archive, "PDF");
		}

		public Report[] GetInvoiceList(string biller, bool archive)
		{
			return List(biller, "invoice", archive);
		}

		public DownloadFile[] GetInvoice(string biller, DateTime date, bool archive)
		{
			return Download(biller, "invoice", date, archive, "*");
		}

		public ProtocolReport[] GetProcessProtocolList(string biller, bool archive)
		{
			return ProtocolList(biller, "protocol", archive);
		}

		public DownloadFile[] GetProcessProtocol(string biller, DateTime date, bool archive)
		{
			return Download(biller, "protocol", date, archive, "*");
		}

		public ProtocolReport[] GetRegistrationList(string biller, bool archive)
		{
			return ProtocolList(biller, "registration", archive);
		}

		public DownloadFile[] GetRegistration(string biller, DateTime date, bool archive)
		{
			return Download(biller, "registration", date, archive, "*");
		}

		private static void AddInvoice(IList invoices, string path)
		{
			invoices.Add(new Invoice
			{
				FileName = Path.GetFileName(path),
				FileType = Path.GetExtension(path).TrimStart('.').ToUpperInvariant(),
				Data = File.ReadAllBytes(path),
			});
		}

		private static string Server
		{
			get
			{
				string server = Environment.GetEnvironmentVariable("YELLOWCONNECTION_SERVER");
				if (string.IsNullOrEmpty(server))
				{
					throw new InvalidOperationException("No e-bill server: YELLOWCONNECTION_SERVER names no folder.");
				}
				return server;
			}
		}

		private string Folder(string biller, string kind, bool archive)
		{
			if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password))
			{
				throw new UnauthorizedAccessException("The e-bill server refuses a missing user name or password.");
			}
			return Path.Combine(Server, biller, kind, archive ? "archive" : "new");
		}

		private Report[] List(string biller, string kind, bool archive)
		{
			string folder = Folder(biller, kind, archive);
			if (!Directory.Exists(folder))
			{
				return new Report[0];
			}
			return (from day in Directory.GetDirectories(folder)
					from type in Directory.GetDirectories(day)
					orderby day, type
					select new Report
					{
						DeliveryDate = DateTime.ParseExact(Path.GetFileName(day), "yyyy-MM-dd", CultureInfo.InvariantCulture),
						Count = Directory.GetFiles(type).Length,
						FileType = Path.GetFileName(type),
					}).ToArray();
		}

		private ProtocolReport[] ProtocolList(string biller, string kind, bool archive)
		{
			return List(biller, kind, archive)
				.Select(r => new ProtocolReport { CreationDate = r.DeliveryDate, FileType = r.FileType })
				.ToArray();
		}

		private DownloadFile[] Download(string biller, string kind, DateTime date, bool archive, string type)
		{
			string day = Path.Combine(Folder(biller, kind, archive), date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			if (!Directory.Exists(day))
			{
				return new DownloadFile[0];
			}
			return (from dir in Directory.GetDirectories(day, type)
					from file in Directory.GetFiles(dir)
					orderby file
					select new DownloadFile { FileName = Path.GetFileName(file), Data = File.ReadAllBytes(file) }).ToArray();
		}
	}
}
