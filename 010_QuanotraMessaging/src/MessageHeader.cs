/*
 * Holds a message's metadata as a WCF data contract: identity, referenced messages, timestamps,
 * channel, serial number and whether payload data exists, with Value capped in length.
 */
using System.Runtime.Serialization;


namespace Quanotra.Messaging
{
	[DataContract]
	public class MessageHeader
	{
		[DataMember]
		public MessageIdentity Identity 
		{
			get;
			set;
		}

		[DataMember]
		public MessageIdentity[] References 
		{
			get;
			set;
		}

		[DataMember]
		public System.DateTime TimeStamp 
		{
			get;
			set;
		}

		[DataMember]
		public System.DateTime Expiration 
		{
			get;
			set;
		}

		[DataMember]
		public string Value
		{
			get { return this.value; }
			set
			{
				// Null is allowed; only strings longer than 10*1024 = 10240 characters are
				// rejected, so 10240 passes and 10241 throws.
				if ((value != null) && (value.Length > 10*1024))
				{
					throw new System.ArgumentException ("Value too long");
				}

				this.value = value;
			}
		}

		[DataMember]
		public string Channel 
		{
			get;
			set;
		}

		[DataMember]
		public bool ContainsData
		{
			get;
			set;
		}

		[DataMember]
		public long SerialId 
		{
			get;
			set;
		}

		private string value;
	}
}
