// Stand-in for the postal bar-code web service (BarcodePortType) that Quanotra.SelleVex.BarCodes (012) calls; the
// provider's service is not to be had here. Its catalogues are files in <data folder>/barcode/, each the part's
// own reply type serialized with XmlSerializer:
//   ServiceGroups.<language>.xml, BasicServices.<group>.<language>.xml, AdditionalServices.<group>.<language>.xml,
//   DeliveryInstructions.<group>.<language>.xml, LabelLayouts.<group>.xml
// (group: the ServiceGroupID, language: de, fr, it or en). A combination is checked against them, and a label is
// a PNG of the layout's size that holds the addresses, the codes and the ident code as text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Quanotra.SelleVex.BarCodes.PostBarCodeService;

namespace Quanotra.SelleVex.PostServices
{
	// The server's copy of BarcodePortType: the same names and actions, without the asynchronous pairs.
	[ServiceContract (Namespace = "https://www.mypostbusiness.ch/wsbc/barcode/v2_0", Name = "BarcodePortType")]
	internal interface IBarcodePortType
	{
		[OperationContract (Action = "ValidateCombination", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ValidateCombinationResponse1 ValidateCombination(ValidateCombinationRequest request);

		[OperationContract (Action = "GenerateLabel", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		GenerateLabelResponse1 GenerateLabel(GenerateLabelRequest request);

		[OperationContract (Action = "ReadServiceGroups", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ReadServiceGroupsResponse1 ReadServiceGroups(ReadServiceGroupsRequest request);

		[OperationContract (Action = "ReadBasicServices", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ReadBasicServicesResponse1 ReadBasicServices(ReadBasicServicesRequest request);

		[OperationContract (Action = "ReadAdditionalServices", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ReadAdditionalServicesResponse1 ReadAdditionalServices(ReadAdditionalServicesRequest request);

		[OperationContract (Action = "ReadDeliveryInstructions", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ReadDeliveryInstructionsResponse1 ReadDeliveryInstructions(ReadDeliveryInstructionsRequest request);

		[OperationContract (Action = "ReadLabelLayouts", ReplyAction = "*"), XmlSerializerFormat (SupportFaults = true)]
		ReadLabelLayoutsResponse1 ReadLabelLayouts(ReadLabelLayoutsRequest request);
	}

	[ServiceBehavior (InstanceContextMode = InstanceContextMode.Single)]
	internal sealed class BarCodeService : IBarcodePortType
	{
		public BarCodeService(string folder)
		{
			this.folder = Path.Combine (folder, "barcode");
		}

		public ReadServiceGroupsResponse1 ReadServiceGroups(ReadServiceGroupsRequest request)
		{
			var items = this.Items<ReadServiceGroupsResponse> ($"ServiceGroups.{request.ReadServiceGroups.Item}", x => x.Items);
			return new ReadServiceGroupsResponse1 { ReadServiceGroupsResponse = new ReadServiceGroupsResponse { Items = items } };
		}

		public ReadBasicServicesResponse1 ReadBasicServices(ReadBasicServicesRequest request)
		{
			var read = request.ReadBasicServices;
			var items = this.Items<ReadBasicServicesResponse> ($"BasicServices.{read.ServiceGroupID}.{read.Language}", x => x.Items);
			return new ReadBasicServicesResponse1 { ReadBasicServicesResponse = new ReadBasicServicesResponse { Items = items } };
		}

		public ReadLabelLayoutsResponse1 ReadLabelLayouts(ReadLabelLayoutsRequest request)
		{
			var items = this.Items<ReadLabelLayoutsResponse> ($"LabelLayouts.{request.ReadLabelLayouts.ServiceGroupID}", x => x.Items);
			return new ReadLabelLayoutsResponse1 { ReadLabelLayoutsResponse = new ReadLabelLayoutsResponse { Items = items } };
		}

		// The additional services and delivery instructions are those of the group whose basic service the codes name.
		public ReadAdditionalServicesResponse1 ReadAdditionalServices(ReadAdditionalServicesRequest request)
		{
			var read = request.ReadAdditionalServices;
			var items = this.GroupItems<ReadAdditionalServicesResponse> ("AdditionalServices", read.Language, read.PRZL, x => x.Items);
			return new ReadAdditionalServicesResponse1 { ReadAdditionalServicesResponse = new ReadAdditionalServicesResponse { Items = items } };
		}

		public ReadDeliveryInstructionsResponse1 ReadDeliveryInstructions(ReadDeliveryInstructionsRequest request)
		{
			var read = request.ReadDeliveryInstructions;
			var items = this.GroupItems<ReadDeliveryInstructionsResponse> ("DeliveryInstructions", read.Language, read.PRZL, x => x.Items);
			return new ReadDeliveryInstructionsResponse1 { ReadDeliveryInstructionsResponse = new ReadDeliveryInstructionsResponse { Items = items } };
		}

		public ValidateCombinationResponse1 ValidateCombination(ValidateCombinationRequest request)
		{
			var validate = request.ValidateCombination;
			var sending = validate.Envelope.Data.Provider.Sending.Select (item => new ValidateCombinationResponseEnvelopeDataProviderItem
			{
				ItemID = item.ItemID,
				Errors = this.Check (validate.Language, validate.Envelope.LabelDefinition.LabelLayout, item.Attributes).ToArray (),
			});
			var envelope = new ValidateCombinationResponseEnvelope { Data = new ValidateCombinationResponseEnvelopeData { Provider = new ValidateCombinationResponseEnvelopeDataProvider { Sending = sending.ToArray () } } };
			return new ValidateCombinationResponse1 { ValidateCombinationResponse = new ValidateCombinationResponse { Envelope = envelope } };
		}

		// Per item: the combination's errors and those of the label's data, else the ident code ("99", the franking
		// licence and the item number in 8 digits) and the label.
		public GenerateLabelResponse1 GenerateLabel(GenerateLabelRequest request)
		{
			var label = request.GenerateLabel;
			var definition = label.Envelope.LabelDefinition;
			var infos = label.Envelope.FileInfos;
			var sending = label.Envelope.Data.Provider.Sending.Select (item =>
			{
				var errors = this.Check (label.Language, definition.LabelLayout, item.Attributes?.PRZL);
				if (!Regex.IsMatch (infos.FrankingLicense ?? "", @"^\d{8}$"))
				{
					errors.Add (Error ("E2001", $"The franking licence '{infos.FrankingLicense}' is no 8-digit number."));
				}
				if (!Regex.IsMatch (item.ItemNumber ?? "", @"^\d{1,8}$"))
				{
					errors.Add (Error ("E2002", $"The item number '{item.ItemNumber}' is no number of 1 to 8 digits."));
				}
				if (item.Recipient == null)
				{
					errors.Add (Error ("E2003", "The item has no recipient."));
				}
				// The real postal bar-code service also makes labels in other image formats than
				// PNG, but this stub answers every other ImageFileType with error E2004 and draws
				// no label.
				if (definition.ImageFileType != "PNG")
				{
					errors.Add (Error ("E2004", $"Labels are made as PNG only, not as {definition.ImageFileType}."));
				}
				if (errors.Count > 0 || !LabelSizes.TryGetValue (definition.LabelLayout, out var size))
				{
					return new GenerateLabelResponseEnvelopeDataProviderItem { ItemID = item.ItemID, Errors = errors.Count > 0 ? errors.ToArray () : new[] { Error ("E2005", $"No size is known for the layout {definition.LabelLayout}.") } };
				}
				var identCode = "99" + infos.FrankingLicense + item.ItemNumber.PadLeft (8, '0');
				return new GenerateLabelResponseEnvelopeDataProviderItem { ItemID = item.ItemID, IdentCode = identCode, Label = Draw (definition, infos, item, identCode, size) };
			});
			var envelope = new GenerateLabelResponseEnvelope { Data = new GenerateLabelResponseEnvelopeData { Provider = new GenerateLabelResponseEnvelopeDataProvider { Sending = sending.ToArray () } } };
			return new GenerateLabelResponse1 { GenerateLabelResponse = new GenerateLabelResponse { Envelope = envelope } };
		}

		// The codes name one basic service; the others are additional services or delivery instructions of its group,
		// no more of each than the layout takes.
		private List<ErrorsTypeError> Check(Language language, string layout, string[] codes)
		{
			codes = codes ?? new string[0];
			var basics = this.BasicServices (language, codes);
			if (basics.Count != 1)
			{
				return new List<ErrorsTypeError> { Error ("E1001", basics.Count == 0 ? "The codes name no basic service." : "The codes name more than one basic service.") };
			}
			var (group, basic) = basics[0];
			var additional = this.Catalogue<ReadAdditionalServicesResponse> ($"AdditionalServices.{group}.{language}")?.Items?.OfType<ReadAdditionalServicesResponseAdditionalService> ().Select (x => x.PRZL).ToList () ?? new List<string> ();
			var instructions = this.Catalogue<ReadDeliveryInstructionsResponse> ($"DeliveryInstructions.{group}.{language}")?.Items?.OfType<ReadDeliveryInstructionsResponseDeliveryInstructions> ().Select (x => x.PRZL).ToList () ?? new List<string> ();
			var errors = codes.Except (basic.PRZL).Where (code => !additional.Contains (code) && !instructions.Contains (code))
				.Select (code => Error ("E1002", $"{code} does not go with {basic.Description}.")).ToList ();
			var labelLayout = this.Catalogue<ReadLabelLayoutsResponse> ($"LabelLayouts.{group}")?.Items?.OfType<ReadLabelLayoutsResponseLabelLayout> ().FirstOrDefault (x => x.LabelLayout == layout);
			if (labelLayout == null)
			{
				errors.Add (Error ("E1003", $"The layout {layout} is not offered for {basic.Description}."));
			}
			else if (codes.Count (additional.Contains) > labelLayout.MaxServices)
			{
				errors.Add (Error ("E1004", $"The layout {layout} takes at most {labelLayout.MaxServices} additional services."));
			}
			if (labelLayout != null && codes.Count (instructions.Contains) > labelLayout.MaxDeliveryInstructions)
			{
				errors.Add (Error ("E1005", $"The layout {layout} takes at most {labelLayout.MaxDeliveryInstructions} delivery instructions."));
			}
			return errors;
		}

		// The basic services (with their group) whose codes are all among the given ones.
		private List<(int, ReadBasicServicesResponseBasicService)> BasicServices(Language language, string[] codes)
		{
			var groups = this.Catalogue<ReadServiceGroupsResponse> ($"ServiceGroups.{language}")?.Items?.OfType<ReadServiceGroupsResponseServiceGroup> () ?? new ReadServiceGroupsResponseServiceGroup[0];
			return (from g in groups
					let services = this.Catalogue<ReadBasicServicesResponse> ($"BasicServices.{g.ServiceGroupID}.{language}")
					where services?.Items != null
					from s in services.Items.OfType<ReadBasicServicesResponseBasicService> ()
					where s.PRZL.All (codes.Contains)
					select (g.ServiceGroupID, s)).ToList ();
		}

		private object[] GroupItems<T>(string list, Language language, string[] codes, Func<T, object[]> items) where T : class
		{
			var groups = this.BasicServices (language, codes ?? new string[0]).Select (x => x.Item1).Distinct ().ToList ();
			if (groups.Count != 1)
			{
				return Errors (Error ("E1001", groups.Count == 0 ? "The codes name no basic service." : "The codes name basic services of several groups."));
			}
			return this.Items (list + "." + groups[0] + "." + language, items);
		}

		// A catalogue's items, or the error answer when the data folder does not hold it.
		private object[] Items<T>(string name, Func<T, object[]> items) where T : class
		{
			var catalogue = this.Catalogue<T> (name);
			return catalogue == null ? Errors (Error ("E0001", $"There is no catalogue {name}.")) : items (catalogue) ?? new object[0];
		}

		private T Catalogue<T>(string name) where T : class
		{
			var path = Path.Combine (this.folder, name + ".xml");
			return File.Exists (path) ? PostServicesServer.Deserialize<T> (path) : null;
		}

		private static ErrorsTypeError Error(string code, string message) => new ErrorsTypeError { Code = code, Message = message };

		private static object[] Errors(params ErrorsTypeError[] errors) => new object[] { new ErrorsType { Error = errors } };

		// The label: white, of the layout's size (landscape, in mm) at the requested resolution, with the sender (when
		// printed), the codes, the recipient (unless no address is printed), the recipient's data and the ident code.
		private static byte[] Draw(GenerateLabelEnvelopeLabelDefinition definition, GenerateLabelEnvelopeFileInfos infos, GenerateLabelEnvelopeDataProviderItem item, string identCode, SizeF size)
		{
			var lines = new List<string> ();
			var customer = infos.Customer;
			if (definition.PrintAddresses == PrintAddressesType.RecipientAndCustomer && customer != null)
			{
				lines.AddRange (Address (null, customer.CUS_Name1, customer.CUS_Name2, customer.CUS_Street, customer.CUS_POBox, customer.CUS_ZIP, customer.CUS_City, customer.CUS_Country));
			}
			if (infos.PpFranking)
			{
				lines.Add ("P.P.");
			}
			lines.Add (string.Join (" ", item.Attributes.PRZL));
			var recipient = item.Recipient;
			if (definition.PrintAddresses != PrintAddressesType.None)
			{
				lines.Add ("");
				lines.AddRange (Address (recipient.REC_Title, recipient.REC_Name1, recipient.REC_Name2, recipient.REC_Street, recipient.REC_POBox, recipient.REC_ZIP, recipient.REC_City, recipient.REC_Country));
			}
			lines.AddRange ((recipient.REC_Data ?? new GenerateLabelEnvelopeDataProviderItemRecipientREC_DAT[0]).Select (x => x.REC_DAT_Type + ": " + x.REC_DAT_Value));
			lines.Add ("");
			lines.Add (identCode);

			var dpi = definition.ImageResolution;
			using (var bitmap = new Bitmap ((int) (size.Width * dpi / 25.4), (int) (size.Height * dpi / 25.4)))
			{
				bitmap.SetResolution (dpi, dpi);
				using (var graphics = Graphics.FromImage (bitmap))
				using (var font = new Font (FontFamily.GenericSansSerif, dpi / 8f, GraphicsUnit.Pixel))
				{
					graphics.Clear (Color.White);
					graphics.DrawString (string.Join ("\n", lines), font, Brushes.Black, dpi / 5f, dpi / 5f);
				}
				using (var stream = new MemoryStream ())
				{
					bitmap.Save (stream, ImageFormat.Png);
					return stream.ToArray ();
				}
			}
		}

		private static IEnumerable<string> Address(string title, string name1, string name2, string street, string poBox, string zip, string city, string country)
		{
			return new[] { title, name1, name2, street, poBox, (zip + " " + city).Trim (), country }.Where (x => !string.IsNullOrEmpty (x));
		}

		private static readonly Dictionary<string, SizeF> LabelSizes = new Dictionary<string, SizeF>
		{
			["A5"] = new SizeF (210, 148),
			["A6"] = new SizeF (148, 105),
			["A7"] = new SizeF (105, 74),
		};

		private readonly string folder;
	}
}
