/*
 * Represents a service product on the client side and builds it from wsws_product records.
 * FromServiceProducts copies the scalar fields directly. It hands the nested additions and order
 * additions to Addition.FromServiceAdditions and OrderAddition.FromServiceOrderAdditions, so each
 * product carries its own converted addition sequences.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class Product
    {
        public int Number
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// Filled from category_number, while Category is filled from category, so a product keeps
        /// both forms of its category.
        /// </summary>
        public int CategoryNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Separate from Number; it is filled from post_product_number, which matches the name of
        /// the field that ProductsRequest can send.
        /// </summary>
        public int PostProductNumber
        {
            get;
            set;
        }

        public float Price
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public IEnumerable<Addition> Additions
        {
            get;
            set;
        }

        public IEnumerable<OrderAddition> OrderAdditions
        {
            get;
            set;
        }

        public string Delivery
        {
            get;
            set;
        }

        public string Format
        {
            get;
            set;
        }

        public string SizeDIN
        {
            get;
            set;
        }

        /// <summary>
        /// The size, edge, scale and weight limits are copied as plain integers with no unit
        /// conversion.
        /// </summary>
        public int MaxSizeLength
        {
            get;
            set;
        }

        public int MaxSizeHeight
        {
            get;
            set;
        }

        public int MaxEdgeLength
        {
            get;
            set;
        }

        public int MaxScale
        {
            get;
            set;
        }

        public int MaxWeight
        {
            get;
            set;
        }

        public int Zone
        {
            get;
            set;
        }

        public string ProductList
        {
            get;
            set;
        }

        public int ProductListNumber
        {
            get;
            set;
        }

        /// <summary>
        /// The outer Select is deferred. The nested addition conversions for a product run only
        /// when that product is produced, and they run again on every enumeration of the returned
        /// sequence, which yields new Product objects each time.
        /// </summary>
        internal static IEnumerable<Product> FromServiceProducts(wsws_product[] products)
        {
            return products.Select(p => new Product
            {
                Number = p.number,
                Category = p.category,
                CategoryNumber = p.category_number,
                PostProductNumber = p.post_product_number,
                Price = p.price,
                Name = p.name,
                Additions = Addition.FromServiceAdditions(p.additions),
                OrderAdditions = OrderAddition.FromServiceOrderAdditions(p.order_additions),
                Delivery = p.delivery,
                Format = p.format,
                SizeDIN = p.size_din,
                MaxSizeLength = p.max_size_length,
                MaxSizeHeight = p.max_size_height,
                MaxEdgeLength = p.max_edge_length,
                MaxScale = p.max_scale,
                MaxWeight = p.max_weight,
                Zone = p.zone,
                ProductList = p.product_list,
                ProductListNumber = p.product_list_number
            });
        }

    }
}
