// The service's data types that the client and the converters use, with the members that they read and set
// (the rest of server_3.9.0.cs). Arrays are sent as lists of <item> elements, as order_request.a_addresses.
namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds the single namespace that every XmlType in this file names, so changing it moves the
    /// whole set of types together.
    /// </summary>
    internal static class WebStampNamespace
    {
        /// <summary>
        /// A const is needed because attribute arguments must be compile-time constants; a static
        /// readonly field could not appear in XmlType(Namespace = ...).
        /// </summary>
        internal const string Uri = "https://ws.sso.post.ch/business/soap_v3/literal/user/";
    }

    /// <summary>
    /// This is the credential block that every request carries through
    /// identified_request.identification.
    /// </summary>
    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_identification
    {
        /// <summary>
        /// language and encryption_type are value types with no Specified flag, so the serializer
        /// always writes them, using the enum's default member when the caller set nothing.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public wsws_identification_language language { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string application { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string userid { get; set; }
        /// <summary>
        /// userid and password are sent as plain child elements of identification. A null string is
        /// left out of the XML rather than written as an empty element.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string password { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public wsws_identification_encryption_type encryption_type { get; set; }
    }

    /// <summary>The requests of the calls that send only the identification.</summary>
    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class identified_request
    {
        /// <summary>
        /// Because identification sits in the base type, XmlSerializer writes it before any member
        /// that a derived request adds, so every request body starts with identification.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public wsws_identification identification { get; set; }
    }

    /// <summary>
    /// These request types add no members. Each one derives only to get an XML type named after its
    /// call, and each is serialized with identification alone.
    /// </summary>
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_categories_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_medias_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_pickup_places_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_pickup_sizes_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_pickup_dates_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class register_user_request : identified_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_info_billing_request : identified_request { }
    /// <summary>
    /// wsws_billing has no members, so any content of a billing element is not kept when read.
    /// </summary>
    [XmlType(Namespace = WebStampNamespace.Uri)] public class wsws_billing { }

    /// <summary>The requests of the calls that are filtered by categories.</summary>
    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class categories_request : identified_request
    {
        /// <summary>
        /// XmlArray with XmlArrayItem("item") writes a categories element with one item child for
        /// each entry. IsNullable false skips a null entry instead of writing a nil item, and a
        /// null array leaves out the categories element entirely.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_category[] categories { get; set; }
    }

    /// <summary>
    /// These three calls share categories_request, so each sends identification followed by the
    /// list of full wsws_category objects.
    /// </summary>
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_media_types_request : categories_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_zones_request : categories_request { }
    [XmlType(Namespace = WebStampNamespace.Uri)] public class get_countries_request : categories_request { }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_products_request : identified_request
    {
        /// <summary>
        /// customer_type has no Specified flag here, so it is always sent, whereas
        /// get_product_lists_request lets the caller leave it out.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public get_products_request_customer_type customer_type { get; set; }
        /// <summary>
        /// Here categories and product_lists are plain number lists, each number wrapped in its own
        /// item element, not the wsws_category objects that categories_request sends.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified)]
        public int[] categories { get; set; }
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified)]
        public int[] product_lists { get; set; }
        /// <summary>
        /// post_product_number is written only when post_product_numberSpecified is true. With the
        /// flag left false, a value of 5 is dropped and the element is absent from the request.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int post_product_number { get; set; }
        [XmlIgnore] public bool post_product_numberSpecified { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_licenses_request : identified_request
    {
        /// <summary>
        /// There is no Specified flag, so post_product_number is always written, and it is 0 when
        /// the caller set nothing.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int post_product_number { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_product_lists_request : identified_request
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public get_product_lists_request_customer_type customer_type { get; set; }
        /// <summary>
        /// Under the Specified convention, XmlSerializer writes customer_type only when this flag
        /// is true, and on reading it sets the flag to true when the element was present.
        /// </summary>
        [XmlIgnore] public bool customer_typeSpecified { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class copy_order_request : identified_request
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        /// <summary>
        /// pickup_date is a full xs:dateTime and is sent only when pickup_dateSpecified is true;
        /// otherwise the request carries identification and order_id only.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime pickup_date { get; set; }
        [XmlIgnore] public bool pickup_dateSpecified { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class previous_order_request : identified_request
    {
        /// <summary>
        /// order_id and stamp_id are both value types without flags, so both are always written and
        /// neither can be left out.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int stamp_id { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_queue_request : identified_request
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queue_id { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_info_journal_request : identified_request
    {
        /// <summary>
        /// Each of the four filters pairs a value with its Specified flag and is sent only when
        /// that flag is true. Setting from and to but only toSpecified sends to alone, and the
        /// request then has no from element.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public get_info_journal_request_output output { get; set; }
        [XmlIgnore] public bool outputSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public get_info_journal_request_source source { get; set; }
        [XmlIgnore] public bool sourceSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime from { get; set; }
        [XmlIgnore] public bool fromSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime to { get; set; }
        [XmlIgnore] public bool toSpecified { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_info_receipt_request : identified_request
    {
        /// <summary>
        /// This request follows the same pattern as the journal request: from, to, order_id and
        /// stamp_id each need their flag set to reach the XML. A receipt for order 42 therefore
        /// needs order_id = 42 and order_idSpecified = true.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime from { get; set; }
        [XmlIgnore] public bool fromSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime to { get; set; }
        [XmlIgnore] public bool toSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        [XmlIgnore] public bool order_idSpecified { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int stamp_id { get; set; }
        [XmlIgnore] public bool stamp_idSpecified { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class get_info_delivery_receipt_request : identified_request
    {
        /// <summary>
        /// Unlike in the receipt request, order_id here has no flag and is always sent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_category
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        /// <summary>
        /// recipient_mandatory and valid_days are value types, so a missing element reads as false
        /// or 0.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool recipient_mandatory { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int valid_days { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_product
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int category_number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string category { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int post_product_number { get; set; }
        /// <summary>
        /// price is a float, like the other prices in these types, so an amount such as 0.85 is
        /// held as the nearest binary float rather than exactly.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string delivery { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string format { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string size_din { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_size_length { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_size_height { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_edge_length { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_scale { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_weight { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int zone { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int product_list_number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string product_list { get; set; }
        /// <summary>
        /// additions and order_additions are read from item lists like the request arrays. An
        /// absent list element leaves the property null, while an empty one gives an empty array.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_addition[] additions { get; set; }
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_order_addition[] order_additions { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_addition
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string short_name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        /// <summary>
        /// optional and add_price are plain bools and read as false when the element is missing.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool optional { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool add_price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float price { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_order_addition
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string alias { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int min_items { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int max_items { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float price { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_media_type
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public bool image_possible { get; set; }
        /// <summary>
        /// categories here is a single int, not an item list like the categories of the requests.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int categories { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_media
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int type { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_zone
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_country
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string alias { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int zone { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_pickup_place
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_pickup_size
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_pickup_date
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime pickup_date { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string description { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_license
    {
        /// <summary>
        /// number is a string here, not an int as in most other types, so its text is kept exactly
        /// as sent, leading zeros included.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string comment { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_product_list
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string name { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public wsws_product_list_customer_type customer_type { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_order
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int product_number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int post_product_number { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string reference { get; set; }
        /// <summary>
        /// item_price, order_addition_price and price are separate floats as the service sends
        /// them; nothing in this type adds them up.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float item_price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float order_addition_price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int valid_days { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime valid_until { get; set; }
        /// <summary>
        /// byte[] elements carry Base64 text, which XmlSerializer decodes into raw bytes on
        /// reading. This print_data belongs to the whole order, and each wsws_stamp carries its
        /// own.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public byte[] print_data { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public byte[] delivery_receipt { get; set; }
        /// <summary>
        /// stamps and messages follow the item-list rule: absent gives null, empty gives an empty
        /// array.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_stamp[] stamps { get; set; }
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_message[] messages { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_stamp
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int stamp_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string reference { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string tracking_number { get; set; }
        /// <summary>
        /// Each stamp gives its image size twice, in millimetres and in pixels, as four separate
        /// ints.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int image_width_mm { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int image_height_mm { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int image_width_px { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int image_height_px { get; set; }
        /// <summary>
        /// This is the stamp's own print data, decoded from Base64 like the order's.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public byte[] print_data { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_message
    {
        /// <summary>
        /// message_type is a free string here, not an enum, so any value the service sends is kept
        /// as it is.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string message_type { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queue_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int queue_wait { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int system_message_code { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string system_message { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string customer_message { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string url { get; set; }
        /// <summary>
        /// confirm_until is a DateTime with no flag, so when the element is absent it keeps its
        /// default value, DateTime.MinValue.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime confirm_until { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_information
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        /// <summary>
        /// receipt and delivery_receipt are Base64 documents decoded to bytes; each stays null when
        /// its element is absent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public byte[] receipt { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public byte[] delivery_receipt { get; set; }
        /// <summary>
        /// journals and messages follow the same item-list rule as the lists in wsws_order.
        /// </summary>
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_journal[] journals { get; set; }
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("item", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public wsws_message[] messages { get; set; }
    }

    [XmlType(Namespace = WebStampNamespace.Uri)]
    public class wsws_journal
    {
        /// <summary>
        /// date and valid_until are read as full xs:dateTime values, date and time together.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime date { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int order_id { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public int quantity { get; set; }
        /// <summary>
        /// price and total_price are both floats taken as sent; total_price is not computed here
        /// from quantity and price.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public float total_price { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public DateTime valid_until { get; set; }
    }
}
