/*
 * Tests BarCodesService over HTTP against a PostServicesServer that answers from files. The server
 * is created as a field and stopped in Dispose, so each test instance starts its own on port
 * 18412. NewService signs in with fixed credentials, the franking number 60001234 and a sender in
 * Lausanne; NewItem builds a package for a fixed recipient carrying an NN_BETRAG of 1250, with the
 * prestation codes passed in. The tests read the catalogues, validate code combinations against
 * them, generate PNG labels, and check that error answers turn into ServiceError.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Quanotra.SelleVex.BarCodes;
using Quanotra.SelleVex.PostServices;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	// Each test starts the postal services stand-in on the example data folder (stubs/PostServices/data, copied
	// beside the tests) and on the port of the bar-code endpoint in App.config.
	public class BarCodesTests : IDisposable
	{
		private readonly PostServicesServer server = new PostServicesServer (Path.Combine (Path.GetDirectoryName (typeof (BarCodesTests).Assembly.Location), "data"), 18412);

		public void Dispose() => this.server.Dispose ();

		private static BarCodesService NewService(Languages language = Languages.fr)
		{
			var customer = new Customer { Name1 = "Acme SA", Street = "Rue du Lac 1", ZIP = "1003", City = "Lausanne" };
			return new BarCodesService ("user", "password", language, "60001234", customer);
		}

		private static PackageItem NewItem(string itemNumber, params string[] codes)
		{
			var recipient = new Recipient { Name1 = "Jane Doe", ZIP = "8001", City = "Zürich", AdditionalData = new[] { new AdditionalData (AdditionalDataType.NN_BETRAG, 1250) } };
			// ItemId is "item " plus the number, which is how the labels are matched back to their
			// items below.
			return new PackageItem { ItemId = "item " + itemNumber, ItemNumber = itemNumber, Recipient = recipient, Attributes = new LabelAttributes (PrestationRequest.createArray (codes)) };
		}

		[Fact]
		public void ReadsTheCataloguesOfTheServiceGroupsAndOfABasicService()
		{
			var service = NewService ();
			Assert.Equal (new[] { (ServiceGroupID.Colis, "Colis"), (ServiceGroupID.LettresEtranger, "Lettres étranger") },
				service.ReadServiceGroups ().Where ((x, i) => i == 0 || i == 4).Select (x => (x.Id, x.Description)));
			Assert.Equal (new[] { "PRI: PostPac Priority", "ECO: PostPac Economy" }, service.ReadBasicServices (ServiceGroupID.Colis).Select (x => string.Join (" ", x.Prestations) + ": " + x.Description));
			Assert.Equal (new[] { "SI", "N", "SP" }, service.ReadAdditionalServices (new PrestationRequest ("PRI")).Select (x => x.Name));
			Assert.Equal ("Remettre au voisin", service.ReadDeliveryInstructions (new PrestationRequest ("ECO")).Last ().Description);
			// Each tuple is the label size, the most services, the most delivery instructions, and
			// whether free text is allowed.
			Assert.Equal (new[] { (LabelSize.A5, 4, 2, true), (LabelSize.A6, 3, 1, true), (LabelSize.A7, 2, 1, false) },
				service.ReadLabelLayouts (ServiceGroupID.Colis).Select (x => (x.Size, x.MaxServices, x.MaxDeliveryInstructions, x.FreeTextAllowed)));
		}

		[Fact]
		public void ValidatesACombinationAgainstTheCatalogueAndTheLayout()
		{
			var service = NewService ();
			// PRI with SI and ZAW01 on A6 passes, and the result echoes the item id given.
			var valid = service.ValidateCombination ("parcel", LabelSize.A6, PrestationRequest.createArray ("PRI", "SI", "ZAW01"));
			Assert.Equal ((true, "parcel"), (valid.Success, valid.ItemId));

			// Economy with four more codes on the small A7 label gives two errors, the first
			// naming the code XY.
			var invalid = service.ValidateCombination ("parcel", LabelSize.A7, PrestationRequest.createArray ("ECO", "SI", "N", "SP", "XY"));
			Assert.False (invalid.Success);
			Assert.Equal (new[] { "E1002", "E1004" }, invalid.Errors.Select (x => x.ErrorCode));
			Assert.Equal ("XY does not go with PostPac Economy.", invalid.Errors[0].ErrorMessage);

			// With no codes the service returns its shared Failure instance.
			Assert.Same (BarCodeResult.Failure, service.ValidateCombination ("parcel", LabelSize.A6));
		}

		[Fact]
		public void GeneratesAPngLabelWithItsIdentCodePerItem()
		{
			var labels = NewService ().GenerateLabels (LabelSize.A6, LabelFormat.PNG, NewItem ("1", "PRI", "SI"), NewItem ("42", "ECO", "N")).ToList ();

			// Each ident code is 99, then the franking number 60001234, then the item number
			// padded to eight digits: 1 gives 996000123400000001.
			Assert.Equal (new[] { ("item 1", "996000123400000001"), ("item 42", "996000123400000042") }, labels.Select (x => (x.ItemId, x.IdentCode)));
			using (var png = new Bitmap (new MemoryStream (labels[1].Data)))
			{
				// A6 landscape (148 x 105 mm) at the default 300 dpi.
				Assert.Equal (new Size (1748, 1240), png.Size);
			}
		}

		[Fact]
		public void ErrorAnswersThrowServiceError()
		{
			var service = NewService ();
			// An unknown group and the German catalogue both come back as error E0001.
			var error = Assert.Throws<ServiceError> (() => service.ReadLabelLayouts (ServiceGroupID.VinoLog));
			Assert.Equal ("E0001", error.ErrorCode);
			Assert.Equal ("E0001", Assert.Throws<ServiceError> (() => NewService (Languages.de).ReadServiceGroups ()).ErrorCode);

			// Nine digits exceed the eight-digit item number and are refused before any label is
			// made.
			error = Assert.Throws<ServiceError> (() => service.GenerateLabel (LabelSize.A6, LabelFormat.PNG, NewItem ("123456789", "PRI")));
			Assert.Equal (("E2002", "The item number '123456789' is no number of 1 to 8 digits."), (error.ErrorCode, error.ErrorMessage));
		}
	}
}
