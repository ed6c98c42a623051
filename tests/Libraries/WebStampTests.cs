/*
 * Runs the WebStamp client against a local postal services server. Each test instance copies the
 * data folder beside the test assembly into its own temporary folder and starts PostServicesServer
 * on that copy, and Dispose stops the server and deletes the copy. Clients come from Service,
 * which sends the hex SHA-1 of a password rather than the password itself. The tests check
 * catalogue filtering, previews against stored orders, copies with journals and receipts, and the
 * failure on a wrong password. Stored orders are counted as files under webstamp/orders in the
 * copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Quanotra.SelleVex.PostServices;
using Quanotra.SelleVex.WebStamp;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	// Each test runs the postal services stand-in on a copy of its example data (stubs/PostServices/data, copied
	// beside the tests), on the port of the endpoint wsws_soap_api_v3PortTest in App.config.
	public class WebStampTests : IDisposable
	{
		/// <summary>
		/// The GUID in "N" format (32 hex digits, no hyphens) gives every test instance its own
		/// folder, because xUnit builds a new class instance for each test.
		/// </summary>
		private readonly string folder = Path.Combine (Path.GetTempPath (), "webstamp-" + Guid.NewGuid ().ToString ("N"));
		private readonly PostServicesServer server;

		public WebStampTests()
		{
			var data = Path.Combine (Path.GetDirectoryName (typeof (WebStampTests).Assembly.Location), "data");
			foreach (var file in Directory.GetFiles (data, "*", SearchOption.AllDirectories))
			{
				// The part of the path after the data folder begins with a separator, so plain
				// concatenation mirrors the tree: data/webstamp/x becomes folder/webstamp/x.
				var copy = this.folder + file.Substring (data.Length);
				// File.Copy creates no missing directories, so each target directory is made
				// first.
				Directory.CreateDirectory (Path.GetDirectoryName (copy));
				File.Copy (file, copy);
			}
			// The server is given the copied folder, not the shipped data folder, and only after
			// every file has been copied.
			this.server = new PostServicesServer (this.folder, 18418);
		}

		public void Dispose()
		{
			// The server is stopped first, then the whole copy is deleted recursively, including
			// any orders stored during the test.
			this.server.Dispose ();
			Directory.Delete (this.folder, true);
		}

		private static WebStampService Service(string password = "secret")
		{
			// SHA-1 of the password's UTF-8 bytes, each byte written as two lowercase hex digits,
			// which gives a 40-character string.
			var hash = string.Concat (SHA1.Create ().ComputeHash (Encoding.UTF8.GetBytes (password)).Select (x => x.ToString ("x2")));
			return new WebStampService ("sample-app", "jane", hash, ServiceLanguage.FR);
		}

		private static OrderRequest Parcels() => new OrderRequest { ProductId = 201, Quantity = 2, Reference = "invoice 42" };

		/// <summary>
		/// Returns an empty array while the orders directory does not exist yet, so Assert.Empty
		/// holds before the first order is stored.
		/// </summary>
		private string[] StoredOrders() => Directory.Exists (Path.Combine (this.folder, "webstamp", "orders")) ? Directory.GetFiles (Path.Combine (this.folder, "webstamp", "orders")) : new string[0];

		[Fact]
		public void CataloguesAreFilteredByTheRequest()
		{
			var service = Service ();
			var abroad = service.GetCategories ().Single (x => x.Name == "Letters abroad");
			Assert.Equal (new[] { 101, 102 }, service.GetProducts (new ProductsRequest { Categories = new[] { 1 } }).Select (x => x.Number));
			Assert.Equal (new[] { 103 }, service.GetProducts (new ProductsRequest { CustomerType = CustomerType.Private }).Select (x => x.Number));
			Assert.Equal (new[] { 201 }, service.GetProducts (new ProductsRequest { PostProductNumber = 2001 }).Select (x => x.Number));
			Assert.Equal (new[] { "Letters abroad", "Letters Switzerland", "Parcels Switzerland" }, service.GetSortedProducts ().Keys);
			Assert.Equal (new[] { "Economy", "Priority" }, service.GetSortedProducts ()["Letters Switzerland"].Keys);
			Assert.Equal (new[] { "Europe", "World" }, service.GetZones (abroad).Select (x => x.Name));
			Assert.Equal (new[] { "France", "Germany", "United States" }, service.GetCountries (abroad).Select (x => x.Name));
			Assert.Equal (new[] { "Envelope abroad" }, service.GetMediaTypes (abroad).Select (x => x.Name));
			Assert.Equal (new[] { "60005678" }, service.GetLicences (2001).Select (x => x.Number));
			Assert.Equal (2, service.GetLicences ().Count ());
			Assert.Equal (CustomerType.Private, service.GetProductLists (CustomerType.Private).Single ().CustomerType);
			Assert.Throws<WebStampException> (() => service.GetLicences (9999));
		}

		[Fact]
		public void APreviewStoresNothingAndAnOrderIsStoredWithNewIds()
		{
			var service = Service ();
			var preview = service.NewOrderPreview (Parcels ());
			// Two parcels at 7.00 with the signature (1.50) that is not optional, and the small order surcharge (2.00).
			Assert.Equal ((0, 17f, 2f, 19f), (preview.OrderId, preview.ItemPrice * 2, preview.OrderAdditionPrice, preview.Price));
			// Preview stamps carry id 0, like the order id.
			Assert.Equal (new[] { 0, 0 }, preview.Stamps.Select (x => x.StampId));
			Assert.Empty (this.StoredOrders ());

			var order = service.NewOrder (Parcels ());
			// The stored order gets id 1 and the same total of 19 as the preview.
			Assert.Equal ((1, 19f, 2001, "invoice 42"), (order.OrderId, order.Price, order.PostProductNumber, order.Reference));
			Assert.Equal (new[] { 1, 2 }, order.Stamps.Select (x => x.StampId));
			Assert.Equal (0x89, order.Stamps.First ().PrintData[0]);  // PNG
			Assert.Single (this.StoredOrders ());
			Assert.Equal (DateTime.Today.AddDays (14), order.ValidUntil);

			// With order 1 and 2 as arguments, only stamp 2 is expected back.
			Assert.Equal (new[] { 2 }, service.PreviousOrder (1, 2).Stamps.Select (x => x.StampId));
			Assert.Equal (new[] { 1, 2 }, service.GetQueue (1).Stamps.Select (x => x.StampId));
			// Stamp ids keep counting across orders, so the second order gets 3 and 4.
			Assert.Equal (new[] { 3, 4 }, service.NewOrder (Parcels ()).Stamps.Select (x => x.StampId));
			// SetImage on a file that does not exist in the copy throws FileNotFoundException.
			Assert.Throws<FileNotFoundException> (() => Parcels ().SetImage (Path.Combine (this.folder, "logo.png"), System.Drawing.Imaging.ImageFormat.Png));
		}

		[Fact]
		public void CopiesAreNewOrdersThatTheJournalAndReceiptsList()
		{
			var service = Service ();
			var order = service.NewOrder (Parcels ());
			// A copy preview also reports order id 0.
			Assert.Equal (0, service.CopyOrderByIdPreview (order.OrderId).OrderId);
			var copy = service.CopyOrderById (order.OrderId, DateTime.Today.AddDays (1));
			// The copy is a new order with id 2 and the original's price.
			Assert.Equal ((2, order.Price), (copy.OrderId, copy.Price));
			Assert.Equal (new[] { 3, 4 }, copy.Stamps.Select (x => x.StampId));

			var journals = service.GetInfoJournal (new InfoJournalRequest { From = DateTime.Today, To = DateTime.Today }).Journals.ToList ();
			Assert.Equal (new[] { (1, 2, 19f), (2, 2, 19f) }, journals.Select (x => (x.OrderId, x.Quantity, x.TotalPrice)));
			// The copy was given tomorrow's date, yet it does not appear when the journal starts
			// tomorrow.
			Assert.Empty (service.GetInfoJournal (new InfoJournalRequest { From = DateTime.Today.AddDays (1) }).Journals);
			// Neither order shows up when the GUI source is asked for.
			Assert.Empty (service.GetInfoJournal (new InfoJournalRequest { Source = InfoJournalSource.GUI }).Journals);
			Assert.Equal (0x89, service.GetInfoReceipt (new InfoReceiptRequest { StampId = 4 }).Receipt[0]);
			Assert.Equal (0x89, service.GetInfoDeliveryReceipt (2).DeliveryReceipt[0]);
			// Copying an order id that does not exist throws.
			Assert.Throws<WebStampException> (() => service.CopyOrderById (9));
		}

		[Fact]
		public void AWrongPasswordGivesAWebStampException()
		{
			var error = Assert.Throws<WebStampException> (() => Service ("wrong").GetCategories ());
			Assert.Equal (-1, error.Code);  // Mono passes no numeric fault code.
			// A wrong password also makes NewOrder throw, and no order file is written.
			Assert.Throws<WebStampException> (() => Service ("wrong").NewOrder (Parcels ()));
			Assert.Empty (this.StoredOrders ());
		}
	}
}
