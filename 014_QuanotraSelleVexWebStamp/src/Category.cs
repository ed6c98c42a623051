/*
 * Carries a service category both ways between the client Category type and wsws_category, copying
 * the same four fields in each direction.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class Category
    {
        public int Number
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public bool RecipientMandatory
        {
            get;
            set;
        }

        public int ValidDays
        {
            get;
            set;
        }

        /// <summary>
        /// Converts eagerly with ToArray, so the returned array is a snapshot; a null argument
        /// makes Select throw ArgumentNullException.
        /// </summary>
        public static wsws_category[] ToServiceCategories(Category[] categories)
        {
            return categories.Select(c => new wsws_category
            {
                number = c.Number,
                name = c.Name,
                recipient_mandatory = c.RecipientMandatory,
                valid_days = c.ValidDays
            }).ToArray();
        }

        /// <summary>
        /// Returns a deferred sequence: each enumeration reads the array again and builds fresh
        /// Category objects, so two enumerations yield different instances.
        /// </summary>
        internal static IEnumerable<Category> FromServiceCategories(wsws_category[] categories)
        {
            return categories.Select(c => new Category
            {
                Number = c.number,
                Name = c.name,
                RecipientMandatory = c.recipient_mandatory,
                ValidDays = c.valid_days
            });
        }
    }
}
