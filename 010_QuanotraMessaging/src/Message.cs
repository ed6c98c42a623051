/*
 * Sends the header as a WCF message header and the payload as the streamed message body.
 */
using System.IO;
using System.ServiceModel;

namespace Quanotra.Messaging
{
	[MessageContract]
	public class Message
	{
		[MessageHeaderAttribute]
		public MessageHeader Header
		{
			get;
			set;
		}
		
		[MessageBodyMember]
		public Stream DataStream
		{
			get;
			set;
		}
	}
}
