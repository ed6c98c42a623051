/*
 * Holds optional filters for an info-receipt query and copies into the generated request only the
 * filters the caller set. Each property setter raises a matching flag, and ToServiceInfoReceipt
 * checks those flags. Unset filters therefore stay unspecified instead of being sent as defaults
 * such as DateTime.MinValue or 0.
 */
using System;
using System.Linq;

namespace Quanotra.SelleVex.WebStamp
{
	public class InfoReceiptRequest
	{
		public DateTime From
		{
			get
			{
				return this.from;
			}
			set
			{
				this.from = value;
				// Any assignment marks the filter as set, even assigning the default value, and
				// nothing clears the flag again.
				this.fromSpecified = true;
			}
		}
		public DateTime To
		{
			get
			{
				return this.to;
			}
			set
			{
				this.to = value;
				this.toSpecified = true;
			}
		}
		public int OrderId
		{
			get
			{
				return this.orderId;
			}
			set
			{
				this.orderId = value;
				this.orderSpecified = true;
			}
		}
		public int StampId
		{
			get
			{
				return this.stampId;
			}
			set
			{
				this.stampId = value;
				this.stampSpecified = true;
			}
		}

		public SelleVexWebStamp.get_info_receipt_request ToServiceInfoReceipt()
		{
			var request = new SelleVexWebStamp.get_info_receipt_request();
			if (this.fromSpecified)
			{
				request.from = this.From;
				request.fromSpecified = true;
			}
			if (this.toSpecified)
			{
				request.to = this.To;
				request.toSpecified = true;
			}
			if (this.orderSpecified)
			{
				request.order_id = this.OrderId;
				request.order_idSpecified = true;
			}
			if (this.stampSpecified)
			{
				request.stamp_id = this.StampId;
				request.stamp_idSpecified = true;
			}

			return request;
		}

		/// <summary>
		/// Each value field is paired with a flag that records whether its property setter has run.
		/// </summary>
		DateTime from;
		bool fromSpecified;
		DateTime to;
		bool toSpecified;
		int orderId;
		bool orderSpecified;
		int stampId;
		bool stampSpecified;
	}
}
