/*
 * Defines a WCF service contract for a message bus: clients send whole messages or headers alone,
 * list headers matching filters, and fetch or delete a message's data stream by its Guid.
 */
using System.ServiceModel;

using System.IO;
using System;

namespace Quanotra.Messaging
{
	[ServiceContract]
	public interface IMessageBus
	{	
		[OperationContract]
		void SendMessage(Message message);

		[OperationContract]
		void SendHeader(MessageHeader messageHeader);

		[OperationContract]
		MessageHeader[] GetMessageHeaders(MessageFilter[] filters);

		[OperationContract]
		Stream GetMessageData(System.Guid messageId);

		[OperationContract]
		void Delete(System.Guid messageId);

		[OperationContract]
		string[] GetBusConnectionSettings();
	}
}
