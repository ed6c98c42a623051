using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.BarCodes.PostBarCodeService;

namespace Quanotra.SelleVex.BarCodes
{
	/// <summary>
	/// Container class used to store a ItemId/IdentCode/Data (byte array) tuple.
	/// </summary>
	public class LabelContainer
	{
		public string ItemId
		{
			get;
			set;
		}
		
		public string IdentCode
		{
			get;
			set;
		}
		
		/// <summary>
		/// Raw label file in the LabelFormat that was requested, PNG or PDF.
		/// </summary>
		public byte[] Data
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Exception thrown by this library when an error response is returned by the PostBarCode webservice.
	/// </summary>
	public class ServiceError : System.Exception
	{
		private readonly ErrorsTypeError error;
		
		/// <summary>
		/// The base Exception message is left at its default, so callers must read ErrorMessage and
		/// ErrorCode for the service's text.
		/// </summary>
		internal ServiceError(ErrorsTypeError err)
		{
			this.error = err;
		}
		
		public string ErrorMessage
		{
			get
			{
				return this.error.Message;
			}
		}

		public string ErrorCode
		{
			get
			{
				return this.error.Code;
			}
		}
	}

	/// <summary>
	/// Container class for the print adress types.
	/// </summary>
	public class PrintAddresses
	{
		/// <summary>
		/// Any value outside the three named members falls back to RecipientAndCustomer, the same
		/// result as the last case.
		/// </summary>
		public static PostBarCodeService.PrintAddressesType ToPrintAddressesType(PrintAddresses.PrintAddressesType type)
		{
			switch (type)
			{
				case PrintAddresses.PrintAddressesType.None:
					return PostBarCodeService.PrintAddressesType.None;
				case PrintAddresses.PrintAddressesType.OnlyRecipient:
					return PostBarCodeService.PrintAddressesType.OnlyRecipient;
				case PrintAddresses.PrintAddressesType.RecipientAndCustomer:
					return PostBarCodeService.PrintAddressesType.RecipientAndCustomer;
			}
			return PostBarCodeService.PrintAddressesType.RecipientAndCustomer;
		}

		public enum PrintAddressesType
		{
			None,
			OnlyRecipient,
			RecipientAndCustomer
		}
	}

	/// <summary>
	/// Additional Services data attribute WS.
	/// Data attribute to send value type Integer or Alphanumerical.
	/// </summary>
	public class AdditionalData
	{
		public AdditionalData(AdditionalDataType type, string value)
		{
			this.Type = type;
			this.Value = value;
		}

		/// <summary>
		/// Constructor for Int types only, for string values check the other constructor.
		/// </summary>
		public AdditionalData(AdditionalDataType type, int value)
		{
			this.Type = type;
			// The number is stored as text, e.g. 1250 becomes "1250", because the service field is
			// a string.
			this.Value = System.Convert.ToString(value);
		}
		

		public AdditionalDataType Type
		{
			get;
			set;
		}

		public string Value
		{
			get;
			set;
		}

		/// <summary>
		/// The type is sent by its enum name, e.g. NN_BETRAG becomes "NN_BETRAG".
		/// </summary>
		internal GenerateLabelEnvelopeDataProviderItemRecipientREC_DAT ToGenerateLabelEnvelopeDataProviderItemRecipientREC_DAT()
		{
			return new GenerateLabelEnvelopeDataProviderItemRecipientREC_DAT()
			{
				REC_DAT_Type = this.Type.ToString(),
				REC_DAT_Value = this.Value,
			};
		}
	}

	/// <summary>
	/// Helper class to request prestations together with their respective parameters.
	/// </summary>
	public class PrestationRequest
	{
		public PrestationRequest(string name)
		{
			this.Name = name;
		}

		public string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Keeps the input order, one name per request. A null array or a null element throws
		/// NullReferenceException, and an empty call gives an empty array.
		/// </summary>
		public static string[] PrestationsToString(PrestationRequest[] input)
		{
			string[] retValue = new string[input.Length];
			for (int i = 0; i < retValue.Length; i++)
			{
				retValue[i] = input[i].Name;
			}
			return retValue;
		}

		public static PrestationRequest[] createArray(params string[] input)
		{
			PrestationRequest[] retValue = new PrestationRequest[input.Length];
			for (int i = 0; i < retValue.Length; i++)
			{
				retValue[i] = new PrestationRequest(input[i]);
			}
			return retValue;
		}
	}

	public class BasicService
	{
		public string[] Prestations
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}
	}

	public class BarCodesService
	{
		private BarcodePortTypeClient webserviceClient;

		private Language defaultLanguage;
		private string frankingLicence;
		private bool ppFranking;
		private GenerateLabelEnvelopeFileInfosCustomer customer;

		/// <summary>
		/// 200 is low quality and 600 is much more better, the image is however way bigger
		/// </summary>
		private int labelImageResolution;

		private PrintAddressesType printAddressType;
		
		/// <summary>
		/// The setters run before the client exists and only copy values, except SetCustomer, which
		/// reads every field of customer and throws if it is null. The parameterless client takes
		/// its endpoint and binding from the application configuration.
		/// </summary>
		public BarCodesService(string username, string password, Languages language, string frankingLicence, Customer customer, bool usePP = false)
		{
			this.SetDefaultLanguage(language);
			this.SetFrankingLicence(frankingLicence);
			this.SetCustomer(customer);
			this.SetPPFranking(usePP);
			this.SetPrintAddressType(PrintAddressesType.RecipientAndCustomer);
			this.SetLabelImageResolution(Quanotra.SelleVex.BarCodes.LabelImageResolution.ThreeHundred);

			this.webserviceClient = new BarcodePortTypeClient();
			this.webserviceClient.ClientCredentials.UserName.UserName = username;
			this.webserviceClient.ClientCredentials.UserName.Password = password;
		}
		
		public int LabelImageResolution
		{
			get
			{
				return this.labelImageResolution;
			}
		}

		public void SetPrintAddressType(PrintAddressesType printAddressType)
		{
			this.printAddressType = printAddressType;
		}

		public void SetDefaultLanguage(Languages value)
		{
			switch (value)
            {
                case Languages.en:
					this.defaultLanguage = Language.en;
					break;
                case Languages.de:
					this.defaultLanguage = Language.de;
					break;
				case Languages.it:
					this.defaultLanguage = Language.it;
					break;
				// The default label shares the fr branch, so any undefined Languages value (for
				// example (Languages)9) yields French.
				default:
				case Languages.fr:
					this.defaultLanguage = Language.fr;
					break;
			}
		}

		public void SetFrankingLicence(string value)
		{
			this.frankingLicence = value;
		}

		public void SetPPFranking(bool ppFranking)
		{
			this.ppFranking = ppFranking;
		}

		public void SetCustomer(Customer value)
		{
			this.customer = new GenerateLabelEnvelopeFileInfosCustomer()
			{
				CUS_City = value.City,
				CUS_Country = value.Country,
				CUS_DomicilePostOffice = value.DomicilePostOffice,
				CUS_Name1 = value.Name1,
				CUS_Name2 = value.Name2,
				CUS_POBox = value.POBox,
				CUS_Street = value.Street,
				CUS_ZIP = value.ZIP,
				CUS_Logo = value.Logo,
				CUS_LogoFormat = value.LogoFormat,
			};
		}

		/// <summary>
		/// Stores the enum's numeric value, e.g. SixHundred becomes 600, which GenerateLabels sends
		/// as ImageResolution.
		/// </summary>
		public void SetLabelImageResolution(LabelImageResolution value)
		{
			this.labelImageResolution = (int)value;
		}

		/// <summary>
		/// Lists all the available BasicServices. BasicServices give the basic prestations, available for each service
		/// and allows for the following printings, test and label generation actions.
		/// </summary>
		public BasicService[] ReadBasicServices(ServiceGroupID service)
		{
			// construct our request
			ReadBasicServices request = new ReadBasicServices()
			{
				Language = this.defaultLanguage,
				ServiceGroupID = (int)service,
			};
			// do the request
			ReadBasicServicesResponse response = this.webserviceClient.ReadBasicServices(request);
			// The type of the first item decides how the whole response is read. Every item is
			// then cast to that type, so a mixed list throws InvalidCastException. Only the first
			// error of an ErrorsType item is raised, and a first item of any other type gives an
			// empty array.
			if (response.Items.Length > 0)
			{
				// check if we have received a proper BasicService object as the response, a list of basic services with id etc...
				if (response.Items[0] is ReadBasicServicesResponseBasicService)
				{
					BasicService[] retValue = new BasicService[response.Items.Length];
					for (int i = 0; i < retValue.Length; i++)
					{
						ReadBasicServicesResponseBasicService item = (ReadBasicServicesResponseBasicService)response.Items[i];
						retValue[i] = new BasicService()
						{
							Prestations = item.PRZL,
							Description = item.Description,
						};
					}
					return retValue;
				}
				else if (response.Items[0] is ErrorsType)
				{
					throw new ServiceError(((ErrorsType)response.Items[0]).Error[0]);
				}
			}
			return new BasicService[0];
		}

		/// <summary>
		/// Information provider for a bunch of selectable prestations.
		/// </summary>
		public PrestationResponse[] ReadAdditionalServices(params PrestationRequest[] przl)
		{
			// construct our request
			ReadAdditionalServices request = new ReadAdditionalServices()
			{
				Language = this.defaultLanguage,
				PRZL = PrestationRequest.PrestationsToString(przl),
			};
			// do the request
			ReadAdditionalServicesResponse response = this.webserviceClient.ReadAdditionalServices(request);
			// Unlike the other read methods, a null Items array is treated like an empty one here.
			if (response.Items != null && response.Items.Length > 0)
			{
				// check if we have received a proper AdditionalService object as the response, a list of additional services
				if (response.Items[0] is ReadAdditionalServicesResponseAdditionalService)
				{
					PrestationResponse[] retValue = PrestationResponse.createArray(response.Items.Select(item => (ReadAdditionalServicesResponseAdditionalService)item).ToArray());
					return retValue;
				}
				else if (response.Items[0] is ErrorsType)
				{
					throw new ServiceError(((ErrorsType)response.Items[0]).Error[0]);
				}
			}
			return new PrestationResponse[0];
		}

		/// <summary>
		/// ServiceGroups
		/// </summary>
		public ServiceGroup[] ReadServiceGroups()
		{
			// construct our request
			ReadServiceGroups request = new ReadServiceGroups()
			{
				Item = this.defaultLanguage,
			};
			// do the request
			ReadServiceGroupsResponse response = this.webserviceClient.ReadServiceGroups(request);
			if (response.Items.Length > 0)
			{
				// check if we have received a proper ServiceGroup object as the response, a list of service groups with id and description...
				if (response.Items[0] is ReadServiceGroupsResponseServiceGroup)
				{
					ServiceGroup[] retValue = new ServiceGroup[response.Items.Length];
					for (int i = 0; i < retValue.Length; i++)
					{
						ReadServiceGroupsResponseServiceGroup item = (ReadServiceGroupsResponseServiceGroup)response.Items[i];
						retValue[i] = new ServiceGroup()
						{
							Id = (ServiceGroupID)(item.ServiceGroupID),
							Description = item.Description,
						};
					}
					return retValue;
				}
				else if (response.Items[0] is ErrorsType)
				{
					throw new ServiceError(((ErrorsType)response.Items[0]).Error[0]);
				}
			}
			return new ServiceGroup[0];
		}

		/// <summary>
		/// Lists all the possible label types for each service group (VinoLog, Colis, Swiss express etc...)
		/// </summary>
		public LabelLayout[] ReadLabelLayouts(ServiceGroupID service)
		{
			// construct our request
			ReadLabelLayouts request = new ReadLabelLayouts()
			{
				Language = this.defaultLanguage,
				ServiceGroupID = (int)service,
			};
			// do the request
			ReadLabelLayoutsResponse response = this.webserviceClient.ReadLabelLayouts(request);
			if (response.Items.Length > 0)
			{
				// check if we have received a proper ReadLabelLayoutsResponseLabelLayout object as the response, a list of Label layouts with id
				if (response.Items[0] is ReadLabelLayoutsResponseLabelLayout)
				{
					LabelLayout[] retValue = new LabelLayout[response.Items.Length];
					for (int i = 0; i < retValue.Length; i++)
					{
						ReadLabelLayoutsResponseLabelLayout item = (ReadLabelLayoutsResponseLabelLayout)response.Items[i];
						retValue[i] = new LabelLayout()
						{
							FreeTextAllowed = item.FreeTextAllowed,
							MaxServices = item.MaxServices,
							MaxDeliveryInstructions = item.MaxDeliveryInstructions,
						};
						// A layout name not listed here leaves Size at default(LabelSize), which
						// is A5, so unknown layouts read as A5.
						switch (item.LabelLayout)
						{
							case "A5":
								retValue[i].Size = LabelSize.A5;
								break;
							case "A6":
								retValue[i].Size = LabelSize.A6;
								break;
							case "A7":
								retValue[i].Size = LabelSize.A7;
								break;
							case "FE":
								retValue[i].Size = LabelSize.FE;
								break;
						}
					}
					return retValue;
				}
				else if (response.Items[0] is ErrorsType)
				{
					throw new ServiceError(((ErrorsType)response.Items[0]).Error[0]);
				}
			}
			return new LabelLayout[0];
		}
		
		/// <summary>
		/// Validate that the given prestations are compatible with the selected size of label.
		/// The itemName is simply an internal name to pass to the webservice. 
		/// </summary>
		public BarCodeResult ValidateCombination(string itemName, LabelSize size, params PrestationRequest[] attr)
		{
			// With no prestations the service is never called and the result is always Failure.
			if (attr == null || attr.Length == 0)
			{
				return BarCodeResult.Failure;
			}

			// Construct our request.
			var request = new ValidateCombination ()
			{
				Language = this.defaultLanguage,
				Envelope = new ValidateCombinationEnvelope ()
				{
					LabelDefinition = new ValidateCombinationEnvelopeLabelDefinition ()
					{
						LabelLayout = size.ToString ()
					},

					Data = new ValidateCombinationEnvelopeData ()
					{
						Provider = new ValidateCombinationEnvelopeDataProvider ()
						{
							Sending = new ValidateCombinationEnvelopeDataProviderItem[1] // 1 package only
						}
					}
				}
			};

			// The enum name is sent as the layout string, e.g. LabelSize.A6 becomes "A6", so
			// LabelSize members must keep these exact names.
			request.Envelope.Data.Provider.Sending[0] = new ValidateCombinationEnvelopeDataProviderItem ()
			{
				ItemID = itemName,
				Attributes = PrestationRequest.PrestationsToString(attr),
			};

			// Do the request.
			var response = this.webserviceClient.ValidateCombination (request);

			// A reply without any sending item is reported as Failure instead of throwing.
			if (response.Envelope.Data.Provider.Sending == null || response.Envelope.Data.Provider.Sending.Length == 0)
			{
				return BarCodeResult.Failure;
			}

			var item = response.Envelope.Data.Provider.Sending[0];

			// The check that the service echoes the same item ID runs only in Debug builds. It
			// also dereferences itemName there.
			System.Diagnostics.Debug.Assert (itemName.CompareTo(item.ItemID) == 0);

			return new BarCodeResult(item);
		}

		/// <summary>
		/// Allows the getting of all available delivery information for the given prestations.
		/// </summary>
		public PrestationResponse[] ReadDeliveryInstructions(params PrestationRequest[] przl)
		{
			// construct our request
			ReadDeliveryInstructions request = new ReadDeliveryInstructions()
			{
				Language = this.defaultLanguage,
				PRZL = PrestationRequest.PrestationsToString(przl),
			};
			// do the request
			ReadDeliveryInstructionsResponse response = this.webserviceClient.ReadDeliveryInstructions(request);
			if (response != null && response.Items != null && response.Items.Length > 0) 
			{
				// check if we have received a proper DeliveryInstructions object as the response, a list of Delivery instructions with CPAs
				if (response.Items[0] is ReadDeliveryInstructionsResponseDeliveryInstructions)
				{
					return PrestationResponse.createArray(response.Items.Select(item => (ReadDeliveryInstructionsResponseDeliveryInstructions)item).ToArray());
				}
				else if (response.Items[0] is ErrorsType)
				{
					throw new ServiceError(((ErrorsType)response.Items[0]).Error[0]);
				}
			}
			return new PrestationResponse[0];
		}

		/// <summary>
		/// Generates a label file for the given item.
		/// </summary>
		public LabelContainer GenerateLabel(LabelSize size, LabelFormat format, PackageItem item)
		{
			// Throws if the service returns no sending item, because ElementAt(0) has nothing to
			// read.
			IEnumerable<LabelContainer> container = this.GenerateLabels(size, format, new PackageItem[1] { item });
			return container.ElementAt(0);
		}

		/// <summary>
		/// Generates a Label file for each of the given items.
		/// </summary>
		public IEnumerable<LabelContainer> GenerateLabels(LabelSize size, LabelFormat format, params PackageItem[] items)
		{
			// construct our request
			GenerateLabel request = new GenerateLabel();

			request.Language = this.defaultLanguage;

			request.Envelope = new GenerateLabelEnvelope();
			request.Envelope.LabelDefinition = new GenerateLabelEnvelopeLabelDefinition();
			// LabelSize and LabelFormat are sent by name ("A7", "PDF"), so renaming their members
			// changes the request.
			request.Envelope.LabelDefinition.LabelLayout = size.ToString();
			request.Envelope.LabelDefinition.PrintAddresses = this.printAddressType;
			request.Envelope.LabelDefinition.ImageFileType = format.ToString();
			request.Envelope.LabelDefinition.ImageResolution = this.labelImageResolution;
			request.Envelope.FileInfos = new GenerateLabelEnvelopeFileInfos();
			request.Envelope.FileInfos.FrankingLicense = this.frankingLicence;
			request.Envelope.FileInfos.Customer = this.customer;
			request.Envelope.FileInfos.PpFranking = this.ppFranking;
			request.Envelope.Data = new GenerateLabelEnvelopeData();
			request.Envelope.Data.Provider = new GenerateLabelEnvelopeDataProvider();
			// All items go out in one request. The result has one entry per item the service
			// returns, in the service's order.
			request.Envelope.Data.Provider.Sending = new GenerateLabelEnvelopeDataProviderItem[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				request.Envelope.Data.Provider.Sending[i] = items[i].ToGenerateLabelEnvelopeDataProviderItem();
			}

			// do the request
			GenerateLabelResponse response = this.webserviceClient.GenerateLabel(request);
			// get the response
			List<LabelContainer> container = new List<LabelContainer>();
			foreach (var item in response.Envelope.Data.Provider.Sending)
			{
				// The first item carrying errors throws its first error. Labels already read for
				// earlier items are discarded with the list.
				if (item.Errors == null)
				{
					container.Add(new LabelContainer()
					{
						ItemId = item.ItemID,
						IdentCode = item.IdentCode,
						Data = item.Label,
					});
				}
				else
				{
					throw new ServiceError(item.Errors[0]);
				}
			}
			return container;
		}
	}

	public class LabelLayout
	{
		public LabelSize Size
		{
			get;
			set;
		}

		public int MaxServices
		{
			get;
			set;
		}

		public int MaxDeliveryInstructions
		{
			get;
			set;
		}

		public bool FreeTextAllowed
		{
			get;
			set;
		}
	}

	public class ServiceGroup
	{
		public ServiceGroupID Id
		{
			get;
			set;
		}

		public string Description
		{
			get;
			set;
		}
	}

	public class PackageItem
	{
		public string ItemId
		{
			get;
			set;
		}

		public string ItemNumber
		{
			get;
			set;
		}

		public Recipient Recipient
		{
			get;
			set;
		}

		public LabelAttributes Attributes
		{
			get;
			set;
		}

		internal GenerateLabelEnvelopeDataProviderItem ToGenerateLabelEnvelopeDataProviderItem()
		{
			return new GenerateLabelEnvelopeDataProviderItem()
			{
				ItemID = this.ItemId,
				ItemNumber = this.ItemNumber,
				Recipient = this.Recipient == null ? null : new GenerateLabelEnvelopeDataProviderItemRecipient()
				{
					REC_City = this.Recipient.City,
					REC_Country = this.Recipient.Country,
					REC_EMail = this.Recipient.EMail,
					REC_Mobile = this.Recipient.Mobile,
					REC_Data = this.Recipient.AdditionalData.Select(x => x.ToGenerateLabelEnvelopeDataProviderItemRecipientREC_DAT()).ToArray(),
					REC_Name1 = this.Recipient.Name1,
					REC_Name2 = this.Recipient.Name2,
					REC_Phone = this.Recipient.Phone,
					REC_POBox = this.Recipient.POBox,
					REC_Street = this.Recipient.Street,
					REC_Title = this.Recipient.Title,
					REC_ZIP = this.Recipient.ZIP,
				},
				Attributes = this.Attributes.ToGenerateLabelEnvelopeDataProviderItemAttributes(),
			};
		}
	}

	/// <summary>
	/// Additional data types
	/// </summary>
	public enum AdditionalDataType
	{
		NN_ESR_REFNR,
		NN_BETRAG,
	}

	/// <summary>
	/// PDF is better for printing
	/// PNG is better for screen viewing
	/// </summary>
	public enum LabelFormat
	{
		PNG,
		PDF
	}

	/// <summary>
	/// 200 is low quality and 600 is much more better, the image is however way bigger
	/// </summary>
	public enum LabelImageResolution
	{
		TwoHundred = 200,
		ThreeHundred = 300,
		SixHundred = 600
	}

	/// <summary>
	/// Prestation layout range
	/// </summary>
	public enum LabelSize
	{
		A5,
		A6,
		A7,
		FE
	}

	/// <summary>
	/// Prestation language (fr,en,de,it)
	/// </summary>
	public enum Languages
	{
		fr,
		en,
		de,
		it,
	}

	/// <summary>
	/// Business range groups (client colis, client swiss express) 
	/// </summary>
	public enum ServiceGroupID
	{
		/// <summary>
		/// These numbers are cast to int and sent as ServiceGroupID, and read back the same way, so
		/// they must match the service's IDs.
		/// </summary>
		Colis = 1,
		SwissExpress = 2,
		VinoLog = 3,
		LettresSuisse = 4,
		LettresEtranger = 5,
	}
}
