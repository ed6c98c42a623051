// The data and message contracts of the tracking service that the generated client and TrackingService use,
// with the members that they read and write.
namespace Quanotra.SelleVex.Tracking.Tracking {
    using System;
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="ShipmentsSearchDFU", WrapperNamespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/req", IsWrapped=true)]
    internal class ShipmentsSearchRequest {
        /// <summary>
        /// Form Unqualified writes each body member's element name with no namespace, although the
        /// member itself is declared in the request namespace; all three members of this request
        /// follow that rule.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/req", Order=0)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public LanguageType language;

        /// <summary>
        /// Order sets where each member sits inside the wrapper: language first, then
        /// ShipmentNumbers, then Identity. A member added later needs the next Order number to land
        /// after Identity.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/req", Order=1)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public ShipmentNumbersType ShipmentNumbers;

        [MessageBodyMember(Namespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/req", Order=2)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public string Identity;
    }

    /// <summary>
    /// The transport and signature responses have the same shape, a single FileType Document, and
    /// differ only in wrapper name and namespace. The caller reads Document.ItemElementName to
    /// learn whether Item holds the content itself, an id or a URL.
    /// </summary>
    [MessageContract(WrapperName="GetTransportDocumentRes", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/gettransportdocument/res", IsWrapped=true)]
    internal class GetTransportDocumentResponse {
        [MessageBodyMember(Namespace="http://www.post.ch/npp/trackandtracews/v02/gettransportdocument/res", Order=0)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public FileType Document;
    }

    [MessageContract(WrapperName="GetSignatureDocumentRes", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/res", IsWrapped=true)]
    internal class GetSignatureDocumentResponse {
        [MessageBodyMember(Namespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/res", Order=0)]
        [XmlElement(Form=XmlSchemaForm.Unqualified)]
        public FileType Document;
    }

    /// <summary>A file: its Base64 content (Stream), its id or its URL, as ItemElementName says.</summary>
    [XmlType(Namespace="http://www.post.ch/ShipmentModelLibrary/v02")]
    public class FileType {
        /// <summary>
        /// The three XmlElement attributes let one string field read any of three element names. On
        /// reading, XmlSerializer stores in ItemElementName the choice value for the name it met;
        /// on writing, it takes the element name from ItemElementName, so Item and ItemElementName
        /// must be set together. Example: a Stream element leaves its Base64 text in Item and the
        /// Stream choice in ItemElementName.
        /// </summary>
        [XmlElement("Id", typeof(string), Form=XmlSchemaForm.Unqualified)]
        [XmlElement("Stream", typeof(string), Form=XmlSchemaForm.Unqualified)]
        [XmlElement("URL", typeof(string), Form=XmlSchemaForm.Unqualified)]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item;

        /// <summary>
        /// XmlIgnore keeps the choice value itself out of the XML; it only records which of the
        /// three names Item came from or is written under.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName;
    }

    /// <summary>
    /// ImageType adds no members, so an image is read exactly like any FileType, with the same
    /// three-way choice.
    /// </summary>
    [XmlType(Namespace="http://www.post.ch/ShipmentModelLibrary/v02")]
    public class ImageType : FileType {
    }

    /// <summary>
    /// This type has no members, so any child elements it holds are skipped when read and not kept.
    /// </summary>
    [XmlType(Namespace="http://www.post.ch/ShipmentModelLibrary/v02")]
    public class VersioningType {
    }

    /// <summary>
    /// Like VersioningType, this type is empty, so its content is not kept on reading.
    /// </summary>
    [XmlType(Namespace="http://www.post.ch/npp/trackandtracews/v02/trackandtracelog")]
    public class LogEntryType {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class FileInfosType {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public CustomerType Customer;
        /// <summary>
        /// DataType date and time split one moment across two DateTime fields. FileDate keeps only
        /// the calendar date and FileTime only the time of day, so the full moment takes FileDate's
        /// date together with FileTime's time of day.
        /// </summary>
        [XmlElement(DataType="date", Form=XmlSchemaForm.Unqualified)] public DateTime FileDate;
        [XmlElement(DataType="time", Form=XmlSchemaForm.Unqualified)] public DateTime FileTime;
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class ProviderType {
        /// <summary>
        /// Sending holds the shipment's own data and PLOD an address. PLODType derives from
        /// AddressType, which is what lets Address.FromPlod map it.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public SendingType Sending;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public PLODType PLOD;
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class SendingType {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string SendingID;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string SendingProduct;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Domain;
        /// <summary>
        /// The Status element's Id attribute and its text content land in SendingTypeStatus.Id and
        /// SendingTypeStatus.Value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public SendingTypeStatus Status;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string TransportDocument;
        /// <summary>
        /// XmlElement on an array, with no XmlArray wrapper, reads repeated sibling Item elements
        /// straight into the array, in document order.
        /// </summary>
        [XmlElement("Item", Form=XmlSchemaForm.Unqualified)] public ItemType[] Item;
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class SendingTypeStatus {
        [XmlAttribute]
        public string Id;

        [XmlText]
        public string Value;
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class ItemType {
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string ItemID;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Identcode;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public RecipientType Recipient;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsType Attributs;
        /// <summary>
        /// Event repeats the same way, one EventType for each occurrence. ShipmentEvent.FromEvents
        /// maps a null Event array to an empty array.
        /// </summary>
        [XmlElement("Event", Form=XmlSchemaForm.Unqualified)] public EventType[] Event;
    }

    /// <summary>A stage of an item's journey, with the ids of the package's image and of the signature taken there.</summary>
    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class EventType {
        /// <summary>
        /// Date has no DataType, so it is read as a full xs:dateTime, date and time together,
        /// unlike FileInfosType's split fields.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public DateTime Date;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Code;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Text;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Place;
        /// <summary>
        /// Pic_ImageId and Pic_Angle describe the package photo, and Sig_ImageId the signature. Any
        /// of them may be absent, which leaves that string null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Pic_ImageId;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Pic_Angle;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Sig_ImageId;
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsType {
        /// <summary>
        /// ATT_Weight has its own type with a decimal Value, while the other five measures share
        /// AttributsTypeMeasure and its float Value.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_Weight ATT_Weight;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_Length ATT_Length;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_Width ATT_Width;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_Height ATT_Height;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_Volume ATT_Volume;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public AttributsTypeATT_LoadMeters ATT_LoadMeters;
        /// <summary>
        /// ATT_UnitQuantity is a plain int with no Specified flag, so a missing element reads as 0
        /// and cannot be told apart from a real zero.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public int ATT_UnitQuantity;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string ATT_Content;
        /// <summary>
        /// Repeated ATT_AdditionalService elements, each a code string, fill this array in document
        /// order.
        /// </summary>
        [XmlElement("ATT_AdditionalService", Form=XmlSchemaForm.Unqualified)] public string[] ATT_AdditionalService;
    }

    /// <summary>A measure: its value and unit.</summary>
    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeMeasure {
        /// <summary>
        /// unit comes from the element's attribute and Value from its text. For example, an
        /// ATT_Length element with unit "cm" and text 12.5 gives unit "cm" and Value 12.5f.
        /// </summary>
        [XmlAttribute]
        public string unit;

        [XmlText]
        public float Value;
    }

    /// <summary>
    /// The five measure subclasses add nothing. Each one maps its own element to a type of its own
    /// name while sharing unit and Value.
    /// </summary>
    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_Length : AttributsTypeMeasure {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_Width : AttributsTypeMeasure {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_Height : AttributsTypeMeasure {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_Volume : AttributsTypeMeasure {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_LoadMeters : AttributsTypeMeasure {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AttributsTypeATT_Weight {
        [XmlAttribute]
        public string unit;

        /// <summary>
        /// decimal keeps the digits of the weight exactly as written, where float would round a
        /// value such as 0.1 to the nearest binary fraction.
        /// </summary>
        [XmlText]
        public decimal Value;
    }

    /// <summary>A name and postal address: the customer's, the PLOD's or an item's recipient's.</summary>
    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class AddressType {
        /// <summary>
        /// All six parts are optional strings. Address.From copies them one to one, and it returns
        /// null only when the whole AddressType is null.
        /// </summary>
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Name1;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Name2;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Street;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string ZIP;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string City;
        [XmlElement(Form=XmlSchemaForm.Unqualified)] public string Country;
    }

    /// <summary>
    /// CustomerType, PLODType and RecipientType add no members. This lets Address.FromCustomer,
    /// FromPlod and FromRecipient share one private From method that takes the base AddressType.
    /// </summary>
    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class CustomerType : AddressType {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class PLODType : AddressType {
    }

    [XmlType(Namespace="http://www.post.ch/DFU/v0220")]
    public class RecipientType : AddressType {
    }
}
