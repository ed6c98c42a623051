/*
 * Wraps a service information reply holding an order id, receipt bytes, journals, messages and a
 * delivery receipt, and builds itself from the service type.
 */
using System.Collections.Generic;

namespace Quanotra.SelleVex.WebStamp
{
    public class Information
    {
        public int OrderId { get; set; }
        public byte[] Receipt { get; set; }
        public IEnumerable<Journal> Journals { get; set; }
        public IEnumerable<Message> messages { get; set; }
        public byte[] DeliveryReceipt { get; set; }

        public static Information FromServiceInformation(SelleVexWebStamp.wsws_information info)
        {
            // Journals and messages stay null when the service sends none; the byte arrays are
            // assigned by reference, so they are shared with the service object.
            return new Information
            {
                OrderId = info.order_id,
                Receipt = info.receipt,
                Journals = info.journals == null ? null : Journal.FromServiceJournals(info.journals),
                messages = info.messages == null ? null : Message.FromServiceMessages(info.messages),
                DeliveryReceipt = info.delivery_receipt
            };
        }
    }
}
