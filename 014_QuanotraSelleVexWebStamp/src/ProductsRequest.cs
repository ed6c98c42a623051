/*
 * Collects filters for a product query and builds get_products_request from them. Customer type is
 * always sent, while categories and product lists are copied only when non-null. PostProductNumber
 * uses a private specified flag, so it is sent only after being assigned.
 */
using System.Linq;
using System.Collections.Generic;

namespace Quanotra.SelleVex.WebStamp
{
    public class ProductsRequest
    {
        public IEnumerable<int> Categories
        {
            get;
            set;
        }

        public CustomerType CustomerType
        {
            get;
            set;
        }

        public IEnumerable<int> ProductList
        {
            get;
            set;
        }

        public int PostProductNumber
        {
            get
            {
                return this.postProductNumber;
            }
            set
            {
                this.postProductNumber = value;
                this.postProductNumberSpecified = true;
            }
        }

        public SelleVexWebStamp.get_products_request ToServiceProductRequest()
        {
            var result = new SelleVexWebStamp.get_products_request();
            
            result.customer_type = this.CustomerType.ToServiceCustomerType();
            
            if (this.Categories != null)
            {
                // ToArray snapshots the sequence at this point, so later changes to the source do
                // not affect the request; an empty sequence yields an empty array, not null.
                result.categories = this.Categories.ToArray ();
            }
            
            if (this.ProductList != null)
            {
                result.product_lists = this.ProductList.ToArray();
            }
            
            if (this.postProductNumberSpecified)
            {
                result.post_product_number = this.PostProductNumber;
                result.post_product_numberSpecified = true;
            }

            return result;
        }

        private int postProductNumber;
        /// <summary>
        /// Raised only by the PostProductNumber setter; assigning 0 still counts as specified.
        /// </summary>
        private bool postProductNumberSpecified = false;
    }
}
