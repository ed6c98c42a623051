/*
 * Holds the criteria for selecting message headers as a WCF data contract, plus static helpers
 * that build property-by-property copies of one filter or a sequence of them.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

using System.Linq;

namespace Quanotra.Messaging
{
	[DataContract]
	public class MessageFilter
	{
		[DataMember]
		public System.Guid ReferenceMessage
		{
			get;
			set;
		}

		[DataMember]
		public System.Guid ReferenceSource
		{
			get;
			set;
		}

		[DataMember]
		public System.Guid Source
		{
			get;
			set;
		}

		[DataMember]
		public string ChannelPattern
		{
			get;
			set;
		}

		[DataMember]
		public long StartingSerialId
		{
			get;
			set;
		}

		
		/// <summary>
		/// Copies all five properties into a new instance; Guid and long are value types and
		/// strings are immutable, so the copy shares no mutable state with the original. Throws
		/// NullReferenceException when filter is null.
		/// </summary>
		public static MessageFilter GetCopy(MessageFilter filter)
		{
			MessageFilter copy = new MessageFilter ();
			
			copy.ReferenceMessage = filter.ReferenceMessage;
			copy.ReferenceSource  = filter.ReferenceSource;
			copy.Source           = filter.Source;
			copy.ChannelPattern   = filter.ChannelPattern;
			copy.StartingSerialId = filter.StartingSerialId;
			
			return copy;
		}

		/// <summary>
		/// Copies each filter in enumeration order into a new array; an empty sequence yields an
		/// empty array, and a null element throws.
		/// </summary>
		public static MessageFilter[] GetCopy(System.Collections.Generic.IEnumerable<MessageFilter> filters)
		{
			var copy = new System.Collections.Generic.List<MessageFilter> ();
			
			foreach (var filter in filters)
			{
				copy.Add (MessageFilter.GetCopy (filter));
			}
			
			return copy.ToArray ();
		}
	}
}
