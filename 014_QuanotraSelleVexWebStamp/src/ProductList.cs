/*
 * Converts service product lists into objects holding a number, a name and a customer type.
 */
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class ProductList
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public CustomerType CustomerType { get; set; }

        public static IEnumerable<ProductList> FromServiceProductLists(wsws_product_list[] productLists)
        {
            // Deferred: each record is built on enumeration, with its customer type run through
            // FromServiceCustomerType; a null array throws ArgumentNullException.
            return productLists.Select(p => new ProductList
                {
                    Number = p.number,
                    Name = p.name,
                    CustomerType = p.customer_type.FromServiceCustomerType()
                });
        }
    }
}
