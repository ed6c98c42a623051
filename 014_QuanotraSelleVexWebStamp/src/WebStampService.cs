/*
 * Wraps the generated SOAP client so callers work with the library's own types instead of the
 * wsws_ service types. The constructor builds one identification block and one client. Every
 * method attaches that identification to its request, calls one service operation and converts the
 * reply with the matching From... method. A FaultException from the call is rethrown as
 * WebStampException with the fault code and message, while other exceptions pass through
 * unchanged. Optional value fields are sent only when their ...Specified flag is set, which is how
 * the date and customer-type overloads differ from the plain ones.
 */
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Quanotra.SelleVex.WebStamp
{
    public class WebStampService
    {
        /// <summary>
        /// Built once in the constructor and attached to every outgoing request, so credentials and
        /// language stay fixed for the life of an instance.
        /// </summary>
        readonly wsws_identification identification;
        /// <summary>
        /// One client instance is shared by every call made through this object.
        /// </summary>
        readonly wsws_soap_api_v3PortClient service;       

        /// <summary>
        /// servicePort is handed to the generated client constructor as the endpoint configuration
        /// name, so it must match an endpoint entry in the application configuration.
        /// </summary>
        public WebStampService(string applicationId, string userId, string password, ServiceLanguage lang, string servicePort = "wsws_soap_api_v3PortTest")
        {

            // The language goes through ToServiceLanguage; the password is stored as passed, and
            // the block is labelled with the sha1 encryption type.
            identification = new wsws_identification
            {
                language = lang.ToServiceLanguage(),
                application = applicationId,
                userid = userId,
                password = password,
                encryption_type = wsws_identification_encryption_type.sha1
            };

            service = new wsws_soap_api_v3PortClient(servicePort);
        }

        /// <summary>
        /// Gets the categories.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Category> GetCategories()
        {
            // Categories take no filter, so the request carries only the identification.
            var req = new get_categories_request { identification = identification };

            wsws_category[] cats;
            try
            {
                cats = service.get_categories(req);
                // Conversion sits inside the try, but only FaultException is caught, so anything
                // the converter throws passes through as is.
                return Category.FromServiceCategories(cats);
            }
            catch (FaultException ex)
            {
                // ex.Code is a FaultCode; WebStampException parses its Name as an integer and
                // falls back to -1, so a fault named "42" gives Code 42 and a non-numeric name
                // gives -1.
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets all products.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Product> GetProducts()
        {
            // Delegates with a freshly constructed ProductsRequest and adds nothing else.
            return GetProducts(new ProductsRequest());
        }

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <param name="req">The req.</param>
        /// <returns></returns>
        public IEnumerable<Product> GetProducts(ProductsRequest req)
        {
            // The conversion runs before the try, so an exception from ToServiceProductRequest is
            // not wrapped; the identification must be set afterwards because the conversion
            // creates the request object.
            var r = req.ToServiceProductRequest();
            r.identification = identification;

            try
            {
                var products = service.get_products(r);
                return Product.FromServiceProducts(products);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the media types.
        /// </summary>
        /// <param name="categoriesId">The categories id.</param>
        /// <returns></returns>
        public IEnumerable<MediaType> GetMediaTypes(params Category[] categoriesId)
        {
            var req = new get_media_types_request { identification = identification };
            // With no categories passed, the params array is empty and the categories field keeps
            // its default; passing null explicitly instead of no arguments throws
            // NullReferenceException at this check.
            if (categoriesId.Length > 0)
            {
                req.categories = Category.ToServiceCategories(categoriesId);
            }

            wsws_media_type[] mts;
            try
            {
                mts = service.get_media_types(req);
                return MediaType.FromServiceMediaTypes(mts);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the medias.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Media> GetMedias()
        {
            // Medias take no filter, so the request carries only the identification.
            var req = new get_medias_request { identification = identification };

            wsws_media[] medias;
            try
            {
                medias = service.get_medias(req);
                return Media.FromServiceMedias(medias);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the zones.
        /// </summary>
        /// <param name="categoriesId">The categories id.</param>
        /// <returns></returns>
        public IEnumerable<Zone> GetZones(params Category[] categoriesId)
        {
            var req = new get_zones_request { identification = identification };

            // Same rule as GetMediaTypes: categories are sent only when at least one is passed.
            if (categoriesId.Length > 0)
            {
                req.categories = Category.ToServiceCategories(categoriesId);
            }

            wsws_zone[] zones;
            try
            {
                zones = service.get_zones(req);
                return Zone.FromServiceZones(zones);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the countries.
        /// </summary>
        /// <param name="categoriesId">The categories id.</param>
        /// <returns></returns>
        public IEnumerable<Country> GetCountries(params Category[] categoriesId)
        {
            var req = new get_countries_request { identification = identification };

            if (categoriesId.Length > 0)
            {
                req.categories = Category.ToServiceCategories(categoriesId);
            }

            IEnumerable<Country> countries;

            try
            {
                // get_countries(req) is called here inside the try, so its faults are wrapped; the
                // orderby is deferred and sorts by name with the default, culture-sensitive string
                // comparer once the sequence is enumerated.
                var ordered = from c in service.get_countries(req)
                              orderby c.name
                              select c;

                countries = Country.FromServiceCountries(ordered);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }

            return countries;
        }


        /// <summary>
        /// Gets the pickup places.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PickupPlace> GetPickupPlaces()
        {
            // Pickup places, sizes and dates take no filter; each of their requests holds only the
            // identification.
            var req = new get_pickup_places_request { identification = identification };

            wsws_pickup_place[] pickupPlaces;
            try
            {
                pickupPlaces = service.get_pickup_places(req);
                return PickupPlace.FromServicePickupPlaces(pickupPlaces);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the pickup sizes.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PickupSize> GetPickupSizes()
        {
            var req = new get_pickup_sizes_request { identification = identification };

            wsws_pickup_size[] pickupSizes;
            try
            {
                pickupSizes = service.get_pickup_sizes(req);
                return PickupSize.FromServicePickupSizes(pickupSizes);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the pickup dates.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PickupDate> GetPickupDates()
        {
            var req = new get_pickup_dates_request { identification = identification };

            wsws_pickup_date[] pickupDates;
            try
            {
                pickupDates = service.get_pickup_dates(req);
                return PickupDate.FromServicePickupDates(pickupDates);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the licences.
        /// </summary>
        /// <param name="postProductNumber">The post product number.</param>
        /// <returns></returns>
        public IEnumerable<Licence> GetLicences(int postProductNumber = 0)
        {
            var req = new get_licenses_request { identification = identification };

            // Zero means no product filter and leaves post_product_number at its default; any
            // other value, negative included, is copied into the request.
            if (postProductNumber != 0)
            {
                req.post_product_number = postProductNumber;
            }

            wsws_license[] licences;
            try
            {
                licences = service.get_licenses(req);
                return Licence.FromServiceLicences(licences);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }   
        }

        /// <summary>
        /// Gets the product lists.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProductList> GetProductLists()
        {
            // Without a customer type, customer_typeSpecified stays false and no type is sent.
            var req = new get_product_lists_request { identification = identification };

            wsws_product_list[] productLists;
            try
            {
                productLists = service.get_product_lists(req);
                return ProductList.FromServiceProductLists(productLists);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the product lists.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public IEnumerable<ProductList> GetProductLists(CustomerType type)
        {
            // customer_typeSpecified must be true or the XML serializer omits the value-type
            // customer_type field; the type goes through ToServiceListCustomerType, not the
            // converter ProductList uses when reading.
            var req = new get_product_lists_request { identification = identification, customer_type = type.ToServiceListCustomerType(), customer_typeSpecified = true };

            wsws_product_list[] productLists;
            try
            {
                productLists = service.get_product_lists(req);

                return ProductList.FromServiceProductLists(productLists);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets a preview for a new order.
        /// </summary>
        /// <param name="request">The order request.</param>
        /// <returns></returns>
        public Order NewOrderPreview(OrderRequest request)
        {
            // Same conversion as NewOrder but calls new_order_preview; both replies come back as
            // the same Order type.
            var req = request.ToServiceOrderRequest();
            req.identification = identification;

            try
            {
                var order = service.new_order_preview(req);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Add a new order with the specified parameters.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public Order NewOrder(OrderRequest request)
        {
            // Errors from ToServiceOrderRequest happen outside the try and propagate unwrapped;
            // only faults from new_order become WebStampException.
            var req = request.ToServiceOrderRequest();
            req.identification = identification;

            try
            {
                var order = service.new_order(req);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// No pickup date here: pickup_dateSpecified stays false, so the copy request leaves the
        /// date out.
        /// </summary>
        public Order CopyOrderByIdPreview(int orderId)
        {
            var reqCopy = new copy_order_request { identification = identification, order_id = orderId };
            return CopyOrderByIdPreview(reqCopy);
        }

        /// <summary>
        /// Copies a previous order.
        /// </summary>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="pickupDate">The pickup date.</param>
        /// <returns>A preview of the copied order</returns>
        public Order CopyOrderByIdPreview(int orderId, DateTime pickupDate)
        {
            // Setting pickup_dateSpecified is what makes the serializer send pickup_date; without
            // it the assigned DateTime would be dropped.
            var reqCopy = new copy_order_request { identification = identification, order_id = orderId, pickup_date = pickupDate, pickup_dateSpecified = true };
            return CopyOrderByIdPreview(reqCopy);
        }

        /// <summary>
        /// Both public preview overloads end here, differing only in how they fill the copy
        /// request; fault wrapping for them lives in this method.
        /// </summary>
        private Order CopyOrderByIdPreview(copy_order_request reqCopy)
        {
            try
            {
                var order = service.copy_order_by_id_preview(reqCopy);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }


        /// <summary>
        /// Copies the order and add it to the order queue.
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public Order CopyOrderById(int orderId)
        {
            // Builds the same copy_order_request as the preview overload but routes it to
            // copy_order_by_id instead of the preview operation.
            var reqCopy = new copy_order_request { identification = identification, order_id = orderId};
            return CopyOrderById(reqCopy);
        }

        /// <summary>
        /// Copies the order and add it to the order queue,
        /// overriding the pickup date.
        /// </summary>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="pickupDate">The pickup date.</param>
        /// <returns>The new order</returns>
        public Order CopyOrderById(int orderId, DateTime pickupDate)
        {
            var reqCopy = new copy_order_request { identification = identification, order_id = orderId, pickup_date = pickupDate, pickup_dateSpecified = true };
            return CopyOrderById(reqCopy);
        }

        /// <summary>
        /// Both CopyOrderById overloads end here; the request type matches the preview path and
        /// only the service operation differs.
        /// </summary>
        private Order CopyOrderById(copy_order_request reqCopy)
        {
            try
            {
                var order = service.copy_order_by_id(reqCopy);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets a previous order.
        /// </summary>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="stampId">The stamp identifier.</param>
        /// <returns></returns>
        public Order PreviousOrder(int orderId, int stampId)
        {
            // Both identifiers are copied into the request unchanged.
            var req = new previous_order_request { identification = identification, order_id = orderId, stamp_id = stampId};

            wsws_order order;
            try
            {
                order = service.previous_order(req);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the queue.
        /// </summary>
        /// <param name="queueId">The queue identifier.</param>
        /// <returns></returns>
        public Order GetQueue(int queueId)
        {
            // A queue comes back as an Order, converted with the same FromServiceOrder as the
            // order calls.
            var req = new get_queue_request { identification = identification, queue_id = queueId };

            wsws_order order;

            try
            {
                order = service.get_queue(req);
                return Order.FromServiceOrder(order);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the info journal for the specified request
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns></returns>
        public Information GetInfoJournal(InfoJournalRequest req)
        {
            // As with products, the request conversion happens before the try, so only service
            // faults are wrapped.
            var r = req.ToServiceInfoJournal();
            r.identification = identification;
            try
            {
                var info = service.get_info_journal(r);
                return Information.FromServiceInformation(info);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the info receipt.
        /// </summary>
        /// <param name="req">The request.</param>
        /// <returns></returns>
        public Information GetInfoReceipt(InfoReceiptRequest req)
        {
            var r = req.ToServiceInfoReceipt();
            r.identification = identification;

            try
            {
                var info = service.get_info_receipt(r);

                return Information.FromServiceInformation(info);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the info delivery receipt.
        /// </summary>
        /// <param name="orderId">The order identifier.</param>
        /// <returns></returns>
        public Information GetInfoDeliveryReceipt(int orderId)
        {
            // Only the order id is needed; the reply is converted to the shared Information type,
            // whose DeliveryReceipt array comes straight from the service reply.
            var req = new get_info_delivery_receipt_request { identification = identification, order_id = orderId };

            wsws_information info;
            try
            {
                info = service.get_info_delivery_receipt(req);
                return Information.FromServiceInformation(info);
            }
            catch (FaultException ex)
            {
                throw new WebStampException(ex.Code, ex.Message);
            }
        }

        /// <summary>
        /// Gets the sorted products.
        /// </summary>
        /// <returns>First string is the category name </returns>
        public Dictionary<string, Dictionary<string, List<Product>>> GetSortedProducts()
        {
            // Uses the parameterless GetProducts, so a service fault surfaces here as
            // WebStampException.
            var products = GetProducts();

            // Groups by Category, then each group by Delivery, inserting keys in ascending order;
            // products A(Letter, A), B(Letter, B), C(Parcel, A) give {Letter: {A: [A], B: [B]},
            // Parcel: {A: [C]}}. A null Category or Delivery makes ToDictionary throw
            // ArgumentNullException, since GroupBy accepts null keys but a dictionary does not.
            var sortedProducts = products.GroupBy(p => p.Category)
                .OrderBy(p => p.Key)
                .ToDictionary(p => p.Key, p => p.GroupBy(p2 => p2.Delivery)
                    .OrderBy(p2 => p2.Key)
                    .ToDictionary(p2 => p2.Key, p2 => p2.ToList()));
            return sortedProducts;
        }
    }
}
