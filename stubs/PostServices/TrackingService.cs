// Stand-in for the postal tracking service that Quanotra.SelleVex.Tracking (013) calls. It serves the part's
// own contract from the data folder's tracking/ folder: each shipment is shipments/<shipment number>.xml (an
// EnvelopeType, the part's data contract, as XmlSerializer writes it), and each package image, signature and
// transport document is the file named by its id in images/, signatures/ or documents/. An unknown number or id
// is a fault.
using System;
using System.IO;
using System.ServiceModel;
using Quanotra.SelleVex.Tracking.Tracking;

namespace Quanotra.SelleVex.PostServices
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	internal sealed class TrackingService : TrackAndTraceDFUWSPort
	{
		public TrackingService(string folder)
		{
			this.folder = Path.Combine (folder, "tracking");
		}

		// The answer's file date and time are those of the search.
		public ShipmentsSearchResponse ShipmentsSearch(ShipmentsSearchRequest request)
		{
			var path = this.Find ("shipments", request.ShipmentNumbers?.ShipmentNumber + ".xml", "shipment number");
			var envelope = PostServicesServer.Deserialize<EnvelopeType> (path);
			var now = DateTime.Now;
			envelope.FileInfos.FileDate = now.Date;
			envelope.FileInfos.FileTime = now;
			return new ShipmentsSearchResponse (new[] { envelope });
		}

		public GetShipmentImageResponse GetShipmentImage(GetShipmentImageRequest request)
		{
			return new GetShipmentImageResponse (this.Read<ImageType> ("images", request.ImageId, "image id"));
		}

		public GetShipmentSignatureResponse GetShipmentSignature(GetShipmentSignatureRequest request)
		{
			return new GetShipmentSignatureResponse (this.Read<FileType> ("signatures", request.SignatureId, "signature id"));
		}

		public GetTransportDocumentResponse GetTransportDocument(GetTransportDocumentRequest request)
		{
			return new GetTransportDocumentResponse { Document = this.Read<FileType> ("documents", request.TransportDocumentId, "transport document id") };
		}

		// The library never asks for a signature document.
		public GetSignatureDocumentResponse GetSignatureDocument(GetSignatureDocumentRequest request)
		{
			throw new FaultException ("This stand-in hands out no signature documents");
		}

		private T Read<T>(string kind, string id, string what) where T : FileType, new()
		{
			return new T { ItemElementName = ItemChoiceType.Stream, Item = Convert.ToBase64String (File.ReadAllBytes (this.Find (kind, id, what))) };
		}

		private string Find(string kind, string name, string what)
		{
			var path = Path.Combine (this.folder, kind, name ?? "");
			if (string.IsNullOrEmpty (name) || !File.Exists (path))
			{
				throw new FaultException ($"Unknown {what}: {name}");
			}
			return path;
		}

		private readonly string folder;
	}
}
