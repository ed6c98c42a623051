/*
 * Checks the tracking client against a local server that serves the example data folder on port
 * 18417. One test reads a known shipment and then fetches the image, signature and transport
 * document it points to. The other checks what comes back for unknown identifiers. Each test
 * starts the server in a using block, so the server is stopped even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using Quanotra.SelleVex.PostServices;
using Quanotra.SelleVex.Tracking;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class TrackingTests
	{
		// The example data of the postal services' stand-in (stubs/PostServices/data, copied beside the tests), served
		// on the port of the endpoint TrackAndTraceDFUWSPort in App.config.
		private static readonly string Data = Path.Combine (Path.GetDirectoryName (typeof (TrackingTests).Assembly.Location), "data");

		private static PostServicesServer StartServer() => new PostServicesServer (Data, 18417);

		/// <summary>
		/// Reads the raw bytes the server holds for a kind (images, signatures, documents) and an
		/// id, so that downloads can be compared byte for byte.
		/// </summary>
		private static byte[] DataFile(string kind, string id) => File.ReadAllBytes (Path.Combine (Data, "tracking", kind, id));

		[Fact]
		public void TrackingServiceFindsAShipmentAndHandsOutItsImageSignatureAndTransportDocument()
		{
			using (StartServer ())
			{
				var service = new TrackingService ("user", "password", ServiceLanguages.Languages.fr);
				// Taken one second early so that the range check below still accepts a request
				// time stamped slightly before this line runs.
				var before = DateTime.Now.AddSeconds (-1);
				var shipment = service.ShipmentsSearch ("99.00.100001.00000001");

				Assert.Equal (("99.00.100001.00000001", "PRI", "CH", "4 Delivered", "1"), (shipment.ShipmentId, shipment.ShipmentProduct, shipment.Domain, shipment.Status.ToString (), shipment.ItemId));
				Assert.Equal (("Exemple SA", "Buchhaltung", "3011", "Bern"), (shipment.Customer.Name1, shipment.Recipient.Name2, shipment.Recipient.ZIP, shipment.PLOD.City));
				Assert.Equal ((2.5f, "kg", 40f, (UnitAttribute) null, "Books"), (shipment.Attributes.Weight.Value, shipment.Attributes.Weight.Unit, shipment.Attributes.Length.Value, shipment.Attributes.Volume, shipment.Attributes.Content));
				Assert.InRange (shipment.RequestTime, before, DateTime.Now);
				Assert.Equal (new[] { "Accepted", "Sorted", "Delivered" }, shipment.Events.Select (x => x.Text));
				Assert.Equal ((new DateTime (2025, 3, 3, 18, 40, 0), "1305 Penthalaz", 90.0), (shipment.Events[1].Time, shipment.Events[1].Place, shipment.Events[1].Image.Angle));
				// The first event carries no image, so Image is null rather than an empty object.
				Assert.Null (shipment.Events[0].Image);

				// The ids come from the parsed shipment, so these lines also check that the search
				// result links to the right files.
				Assert.Equal (DataFile ("images", "img-1001"), service.GetShipmentImage (shipment.Events[1].Image.Id));
				Assert.Equal (DataFile ("signatures", "sig-1001"), service.GetShipmentSignature (shipment.Events[2].Signature));
				Assert.Equal (DataFile ("documents", "doc-1001"), service.GetTransportDocument (shipment.TransportDocumentId));
			}
		}

		[Fact]
		public void AnUnknownShipmentIsNullAndAnUnknownDocumentAServiceException()
		{
			using (StartServer ())
			{
				var service = new TrackingService ("user", "password", ServiceLanguages.Languages.en);
				// An unknown shipment gives null, while an unknown document id throws, so callers
				// have to handle both forms.
				Assert.Null (service.ShipmentsSearch ("99.00.100001.99999999"));
				Assert.Throws<ServiceException> (() => service.GetTransportDocument (TransportDocumentId.FromId ("doc-9999")));
			}
		}
	}
}
