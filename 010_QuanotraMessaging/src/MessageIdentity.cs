/*
 * Identifies a message by its own Guid together with its source's Guid.
 */
using System.Runtime.Serialization;

namespace Quanotra.Messaging
{
	[DataContract]
	public class MessageIdentity
	{
		[DataMember]
		public System.Guid Message 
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
	}
}
