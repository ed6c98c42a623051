/*
 * Converts service stamp records into plain objects that keep the print data, the image size in
 * both millimetres and pixels, the reference and the tracking number.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
    public class Stamp
    {
        public int StampId { get; set; }
        public byte[] PrintData { get; set; }
        public int ImageWidthMm { get; set; }
        public int ImageHeightMm { get; set; }
        public int ImageWidthPx { get; set; }
        public int ImageHeightPx { get; set; }
        public string Reference { get; set; }
        public string TrackingNumber { get; set; }

        public static IEnumerable<Stamp> FromServiceStamps(SelleVexWebStamp.wsws_stamp[] stamps)
        {
            // The projection is lazy, so conversion runs on enumeration and repeats if the result
            // is enumerated twice; PrintData holds the same byte array as the service record, not
            // a copy.
            return stamps.Select(s => new Stamp
                {
                    StampId = s.stamp_id,
                    PrintData = s.print_data,
                    ImageWidthMm = s.image_width_mm,
                    ImageHeightMm = s.image_height_mm,
                    ImageWidthPx = s.image_width_px,
                    ImageHeightPx = s.image_height_px,
                    Reference = s.reference,
                    TrackingNumber = s.tracking_number
                });
        }
    }
}
