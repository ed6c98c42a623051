// The request and response messages of the service's calls (wsws_soap_api_v3Port): each call sends its
// arguments as <args> in an element named after the call, and the answer comes back as <call>Result in
// <call>Response.
namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// IsWrapped with WrapperName makes the call's name the outer body element, qualified by
    /// WebStampNamespace.Uri. This name must match the element the service expects, case included,
    /// so changing the string changes which call the message stands for on the wire.
    /// </summary>
    [MessageContract(WrapperName = "get_categories", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_categoriesRequest { [MessageBodyMember(Namespace = "")] public get_categories_request args; }

    /// <summary>
    /// The response wrapper is the call name followed by Response, and the reply body is read
    /// against this name and the same namespace, so both must stay in step with what the service
    /// returns.
    /// </summary>
    [MessageContract(WrapperName = "get_categoriesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_categoriesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_category[] get_categoriesResult; }

    /// <summary>
    /// The lookups from here through get_product_lists all follow the same pair: a request that
    /// holds its own request type as args, and a response that holds an array of the matching wsws
    /// type with the same item rule.
    /// </summary>
    [MessageContract(WrapperName = "get_products", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_productsRequest { [MessageBodyMember(Namespace = "")] public get_products_request args; }

    [MessageContract(WrapperName = "get_productsResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_productsResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_product[] get_productsResult; }

    [MessageContract(WrapperName = "get_media_types", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_media_typesRequest { [MessageBodyMember(Namespace = "")] public get_media_types_request args; }

    [MessageContract(WrapperName = "get_media_typesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_media_typesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_media_type[] get_media_typesResult; }

    [MessageContract(WrapperName = "get_medias", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_mediasRequest { [MessageBodyMember(Namespace = "")] public get_medias_request args; }

    [MessageContract(WrapperName = "get_mediasResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_mediasResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_media[] get_mediasResult; }

    [MessageContract(WrapperName = "get_zones", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_zonesRequest { [MessageBodyMember(Namespace = "")] public get_zones_request args; }

    [MessageContract(WrapperName = "get_zonesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_zonesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_zone[] get_zonesResult; }

    [MessageContract(WrapperName = "get_countries", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_countriesRequest { [MessageBodyMember(Namespace = "")] public get_countries_request args; }

    [MessageContract(WrapperName = "get_countriesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_countriesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_country[] get_countriesResult; }

    /// <summary>
    /// The three pickup calls for places, sizes and dates each send their own request type, so the
    /// fields one of them needs can change without touching the others.
    /// </summary>
    [MessageContract(WrapperName = "get_pickup_places", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_placesRequest { [MessageBodyMember(Namespace = "")] public get_pickup_places_request args; }

    [MessageContract(WrapperName = "get_pickup_placesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_placesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_pickup_place[] get_pickup_placesResult; }

    [MessageContract(WrapperName = "get_pickup_sizes", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_sizesRequest { [MessageBodyMember(Namespace = "")] public get_pickup_sizes_request args; }

    [MessageContract(WrapperName = "get_pickup_sizesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_sizesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_pickup_size[] get_pickup_sizesResult; }

    [MessageContract(WrapperName = "get_pickup_dates", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_datesRequest { [MessageBodyMember(Namespace = "")] public get_pickup_dates_request args; }

    [MessageContract(WrapperName = "get_pickup_datesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_pickup_datesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_pickup_date[] get_pickup_datesResult; }

    [MessageContract(WrapperName = "get_product_lists", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_product_listsRequest { [MessageBodyMember(Namespace = "")] public get_product_lists_request args; }

    [MessageContract(WrapperName = "get_product_listsResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_product_listsResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_product_list[] get_product_listsResult; }

    [MessageContract(WrapperName = "register_user", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class register_userRequest { [MessageBodyMember(Namespace = "")] public register_user_request args; }

    /// <summary>
    /// register_user is the first call whose answer is a single wsws_register_user object rather
    /// than an array, so its result field has no XmlArrayItem and is read as one element.
    /// </summary>
    [MessageContract(WrapperName = "register_userResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class register_userResponse { [MessageBodyMember(Namespace = "")] public wsws_register_user register_userResult; }

    /// <summary>
    /// The preview and the real order call send the same order_request type and both get a
    /// wsws_order back; only the wrapper names new_order_preview and new_order set them apart.
    /// </summary>
    [MessageContract(WrapperName = "new_order_preview", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class new_order_previewRequest { [MessageBodyMember(Namespace = "")] public order_request args; }

    [MessageContract(WrapperName = "new_order_previewResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class new_order_previewResponse { [MessageBodyMember(Namespace = "")] public wsws_order new_order_previewResult; }

    [MessageContract(WrapperName = "new_order", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class new_orderRequest { [MessageBodyMember(Namespace = "")] public order_request args; }

    [MessageContract(WrapperName = "new_orderResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class new_orderResponse { [MessageBodyMember(Namespace = "")] public wsws_order new_orderResult; }

    /// <summary>
    /// copy_order_by_id_preview and copy_order_by_id likewise share copy_order_request and both
    /// return wsws_order, differing only in the wrapper name carried by the message.
    /// </summary>
    [MessageContract(WrapperName = "copy_order_by_id_preview", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class copy_order_by_id_previewRequest { [MessageBodyMember(Namespace = "")] public copy_order_request args; }

    [MessageContract(WrapperName = "copy_order_by_id_previewResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class copy_order_by_id_previewResponse { [MessageBodyMember(Namespace = "")] public wsws_order copy_order_by_id_previewResult; }

    [MessageContract(WrapperName = "copy_order_by_id", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class copy_order_by_idRequest { [MessageBodyMember(Namespace = "")] public copy_order_request args; }

    [MessageContract(WrapperName = "copy_order_by_idResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class copy_order_by_idResponse { [MessageBodyMember(Namespace = "")] public wsws_order copy_order_by_idResult; }

    /// <summary>
    /// previous_order has its own request type, but it answers with the same wsws_order as the
    /// order and copy calls above it.
    /// </summary>
    [MessageContract(WrapperName = "previous_order", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class previous_orderRequest { [MessageBodyMember(Namespace = "")] public previous_order_request args; }

    [MessageContract(WrapperName = "previous_orderResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class previous_orderResponse { [MessageBodyMember(Namespace = "")] public wsws_order previous_orderResult; }

    [MessageContract(WrapperName = "get_queue", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_queueRequest { [MessageBodyMember(Namespace = "")] public get_queue_request args; }

    /// <summary>
    /// get_queue returns one wsws_order, not an array, even though its name follows the get_
    /// pattern of the list lookups near the top.
    /// </summary>
    [MessageContract(WrapperName = "get_queueResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_queueResponse { [MessageBodyMember(Namespace = "")] public wsws_order get_queueResult; }

    /// <summary>
    /// The journal, receipt and delivery receipt calls each take their own request type, and all
    /// three answer with a wsws_information.
    /// </summary>
    [MessageContract(WrapperName = "get_info_journal", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_journalRequest { [MessageBodyMember(Namespace = "")] public get_info_journal_request args; }

    [MessageContract(WrapperName = "get_info_journalResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_journalResponse { [MessageBodyMember(Namespace = "")] public wsws_information get_info_journalResult; }

    /// <summary>
    /// get_info_receipt_request is a separate type from the journal request, although the answer
    /// type is shared.
    /// </summary>
    [MessageContract(WrapperName = "get_info_receipt", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_receiptRequest { [MessageBodyMember(Namespace = "")] public get_info_receipt_request args; }

    [MessageContract(WrapperName = "get_info_receiptResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_receiptResponse { [MessageBodyMember(Namespace = "")] public wsws_information get_info_receiptResult; }

    /// <summary>
    /// The delivery receipt call keeps the same wrapper rule: the element name is the full call
    /// name, with no shortening.
    /// </summary>
    [MessageContract(WrapperName = "get_info_delivery_receipt", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_delivery_receiptRequest { [MessageBodyMember(Namespace = "")] public get_info_delivery_receipt_request args; }

    [MessageContract(WrapperName = "get_info_delivery_receiptResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_delivery_receiptResponse { [MessageBodyMember(Namespace = "")] public wsws_information get_info_delivery_receiptResult; }

    [MessageContract(WrapperName = "get_info_billing", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_billingRequest { [MessageBodyMember(Namespace = "")] public get_info_billing_request args; }

    /// <summary>
    /// get_info_billing is the one info call that answers with wsws_billing instead of
    /// wsws_information, and it is a single object, not an array.
    /// </summary>
    [MessageContract(WrapperName = "get_info_billingResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_info_billingResponse { [MessageBodyMember(Namespace = "")] public wsws_billing get_info_billingResult; }

    /// <summary>
    /// get_licenses returns to the array form used by the lookups near the top of the list.
    /// </summary>
    [MessageContract(WrapperName = "get_licenses", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_licensesRequest { [MessageBodyMember(Namespace = "")] public get_licenses_request args; }

    /// <summary>
    /// The field name get_licensesResult is the element name read from the reply. It must stay the
    /// call name plus Result, and its entries are read as item elements.
    /// </summary>
    [MessageContract(WrapperName = "get_licensesResponse", WrapperNamespace = WebStampNamespace.Uri, IsWrapped = true)]
    internal class get_licensesResponse { [MessageBodyMember(Namespace = "")] [XmlArrayItem("item", IsNullable = false)] public wsws_license[] get_licensesResult; }
}
