// Stand-in for the message bus server, an outside program that is not to be had here. It hosts
// IMessageBus on the local pipe address that LocalMessageBusService calls and on a loopback TCP
// address that it hands out through GetBusConnectionSettings, and keeps the messages with the
// library's own Repository (a file queue).
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace Quanotra.Messaging.Server
{
	[ServiceBehavior (InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public sealed class MessageBusServer : IMessageBus, IDisposable
	{
		public MessageBusServer(string path, int port)
		{
			this.repository = new Repository (path);
			this.repository.Reload ();
			this.tcpAddress = new Uri ($"net.tcp://127.0.0.1:{port}/Quanotra.Messaging/MessageBus");

			var pipeBinding = new NetNamedPipeBinding { MaxReceivedMessageSize = LocalMessageBusService.MaxMessageSize, TransferMode = TransferMode.Streamed };
			var tcpBinding = new NetTcpBinding (SecurityMode.Transport, false) { MaxReceivedMessageSize = RemoteMessageBusService.MaxMessageSize, TransferMode = TransferMode.Streamed };

			var pipeAddress = new LocalMessageBusService ().Address;

			// Mono's pipe listener serves each connection with a one-instance pipe server, and the
			// pipe's socket closes whenever that server is disposed, which resets a client that
			// connects just then. Two idle servers of the same pipe (Mono names it after the address
			// path), opened first, keep the socket open; they never accept, so calls reach the host.
			var pipeName = pipeAddress.AbsolutePath.TrimStart ('/').Replace ('/', '\\');
			this.pipeKeepers = new[] { new NamedPipeServerStream (pipeName, PipeDirection.InOut, 254), new NamedPipeServerStream (pipeName, PipeDirection.InOut, 254) };

			this.host = new ServiceHost (this);
			this.host.AddServiceEndpoint (typeof (IMessageBus), pipeBinding, pipeAddress);
			this.host.AddServiceEndpoint (typeof (IMessageBus), tcpBinding, this.tcpAddress);
			this.host.Open ();
		}

		public void SendMessage(Message message)
		{
			message.Header.SerialId = this.repository.GetNextSerialId ();
			this.repository.Add (message);
		}

		public void SendHeader(MessageHeader messageHeader)
		{
			this.SendMessage (new Message { Header = messageHeader });
		}

		public MessageHeader[] GetMessageHeaders(MessageFilter[] filters)
		{
			return this.repository.Find (filters, MaxCount).ToArray ();
		}

		public Stream GetMessageData(Guid messageId)
		{
			var path = this.repository.GetDataFilePath (messageId);
			return File.Exists (path) ? File.OpenRead (path) : null;
		}

		public void Delete(Guid messageId)
		{
			this.repository.Delete (new MessageHeader { Identity = new MessageIdentity { Message = messageId } });
		}

		public string[] GetBusConnectionSettings()
		{
			return new[] { this.tcpAddress.ToString (), Environment.UserName, "" };
		}

		public void Dispose()
		{
			this.host.Close ();
			foreach (var pipe in this.pipeKeepers)
			{
				pipe.Dispose ();
			}
		}

		public static void Main(string[] args)
		{
			var path = args.Length > 0 ? args[0] : Path.Combine (Path.GetTempPath (), "Quanotra.Messaging.Bus");
			var port = args.Length > 1 ? int.Parse (args[1]) : 8765;

			using (new MessageBusServer (path, port))
			{
				Console.WriteLine ($"Message bus on port {port}, messages in {path}; stop it with Ctrl+C.");
				Thread.Sleep (Timeout.Infinite);
			}
		}

		private const int MaxCount = 100;

		private readonly Repository repository;
		private readonly Uri tcpAddress;
		private readonly ServiceHost host;
		private readonly NamedPipeServerStream[] pipeKeepers;
	}
}
