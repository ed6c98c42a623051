namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class wsws_soap_api_v3PortClient : System.ServiceModel.ClientBase<wsws_soap_api_v3Port>, wsws_soap_api_v3Port {
        
        public wsws_soap_api_v3PortClient() {
        }
        
        public wsws_soap_api_v3PortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public wsws_soap_api_v3PortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsws_soap_api_v3PortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public wsws_soap_api_v3PortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_categoriesResponse wsws_soap_api_v3Port.get_categories(get_categoriesRequest request) {
            return base.Channel.get_categories(request);
        }
        
        public wsws_category[] get_categories(get_categories_request args) {
            get_categoriesRequest requestMessage = new get_categoriesRequest();
            requestMessage.args = args;
            get_categoriesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_categories(requestMessage);
            return responseMessage.get_categoriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_productsResponse wsws_soap_api_v3Port.get_products(get_productsRequest request) {
            return base.Channel.get_products(request);
        }
        
        public wsws_product[] get_products(get_products_request args) {
            get_productsRequest requestMessage = new get_productsRequest();
            requestMessage.args = args;
            get_productsResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_products(requestMessage);
            return responseMessage.get_productsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_media_typesResponse wsws_soap_api_v3Port.get_media_types(get_media_typesRequest request) {
            return base.Channel.get_media_types(request);
        }
        
        public wsws_media_type[] get_media_types(get_media_types_request args) {
            get_media_typesRequest requestMessage = new get_media_typesRequest();
            requestMessage.args = args;
            get_media_typesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_media_types(requestMessage);
            return responseMessage.get_media_typesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_mediasResponse wsws_soap_api_v3Port.get_medias(get_mediasRequest request) {
            return base.Channel.get_medias(request);
        }
        
        public wsws_media[] get_medias(get_medias_request args) {
            get_mediasRequest requestMessage = new get_mediasRequest();
            requestMessage.args = args;
            get_mediasResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_medias(requestMessage);
            return responseMessage.get_mediasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_zonesResponse wsws_soap_api_v3Port.get_zones(get_zonesRequest request) {
            return base.Channel.get_zones(request);
        }
        
        public wsws_zone[] get_zones(get_zones_request args) {
            get_zonesRequest requestMessage = new get_zonesRequest();
            requestMessage.args = args;
            get_zonesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_zones(requestMessage);
            return responseMessage.get_zonesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_countriesResponse wsws_soap_api_v3Port.get_countries(get_countriesRequest request) {
            return base.Channel.get_countries(request);
        }
        
        public wsws_country[] get_countries(get_countries_request args) {
            get_countriesRequest requestMessage = new get_countriesRequest();
            requestMessage.args = args;
            get_countriesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_countries(requestMessage);
            return responseMessage.get_countriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_pickup_placesResponse wsws_soap_api_v3Port.get_pickup_places(get_pickup_placesRequest request) {
            return base.Channel.get_pickup_places(request);
        }
        
        public wsws_pickup_place[] get_pickup_places(get_pickup_places_request args) {
            get_pickup_placesRequest requestMessage = new get_pickup_placesRequest();
            requestMessage.args = args;
            get_pickup_placesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_pickup_places(requestMessage);
            return responseMessage.get_pickup_placesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_pickup_sizesResponse wsws_soap_api_v3Port.get_pickup_sizes(get_pickup_sizesRequest request) {
            return base.Channel.get_pickup_sizes(request);
        }
        
        public wsws_pickup_size[] get_pickup_sizes(get_pickup_sizes_request args) {
            get_pickup_sizesRequest requestMessage = new get_pickup_sizesRequest();
            requestMessage.args = args;
            get_pickup_sizesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_pickup_sizes(requestMessage);
            return responseMessage.get_pickup_sizesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_pickup_datesResponse wsws_soap_api_v3Port.get_pickup_dates(get_pickup_datesRequest request) {
            return base.Channel.get_pickup_dates(request);
        }
        
        public wsws_pickup_date[] get_pickup_dates(get_pickup_dates_request args) {
            get_pickup_datesRequest requestMessage = new get_pickup_datesRequest();
            requestMessage.args = args;
            get_pickup_datesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_pickup_dates(requestMessage);
            return responseMessage.get_pickup_datesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_product_listsResponse wsws_soap_api_v3Port.get_product_lists(get_product_listsRequest request) {
            return base.Channel.get_product_lists(request);
        }
        
        public wsws_product_list[] get_product_lists(get_product_lists_request args) {
            get_product_listsRequest requestMessage = new get_product_listsRequest();
            requestMessage.args = args;
            get_product_listsResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_product_lists(requestMessage);
            return responseMessage.get_product_listsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        register_userResponse wsws_soap_api_v3Port.register_user(register_userRequest request) {
            return base.Channel.register_user(request);
        }
        
        public wsws_register_user register_user(register_user_request args) {
            register_userRequest requestMessage = new register_userRequest();
            requestMessage.args = args;
            register_userResponse responseMessage = ((wsws_soap_api_v3Port)(this)).register_user(requestMessage);
            return responseMessage.register_userResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        new_order_previewResponse wsws_soap_api_v3Port.new_order_preview(new_order_previewRequest request) {
            return base.Channel.new_order_preview(request);
        }
        
        public wsws_order new_order_preview(order_request args) {
            new_order_previewRequest requestMessage = new new_order_previewRequest();
            requestMessage.args = args;
            new_order_previewResponse responseMessage = ((wsws_soap_api_v3Port)(this)).new_order_preview(requestMessage);
            return responseMessage.new_order_previewResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        new_orderResponse wsws_soap_api_v3Port.new_order(new_orderRequest request) {
            return base.Channel.new_order(request);
        }
        
        public wsws_order new_order(order_request args) {
            new_orderRequest requestMessage = new new_orderRequest();
            requestMessage.args = args;
            new_orderResponse responseMessage = ((wsws_soap_api_v3Port)(this)).new_order(requestMessage);
            return responseMessage.new_orderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        copy_order_by_id_previewResponse wsws_soap_api_v3Port.copy_order_by_id_preview(copy_order_by_id_previewRequest request) {
            return base.Channel.copy_order_by_id_preview(request);
        }
        
        public wsws_order copy_order_by_id_preview(copy_order_request args) {
            copy_order_by_id_previewRequest requestMessage = new copy_order_by_id_previewRequest();
            requestMessage.args = args;
            copy_order_by_id_previewResponse responseMessage = ((wsws_soap_api_v3Port)(this)).copy_order_by_id_preview(requestMessage);
            return responseMessage.copy_order_by_id_previewResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        copy_order_by_idResponse wsws_soap_api_v3Port.copy_order_by_id(copy_order_by_idRequest request) {
            return base.Channel.copy_order_by_id(request);
        }
        
        public wsws_order copy_order_by_id(copy_order_request args) {
            copy_order_by_idRequest requestMessage = new copy_order_by_idRequest();
            requestMessage.args = args;
            copy_order_by_idResponse responseMessage = ((wsws_soap_api_v3Port)(this)).copy_order_by_id(requestMessage);
            return responseMessage.copy_order_by_idResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        previous_orderResponse wsws_soap_api_v3Port.previous_order(previous_orderRequest request) {
            return base.Channel.previous_order(request);
        }
        
        public wsws_order previous_order(previous_order_request args) {
            previous_orderRequest requestMessage = new previous_orderRequest();
            requestMessage.args = args;
            previous_orderResponse responseMessage = ((wsws_soap_api_v3Port)(this)).previous_order(requestMessage);
            return responseMessage.previous_orderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_queueResponse wsws_soap_api_v3Port.get_queue(get_queueRequest request) {
            return base.Channel.get_queue(request);
        }
        
        public wsws_order get_queue(get_queue_request args) {
            get_queueRequest requestMessage = new get_queueRequest();
            requestMessage.args = args;
            get_queueResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_queue(requestMessage);
            return responseMessage.get_queueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_info_journalResponse wsws_soap_api_v3Port.get_info_journal(get_info_journalRequest request) {
            return base.Channel.get_info_journal(request);
        }
        
        public wsws_information get_info_journal(get_info_journal_request args) {
            get_info_journalRequest requestMessage = new get_info_journalRequest();
            requestMessage.args = args;
            get_info_journalResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_info_journal(requestMessage);
            return responseMessage.get_info_journalResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_info_receiptResponse wsws_soap_api_v3Port.get_info_receipt(get_info_receiptRequest request) {
            return base.Channel.get_info_receipt(request);
        }
        
        public wsws_information get_info_receipt(get_info_receipt_request args) {
            get_info_receiptRequest requestMessage = new get_info_receiptRequest();
            requestMessage.args = args;
            get_info_receiptResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_info_receipt(requestMessage);
            return responseMessage.get_info_receiptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_info_delivery_receiptResponse wsws_soap_api_v3Port.get_info_delivery_receipt(get_info_delivery_receiptRequest request) {
            return base.Channel.get_info_delivery_receipt(request);
        }
        
        public wsws_information get_info_delivery_receipt(get_info_delivery_receipt_request args) {
            get_info_delivery_receiptRequest requestMessage = new get_info_delivery_receiptRequest();
            requestMessage.args = args;
            get_info_delivery_receiptResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_info_delivery_receipt(requestMessage);
            return responseMessage.get_info_delivery_receiptResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_info_billingResponse wsws_soap_api_v3Port.get_info_billing(get_info_billingRequest request) {
            return base.Channel.get_info_billing(request);
        }
        
        public wsws_billing get_info_billing(get_info_billing_request args) {
            get_info_billingRequest requestMessage = new get_info_billingRequest();
            requestMessage.args = args;
            get_info_billingResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_info_billing(requestMessage);
            return responseMessage.get_info_billingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        get_licensesResponse wsws_soap_api_v3Port.get_licenses(get_licensesRequest request) {
            return base.Channel.get_licenses(request);
        }
        
        public wsws_license[] get_licenses(get_licenses_request args) {
            get_licensesRequest requestMessage = new get_licensesRequest();
            requestMessage.args = args;
            get_licensesResponse responseMessage = ((wsws_soap_api_v3Port)(this)).get_licenses(requestMessage);
            return responseMessage.get_licensesResult;
        }
    }
}
