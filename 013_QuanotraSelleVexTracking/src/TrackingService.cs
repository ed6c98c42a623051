using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.Tracking {

	/// <summary>
	/// Any error reported by the service (throws this) is for the utmost part
	/// a communication problem that can't be fixed -- retry as a solution.
	/// </summary>
	public class ServiceException : System.Exception {
		public ServiceException(string message) : base(message) { }
	}

	/// <summary>
	/// A Service instance is a C# client to the SelleVex Tracking Service
	/// described at https://www.post.ch/en/business/a-z-of-products-and-services/track-and-trace.
	/// 
	/// The service allows to track packages by their identifiers manually
	/// or automatically, giving a detailed look at a package's journey.
	/// </summary>
	public class TrackingService {

		private readonly TrackAndTraceDFUWSPortClient trackClient;

		public TrackingService(string username, string password, ServiceLanguages.Languages language) {
			Language = language;
			// The name must match an endpoint entry in the application configuration file, or
			// construction fails.
			trackClient = new TrackAndTraceDFUWSPortClient("TrackAndTraceDFUWSPort");
			// Credentials are set before any call; ClientBase freezes them once the channel is
			// opened.
			trackClient.ClientCredentials.UserName.UserName = username;
			trackClient.ClientCredentials.UserName.Password = password;
		}

		/// <summary>
		/// Determines the language to be used for all queries performed on the service.
		/// </summary>
		public ServiceLanguages.Languages Language { get; set; }

		/// <summary>
		/// Returns the tracking details of a package's shipment (the detailed log of the package journey) as a Shipment instance.
		/// </summary>
		/// <param name="shipmentId">A shipment identifier, which is a packages identifier in its essence.</param>
		/// <returns>An instance of Shipment, containing all tracking information on the package journey.
		/// Returns null if the service call fails.</returns>
		public Shipment ShipmentsSearch(string shipmentId) {
			// Language is read on every call, so changing the property affects later searches
			// only.
			LanguageType lang = ServiceLanguages.toLanguage(Language);
			ShipmentNumbersType number = new ShipmentNumbersType {
				ShipmentNumber = shipmentId
			};

			EnvelopeType[] envelopes;
			try {
				// An empty string is sent as Identity; only the language and the single shipment
				// number vary per call.
				envelopes = trackClient.ShipmentsSearch(lang, number, "");
			} catch (System.Exception) {
				return null;
			}

			FileInfosType fileInfo = envelopes[0].FileInfos;
			ProviderType dataProvider = envelopes[0].Data[0];

			SendingType trackingSending = dataProvider.Sending;
			ItemType trackingItem = trackingSending.Item[0];

			Shipment retVal = new Shipment() {
				Attributes = Attributes.FromAttributes(trackingItem.Attributs),
				Customer = Address.FromCustomer(fileInfo.Customer),
				Domain = trackingSending.Domain,
				Events = ShipmentEvent.FromEvents(trackingItem.Event),
				IdentCode = trackingItem.Identcode,
				ItemId = trackingItem.ItemID,
				PLOD = Address.FromPlod(dataProvider.PLOD),
				Recipient = Address.FromRecipient(trackingItem.Recipient),
				RequestTime = fileInfo.FileDate.Add(new System.TimeSpan(fileInfo.FileTime.Hour, fileInfo.FileTime.Minute, fileInfo.FileTime.Second)),
				ShipmentId = trackingSending.SendingID,
				ShipmentProduct = trackingSending.SendingProduct,
				Status = Status.FromStatus(trackingSending.Status),
				TransportDocumentId = TransportDocumentId.FromId(trackingSending.TransportDocument)
			};
			return retVal;
		}

		/// <summary>
		/// Asks the service for a shipment image for a given package and returns it as a byte array.
		/// The image can come from a PackageImage instance.
		/// </summary>
		/// <param name="imageId">A package image identifier. These are available from the service at runtime.</param>
		/// <returns>a byte array containing the image, or throws an exception on failure.</returns>
		public byte[] GetShipmentImage(PackageImageId imageId) {
			ImageType result;
			try {
				result = trackClient.GetShipmentImage(imageId.Value, "");
			} catch (System.Exception) {
				// The original exception is discarded, so callers see only this message and cannot
				// tell a timeout from a fault.
				throw new ServiceException("Could not retrieve the package image");
			}
			// The payload arrives as a Base64 string; a null Item throws ArgumentNullException
			// here, outside the try, so it is not wrapped in ServiceException.
			byte[] data = System.Convert.FromBase64String(result.Item);
			return data;
		}

		/// <summary>
		/// Asks the service for a signature image for a given package and returns it as a byte array.
		/// </summary>
		/// <param name="imageId">A signature identifier. These are available from the service at runtime.</param>
		/// <returns>a byte array containing the image, or throws an exception on failure.</returns>
		public byte[] GetShipmentSignature(SignatureImageId imageId) {
			FileType result;
			try {
				result = trackClient.GetShipmentSignature(imageId.Value, "");
			} catch (System.Exception) {
				throw new ServiceException("Could not retrieve the signature image");
			}
			byte[] data = System.Convert.FromBase64String(result.Item);
			return data;
		}


		/// <summary>
		/// Asks the service for a transport document, i.e. a document that shows the package journey.
		/// Such a document can come from the Shipment instance.
		/// </summary>
		/// <param name="documentId">The transport document identifier that has been provided by the service at runtime.</param>
		/// <returns>a byte array containing the document, or throws an exception on failure.</returns>
		public byte[] GetTransportDocument(TransportDocumentId documentId) {
			FileType result;
			try {
				result = trackClient.GetTransportDocument(documentId.Value);
			} catch (System.Exception) {
				throw new ServiceException("Could not retrieve the transport document");
			}
			byte[] data = System.Convert.FromBase64String(result.Item);
			return data;
		}

	}

}
