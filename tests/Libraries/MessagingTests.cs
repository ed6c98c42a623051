/*
 * Tests the message bus both end to end, through a MessageBus connected to a MessageBusServer on a
 * free loopback port over a temporary folder, and at the Repository level that the server stores
 * messages in. The end-to-end test sends messages, reads them back by filter and subscription,
 * then registers a subscription and receives messages through a polled callback. The repository
 * test adds messages with serial ids from GetNextSerialId, queries them with filters and a maximum
 * count, reloads them from disk and deletes one. Each folder is removed in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Quanotra.Messaging;
using Quanotra.Messaging.Server;
using Xunit;

namespace Quanotra.Tests.Libraries
{
	public class MessagingTests
	{
		private static string NewFolder() => Path.Combine (Path.GetTempPath (), "bus-" + Guid.NewGuid ().ToString ("N"));

		private static int FreePort()
		{
			// Port 0 makes the system choose a free port; stopping the listener frees it for the
			// server.
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			var port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			return port;
		}

		private static Message NewMessage(string channel, long serialId = 0, Guid source = default)
		{
			return new Message { Header = new MessageHeader { Identity = new MessageIdentity { Message = Guid.NewGuid (), Source = source }, Channel = channel, SerialId = serialId } };
		}

		[Fact]
		public void MessageBusSendsAMessageAndReadsBackItsHeaderAndData()
		{
			var folder = NewFolder ();
			try
			{
				using (new MessageBusServer (folder, FreePort ()))
				using (var bus = new MessageBus ())
				{
					var message = bus.CreateMessage ();
					message.Header.Channel = "orders";
					message.Header.Value = "order 1";
					message.DataStream = new MemoryStream (Encoding.UTF8.GetBytes ("payload"));
					bus.Send (message);
					var note = bus.CreateMessage ();
					note.Header.Channel = "Notes";
					bus.Send (note);

					// "ORDERS" finds the channel "orders": the pattern match ignores case.
					var header = bus.GetMessageHeaders (new MessageFilter { ChannelPattern = "ORDERS" }).Single ();
					// The header carries the bus's source identity, serial id 1, and ContainsData
					// because a data stream was sent.
					Assert.Equal ((message.Header.Identity.Message, bus.GetSourceIdentity (), "order 1", true, 1L), (header.Identity.Message, header.Identity.Source, header.Value, header.ContainsData, header.SerialId));
					Assert.Equal ("payload", Encoding.UTF8.GetString (bus.GetMessageData (header)));

					var subscription = new MessageSubscription ();
					subscription.Add (new MessageFilter { ChannelPattern = "regex:^(orders|notes)$" });
					// Both channels come back in serial order, and a second read of the same
					// subscription returns nothing.
					var headers = bus.GetMessageHeaders (subscription).ToList ();
					Assert.Equal (new[] { 1L, 2L }, headers.Select (x => x.SerialId));
					Assert.False (headers[1].ContainsData);
					// A message sent without data has no data to read: null, not an empty array.
					Assert.Null (bus.GetMessageData (headers[1]));
					Assert.Empty (bus.GetMessageHeaders (subscription));

					// A callback that throws on the timer thread leaves the polls running: the next one delivers the
					// message again.
					var seen = new System.Collections.Concurrent.BlockingCollection<string> ();
					int calls = 0;
					// The callback records every value it gets and throws on its first call only.
					bus.MessageCallback = x =>
					{
						seen.Add (x.Value);
						if (++calls == 1)
						{
							throw new InvalidOperationException ();
						}
					};
					var alerts = new MessageSubscription ();
					alerts.Add (new MessageFilter { ChannelPattern = "alerts" });
					bus.Register (alerts);
					var alert = bus.CreateMessage ();
					alert.Header.Channel = "alerts";
					alert.Header.Value = "alert";
					bus.Send (alert);
					// Polling is shortened so that both deliveries arrive well within the
					// ten-second waits.
					bus.PollPeriod = 200;
					Assert.True (seen.TryTake (out var first, 10000));
					Assert.True (seen.TryTake (out var again, 10000));
					Assert.Equal (("alert", "alert"), (first, again));
				}
			}
			finally
			{
				Directory.Delete (folder, true);
			}
		}

		[Fact]
		public void RepositoryFiltersExpiresReloadsAndDeletes()
		{
			var folder = NewFolder ();
			try
			{
				var repository = new Repository (folder);
				var source = Guid.NewGuid ();
				var a = NewMessage ("orders", repository.GetNextSerialId (), source);
				a.DataStream = new MemoryStream (new byte[] { 1, 2 });
				var b = NewMessage ("notes", repository.GetNextSerialId ());
				b.Header.References = new[] { a.Header.Identity };
				// A value of exactly 10 KB is still accepted; one character more is refused below.
				b.Header.Value = new string ('x', 10 * 1024);
				var old = NewMessage ("orders", repository.GetNextSerialId ());
				old.Header.Expiration = DateTime.UtcNow.AddMinutes (-1);
				// Added out of serial order; Find still returns them by serial id.
				foreach (var m in new[] { b, a, old })
				{
					repository.Add (m);
				}

				// The filters are combined: the first matches a and b, the second b again, and b
				// is returned once. The expired message never appears.
				Assert.Equal (new[] { a.Header, b.Header }, repository.Find (new[] { new MessageFilter (), new MessageFilter { ChannelPattern = "notes" } }, 10));
				// Serial ids from 2 on match b, and the expired message with serial 3 stays
				// hidden.
				Assert.Equal (new[] { b.Header }, repository.Find (new[] { new MessageFilter { StartingSerialId = 2 } }, 10));
				Assert.Equal (new[] { a.Header }, repository.Find (new[] { new MessageFilter { Source = source } }, 10));
				Assert.Equal (new[] { b.Header }, repository.Find (new[] { new MessageFilter { ReferenceMessage = a.Header.Identity.Message } }, 10));
				// The maximum count of 1 keeps only the first match.
				Assert.Equal (new[] { a.Header }, repository.Find (new[] { new MessageFilter { ChannelPattern = "regex:^ord" } }, 1));
				Assert.Equal (new byte[] { 1, 2 }, File.ReadAllBytes (repository.GetDataFilePath (a.Header.Identity.Message)));

				var reloaded = new Repository (folder);
				// Reload reads the headers back from the folder; the serial count resumes at 3,
				// the serial the expired message had used.
				reloaded.Reload ();
				Assert.Equal (new[] { 1L, 2L }, reloaded.Find (new[] { new MessageFilter () }, 10).Select (x => x.SerialId));
				Assert.Equal (3L, reloaded.GetNextSerialId ());
				Assert.Equal (3, Directory.GetFiles (folder).Length);

				// Deleting a removes both its header and its data file.
				reloaded.Delete (a.Header);
				Assert.Equal (new[] { 2L }, reloaded.Find (new[] { new MessageFilter () }, 10).Select (x => x.SerialId));
				Assert.False (File.Exists (reloaded.GetDataFilePath (a.Header.Identity.Message)));
			}
			finally
			{
				Directory.Delete (folder, true);
			}
		}

		[Fact]
		public void MessagesRefuseMissingHeadersAndOverlongValues()
		{
			// A message without a header is refused.
			Assert.Throws<ArgumentNullException> (() => new LocalMessageBusService ().Send (new Message ()));
			var header = new MessageHeader { Value = "v" };
			// The refused assignment leaves the earlier value in place.
			Assert.Throws<ArgumentException> (() => header.Value = new string ('x', 10 * 1024 + 1));
			Assert.Equal ("v", header.Value);
		}
	}
}
