namespace Quanotra.SelleVex.Tracking.Tracking
{
  using System.Xml.Serialization;
  using System;
  using System.ServiceModel;
  using System.ServiceModel.Description;
  using Quanotra.SelleVex.Tracking.Tracking;


  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.post.ch/npp/trackandtracews/v02/common")]
  public enum LanguageType
  {

    de,

    fr,

    it,

    en,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.post.ch/ShipmentModelLibrary/v02", IncludeInSchema = false)]
  public enum ItemChoiceType
  {

    [System.Xml.Serialization.XmlEnumAttribute(":Id")]
    Id,

    [System.Xml.Serialization.XmlEnumAttribute(":Stream")]
    Stream,

    [System.Xml.Serialization.XmlEnumAttribute(":URL")]
    URL,
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  [System.ServiceModel.ServiceContractAttribute(Namespace = "http://www.post.ch/npp/trackandtracedfuws/v02", ConfigurationName = "Tracking.TrackAndTraceDFUWSPort")]
  internal interface TrackAndTraceDFUWSPort
  {

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/ShipmentsSearch" +
        "Request", ReplyAction = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/ShipmentsSearch" +
        "Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.LogEntryType[]), Action = "http://www.w3.org/2005/08/addressing/soap/fault", Name = "TrackAndTraceLog", Namespace = "http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.FileType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.VersioningType))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchResponse ShipmentsSearch(Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetShipmentImag" +
        "eRequest", ReplyAction = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetShipmentImag" +
        "eResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.LogEntryType[]), Action = "http://www.w3.org/2005/08/addressing/soap/fault", Name = "TrackAndTraceLog", Namespace = "http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.FileType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.VersioningType))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageResponse GetShipmentImage(Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetShipmentSign" +
        "atureRequest", ReplyAction = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetShipmentSign" +
        "atureResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.LogEntryType[]), Action = "http://www.w3.org/2005/08/addressing/soap/fault", Name = "TrackAndTraceLog", Namespace = "http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.FileType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.VersioningType))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureResponse GetShipmentSignature(Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetTransportD" +
        "ocumentRequest", ReplyAction = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetTransportD" +
        "ocumentResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.LogEntryType[]), Action = "http://www.w3.org/2005/08/addressing/soap/fault", Name = "TrackAndTraceLog", Namespace = "http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.FileType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.VersioningType))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    GetTransportDocumentResponse GetTransportDocument(GetTransportDocumentRequest request);

    [System.ServiceModel.OperationContractAttribute(Action = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetSignature" +
        "DocumentRequest", ReplyAction = "http://www.post.ch/npp/trackandtracedfuws/v02/TrackAndTraceDFUWSPort/GetSignature" +
        "DocumentResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.LogEntryType[]), Action = "http://www.w3.org/2005/08/addressing/soap/fault", Name = "TrackAndTraceLog", Namespace = "http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.FileType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Quanotra.SelleVex.Tracking.Tracking.VersioningType))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    GetSignatureDocumentResponse GetSignatureDocument(GetSignatureDocumentRequest request);
  }
}
