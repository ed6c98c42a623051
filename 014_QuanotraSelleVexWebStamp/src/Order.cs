/*
 * Represents an order result as a plain object. FromServiceOrder copies the scalar fields of a
 * service order directly and hands its stamp and message arrays to Stamp.FromServiceStamps and
 * Message.FromServiceMessages.
 */
using System.Collections.Generic;

namespace Quanotra.SelleVex.WebStamp
{
    public class Order
    {
        public int OrderId
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned straight from the service object, so this array and the service response share
        /// one buffer; writing into either changes both.
        /// </summary>
        public byte[] PrintData
        {
            get;
            set;
        }

        public IEnumerable<Stamp> Stamps
        {
            get;
            set;
        }

        public IEnumerable<Message> Messages
        {
            get;
            set;
        }

        public string Reference
        {
            get;
            set;
        }

        public float Price
        {
            get;
            set;
        }

        public float ItemPrice
        {
            get;
            set;
        }

        public float OrderAdditionPrice
        {
            get;
            set;
        }

        /// <summary>
        /// ValidDays and ValidUntil are both taken from the service as given; neither is computed
        /// from the other here.
        /// </summary>
        public int ValidDays
        {
            get;
            set;
        }

        public System.DateTime ValidUntil
        {
            get;
            set;
        }

        /// <summary>
        /// Like PrintData, the receipt bytes are not copied, only the array reference.
        /// </summary>
        public byte[] DeliveryReceipt
        {
            get;
            set;
        }

        public int ProductNumber
        {
            get;
            set;
        }

        public int PostProductNumber
        {
            get;
            set;
        }

        /// <summary>
        /// order must not be null, since every member is read from it. Price, ItemPrice and
        /// OrderAdditionPrice are copied separately and never summed or checked against one
        /// another.
        /// </summary>
        public static Order FromServiceOrder(SelleVexWebStamp.wsws_order order)
        {
            return new Order
                       {
                           OrderId = order.order_id,
                           PrintData = order.print_data,
                           Stamps = Stamp.FromServiceStamps(order.stamps),
                           Messages = Message.FromServiceMessages(order.messages),
                           Reference = order.reference,
                           Price = order.price,
                           ItemPrice = order.item_price,
                           OrderAdditionPrice = order.order_addition_price,
                           ValidDays = order.valid_days,
                           ValidUntil = order.valid_until,
                           DeliveryReceipt = order.delivery_receipt,
                           ProductNumber = order.product_number,
                           PostProductNumber = order.post_product_number
                       };
        }
    }
}
