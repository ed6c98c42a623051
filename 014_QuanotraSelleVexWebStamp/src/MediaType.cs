/*
 * Turns the service's media type records into client MediaType objects with number, name, image
 * flag and category value.
 */
using System.Collections.Generic;
using System.Linq;
using Quanotra.SelleVex.WebStamp.SelleVexWebStamp;

namespace Quanotra.SelleVex.WebStamp
{
    public class MediaType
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

        public bool ImagePossible
        {
            get;
            set;
        }

        public int Categories
        {
            get;
            set;
        }

        /// <summary>
        /// The projection is deferred, so the mediaTypes array is read only when the result is
        /// enumerated, and again on every enumeration.
        /// </summary>
        public static IEnumerable<MediaType> FromServiceMediaTypes(wsws_media_type[] mediaTypes)
        {
            return mediaTypes.Select(m => new MediaType
            {
                Number = m.number,
                Name = m.name,
                ImagePossible = m.image_possible,
                Categories = m.categories,
            });
        }
    }
}
