/*
 * Describes for XmlSerializer the XML bodies sent to and received from the barcode web service,
 * then packs each body into the message and async-result types a service client uses. The Read
 * requests take a Language and, except ReadServiceGroups, a group id or a list of PRZL codes, and
 * get back flat lists. ValidateCombination and GenerateLabel instead nest Envelope, Data, Provider
 * and a Sending list of Item elements, and their replies repeat that nesting, each returned item
 * carrying its ItemID and its own Errors. Requests go out inside the request message classes,
 * replies come back inside the response messages, and the async path hands each reply to the
 * caller as Result of its operation's completed event args.
 */
namespace Quanotra.SelleVex.BarCodes.PostBarCodeService {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    // The data and message contracts of BarcodePortType, in the types namespace of the enums in
    // PostBarCodeService.cs. A reply's Items hold either its list items or one ErrorsType.
    
    [XmlType(Namespace=Types.Namespace)]
    public class MessageType {
    }
    
    /// <summary>
    /// Reaches callers only as an entry of a Read reply's Items, built from an Errors element.
    /// </summary>
    [XmlType(Namespace=Types.Namespace)]
    public class ErrorsType {
        /// <summary>
        /// Error elements sit directly inside the Errors element with no inner wrapper.
        /// </summary>
        [XmlElement("Error")]
        public ErrorsTypeError[] Error { get; set; }
    }
    
    /// <summary>
    /// One fault as Code plus Message; the same type fills the Errors of Read replies and the
    /// per-item Errors of ValidateCombination and GenerateLabel replies.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ErrorsTypeError {
        public string Code { get; set; }
        public string Message { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadServiceGroups {
        /// <summary>
        /// Named Item in code but written as a Language element; being an enum it is always sent,
        /// so an unset value sends the enum's zero value.
        /// </summary>
        [XmlElement("Language")]
        public Language Item { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadServiceGroupsResponse {
        /// <summary>
        /// Entries keep document order and are typed by element name, ServiceGroup or Errors, so
        /// callers must test each entry's type before casting.
        /// </summary>
        [XmlElement("ServiceGroup", typeof(ReadServiceGroupsResponseServiceGroup))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ReadServiceGroupsResponseServiceGroup {
        /// <summary>
        /// The number that ReadBasicServices and ReadLabelLayouts take as ServiceGroupID.
        /// </summary>
        public int ServiceGroupID { get; set; }
        public string Description { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadBasicServices {
        public Language Language { get; set; }
        /// <summary>
        /// An int is always written, so a request left unset asks about group 0.
        /// </summary>
        public int ServiceGroupID { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadBasicServicesResponse {
        [XmlElement("BasicService", typeof(ReadBasicServicesResponseBasicService))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ReadBasicServicesResponseBasicService {
        /// <summary>
        /// A basic service can list several codes, each its own PRZL element with no wrapper, while
        /// an additional service or delivery instruction carries one string.
        /// </summary>
        [XmlElement("PRZL")]
        public string[] PRZL { get; set; }
        public string Description { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadAdditionalServices {
        public Language Language { get; set; }
        /// <summary>
        /// Sent as sibling PRZL elements next to Language; a null array writes no PRZL element at
        /// all.
        /// </summary>
        [XmlElement("PRZL")]
        public string[] PRZL { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadAdditionalServicesResponse {
        /// <summary>
        /// Same choice as the other Read replies, keyed here by the AdditionalService element name.
        /// </summary>
        [XmlElement("AdditionalService", typeof(ReadAdditionalServicesResponseAdditionalService))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ReadAdditionalServicesResponseAdditionalService {
        public string PRZL { get; set; }
        public string Description { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadDeliveryInstructions {
        public Language Language { get; set; }
        [XmlElement("PRZL")]
        public string[] PRZL { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadDeliveryInstructionsResponse {
        /// <summary>
        /// Each entry arrives as a DeliveryInstructions element, in the plural even though it maps
        /// to one instruction.
        /// </summary>
        [XmlElement("DeliveryInstructions", typeof(ReadDeliveryInstructionsResponseDeliveryInstructions))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ReadDeliveryInstructionsResponseDeliveryInstructions {
        public string PRZL { get; set; }
        public string Description { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadLabelLayouts {
        public Language Language { get; set; }
        /// <summary>
        /// Like ReadBasicServices, the group id is an int and so always sent.
        /// </summary>
        public int ServiceGroupID { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ReadLabelLayoutsResponse {
        [XmlElement("LabelLayout", typeof(ReadLabelLayoutsResponseLabelLayout))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ReadLabelLayoutsResponseLabelLayout {
        /// <summary>
        /// This string is what the LabelDefinition of ValidateCombination and GenerateLabel sends
        /// as LabelLayout.
        /// </summary>
        public string LabelLayout { get; set; }
        /// <summary>
        /// The limits and free-text flag are only carried back; nothing in these types checks a
        /// request against them.
        /// </summary>
        public int MaxServices { get; set; }
        public int MaxDeliveryInstructions { get; set; }
        public bool FreeTextAllowed { get; set; }
    }
    
    /// <summary>
    /// Root element of the check: Language, then an Envelope nesting LabelDefinition, Data,
    /// Provider and the Sending list of items whose codes are weighed against the layout.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ValidateCombination {
        public Language Language { get; set; }
        public ValidateCombinationEnvelope Envelope { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationEnvelope {
        public ValidateCombinationEnvelopeLabelDefinition LabelDefinition { get; set; }
        public ValidateCombinationEnvelopeData Data { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationEnvelopeLabelDefinition {
        public string LabelLayout { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationEnvelopeData {
        public ValidateCombinationEnvelopeDataProvider Provider { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationEnvelopeDataProvider {
        /// <summary>
        /// Written as one Sending element holding an Item child per entry; null entries are left
        /// out rather than sent as nil elements.
        /// </summary>
        [XmlArrayItem("Item", IsNullable=false)]
        public ValidateCombinationEnvelopeDataProviderItem[] Sending { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationEnvelopeDataProviderItem {
        /// <summary>
        /// The reply's items carry an ItemID too, which BarCodeResult keeps as ItemId.
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// The codes go inside an Attributes element as PRZL children, the same XML that
        /// GenerateLabel's Attributes class gives with its unwrapped PRZL array.
        /// </summary>
        [XmlArrayItem("PRZL", IsNullable=false)]
        public string[] Attributes { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class ValidateCombinationResponse {
        /// <summary>
        /// Mirrors the request's nesting down to Sending, each reply item holding an ItemID and
        /// Errors instead of codes.
        /// </summary>
        public ValidateCombinationResponseEnvelope Envelope { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationResponseEnvelope {
        public ValidateCombinationResponseEnvelopeData Data { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationResponseEnvelopeData {
        public ValidateCombinationResponseEnvelopeDataProvider Provider { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationResponseEnvelopeDataProvider {
        [XmlArrayItem("Item", IsNullable=false)]
        public ValidateCombinationResponseEnvelopeDataProviderItem[] Sending { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class ValidateCombinationResponseEnvelopeDataProviderItem {
        public string ItemID { get; set; }
        /// <summary>
        /// Wrapped as an Errors element of Error children; if the element is absent the array stays
        /// null, which BarCodeResult reads as no errors.
        /// </summary>
        [XmlArrayItem("Error", IsNullable=false)]
        public ErrorsTypeError[] Errors { get; set; }
    }
    
    /// <summary>
    /// Root element of the label request; beside the LabelDefinition and Data that
    /// ValidateCombination also sends, its Envelope has FileInfos with the franking license and
    /// sender.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class GenerateLabel {
        public Language Language { get; set; }
        public GenerateLabelEnvelope Envelope { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelope {
        public GenerateLabelEnvelopeLabelDefinition LabelDefinition { get; set; }
        public GenerateLabelEnvelopeFileInfos FileInfos { get; set; }
        public GenerateLabelEnvelopeData Data { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeLabelDefinition {
        public string LabelLayout { get; set; }
        /// <summary>
        /// An enum, so it is always written, the zero value when unset.
        /// </summary>
        public PrintAddressesType PrintAddresses { get; set; }
        /// <summary>
        /// A string left out of the XML when null.
        /// </summary>
        public string ImageFileType { get; set; }
        /// <summary>
        /// An int, so it is always written and an unset resolution sends 0.
        /// </summary>
        public int ImageResolution { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeFileInfos {
        public string FrankingLicense { get; set; }
        /// <summary>
        /// A bool is always written, so leaving it unset sends false.
        /// </summary>
        public bool PpFranking { get; set; }
        public GenerateLabelEnvelopeFileInfosCustomer Customer { get; set; }
    }
    
    /// <summary>
    /// Mirrors Customer, which BarCodesService.SetCustomer copies into each request, each member
    /// under a CUS_ prefix.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeFileInfosCustomer {
        public string CUS_Name1 { get; set; }
        public string CUS_Name2 { get; set; }
        public string CUS_Street { get; set; }
        public string CUS_POBox { get; set; }
        public string CUS_ZIP { get; set; }
        public string CUS_City { get; set; }
        public string CUS_Country { get; set; }
        public string CUS_DomicilePostOffice { get; set; }
        /// <summary>
        /// XmlSerializer writes byte[] as base64 text; CUS_LogoFormat says which image format the
        /// bytes are in.
        /// </summary>
        public byte[] CUS_Logo { get; set; }
        public string CUS_LogoFormat { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeData {
        public GenerateLabelEnvelopeDataProvider Provider { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeDataProvider {
        [XmlArrayItem("Item", IsNullable=false)]
        public GenerateLabelEnvelopeDataProviderItem[] Sending { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeDataProviderItem {
        public string ItemID { get; set; }
        public string ItemNumber { get; set; }
        public GenerateLabelEnvelopeDataProviderItemRecipient Recipient { get; set; }
        /// <summary>
        /// LabelAttributes.ToGenerateLabelEnvelopeDataProviderItemAttributes builds this from its
        /// prestations.
        /// </summary>
        public GenerateLabelEnvelopeDataProviderItemAttributes Attributes { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeDataProviderItemRecipient {
        public string REC_Title { get; set; }
        public string REC_Name1 { get; set; }
        public string REC_Name2 { get; set; }
        public string REC_Street { get; set; }
        public string REC_POBox { get; set; }
        public string REC_ZIP { get; set; }
        public string REC_City { get; set; }
        public string REC_Country { get; set; }
        public string REC_Phone { get; set; }
        public string REC_Mobile { get; set; }
        public string REC_EMail { get; set; }
        /// <summary>
        /// Each type and value pair is a REC_Data element placed directly in the recipient with no
        /// wrapper; the class name REC_DAT never shows in the XML.
        /// </summary>
        [XmlElement("REC_Data")]
        public GenerateLabelEnvelopeDataProviderItemRecipientREC_DAT[] REC_Data { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeDataProviderItemRecipientREC_DAT {
        public string REC_DAT_Type { get; set; }
        public string REC_DAT_Value { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelEnvelopeDataProviderItemAttributes {
        /// <summary>
        /// A null array still writes the Attributes element, empty, as long as the Attributes
        /// object itself is set.
        /// </summary>
        [XmlElement("PRZL")]
        public string[] PRZL { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    [XmlRoot(Namespace=Types.Namespace, IsNullable=false)]
    public class GenerateLabelResponse {
        public GenerateLabelResponseEnvelope Envelope { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelResponseEnvelope {
        public GenerateLabelResponseEnvelopeData Data { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelResponseEnvelopeData {
        public GenerateLabelResponseEnvelopeDataProvider Provider { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelResponseEnvelopeDataProvider {
        [XmlArrayItem("Item", IsNullable=false)]
        public GenerateLabelResponseEnvelopeDataProviderItem[] Sending { get; set; }
    }
    
    [XmlType(AnonymousType=true, Namespace=Types.Namespace)]
    public class GenerateLabelResponseEnvelopeDataProviderItem {
        public string ItemID { get; set; }
        public string IdentCode { get; set; }
        /// <summary>
        /// The label image, decoded by XmlSerializer from base64 text.
        /// </summary>
        public byte[] Label { get; set; }
        /// <summary>
        /// Per-item faults in the same Errors and Error shape as ValidateCombination replies.
        /// </summary>
        [XmlArrayItem("Error", IsNullable=false)]
        public ErrorsTypeError[] Errors { get; set; }
    }
    
    internal static class Types {
        /// <summary>
        /// A const, as attribute arguments must be; every XmlType, XmlRoot and MessageBodyMember
        /// here uses it.
        /// </summary>
        public const string Namespace = "https://www.mypostbusiness.ch/wsbc/barcode/v2_0/types";
    }
    
    // The messages of the seven operations: each carries its request or reply element unwrapped.
    
    [MessageContract(IsWrapped=false)]
    internal class ValidateCombinationRequest {
        /// <summary>
        /// With IsWrapped false the SOAP body holds this ValidateCombination element directly,
        /// named after the field; Order 0 marks it as the single body part.
        /// </summary>
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ValidateCombination ValidateCombination;
    }
    
    /// <summary>
    /// The 1 keeps this message's name apart from the ValidateCombinationResponse body type it
    /// carries.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    internal class ValidateCombinationResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ValidateCombinationResponse ValidateCombinationResponse;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class GenerateLabelRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public GenerateLabel GenerateLabel;
    }
    
    /// <summary>
    /// Carries the GenerateLabelResponse whose items hold IdentCode, Label and Errors.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    internal class GenerateLabelResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public GenerateLabelResponse GenerateLabelResponse;
    }
    
    /// <summary>
    /// The Read operations follow the same one-field unwrapped pattern, a request message and a
    /// response message with the 1 suffix each.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    internal class ReadServiceGroupsRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadServiceGroups ReadServiceGroups;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadServiceGroupsResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadServiceGroupsResponse ReadServiceGroupsResponse;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadBasicServicesRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadBasicServices ReadBasicServices;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadBasicServicesResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadBasicServicesResponse ReadBasicServicesResponse;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadAdditionalServicesRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadAdditionalServices ReadAdditionalServices;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadAdditionalServicesResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadAdditionalServicesResponse ReadAdditionalServicesResponse;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadDeliveryInstructionsRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadDeliveryInstructions ReadDeliveryInstructions;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadDeliveryInstructionsResponse1 {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadDeliveryInstructionsResponse ReadDeliveryInstructionsResponse;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadLabelLayoutsRequest {
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadLabelLayouts ReadLabelLayouts;
    }
    
    [MessageContract(IsWrapped=false)]
    internal class ReadLabelLayoutsResponse1 {
        /// <summary>
        /// Last of the fourteen messages; each operation has exactly one request and one response
        /// message.
        /// </summary>
        [MessageBodyMember(Namespace=Types.Namespace, Order=0)]
        public ReadLabelLayoutsResponse ReadLabelLayoutsResponse;
    }
    
    // The event arguments of the client's <Op>Async calls: Result is the reply that the client put
    // at index 0 of the results.
    
    public class CompletedEventArgs<TResult> : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The client's reply list, kept as given; Result reads only index 0.
        /// </summary>
        private readonly object[] results;
        
        /// <summary>
        /// Error, cancel flag and user state go to AsyncCompletedEventArgs, which Result consults
        /// before touching results.
        /// </summary>
        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public TResult Result {
            get {
                // Throws before the cast: a TargetInvocationException wrapping Error when the call
                // failed, an InvalidOperationException when it was cancelled.
                base.RaiseExceptionIfNecessary();
                // A cast, so a first entry of another type throws InvalidCastException instead of
                // giving null.
                return (TResult)this.results[0];
            }
        }
    }
    
    /// <summary>
    /// Each subclass only fixes TResult to its operation's reply type, so a handler reads e.Result,
    /// here a ValidateCombinationResponse, with no cast of its own.
    /// </summary>
    public class ValidateCombinationCompletedEventArgs : CompletedEventArgs<ValidateCombinationResponse> {
        public ValidateCombinationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class GenerateLabelCompletedEventArgs : CompletedEventArgs<GenerateLabelResponse> {
        public GenerateLabelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class ReadServiceGroupsCompletedEventArgs : CompletedEventArgs<ReadServiceGroupsResponse> {
        public ReadServiceGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class ReadBasicServicesCompletedEventArgs : CompletedEventArgs<ReadBasicServicesResponse> {
        public ReadBasicServicesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class ReadAdditionalServicesCompletedEventArgs : CompletedEventArgs<ReadAdditionalServicesResponse> {
        public ReadAdditionalServicesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    public class ReadDeliveryInstructionsCompletedEventArgs : CompletedEventArgs<ReadDeliveryInstructionsResponse> {
        public ReadDeliveryInstructionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
    
    /// <summary>
    /// Result here is a ReadLabelLayoutsResponse whose Items mix LabelLayout entries and Errors.
    /// </summary>
    public class ReadLabelLayoutsCompletedEventArgs : CompletedEventArgs<ReadLabelLayoutsResponse> {
        public ReadLabelLayoutsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
    }
}
