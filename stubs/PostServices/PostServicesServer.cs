// Stand-in for the postal web services (bar codes, tracking, web stamps) that the SelleVex parts call,
// outside servers that are not to be had here. It hosts each service's contract with Mono's WCF
// (BasicHttpBinding, no security) on http://127.0.0.1:<port>/<service>, and keeps what the provider
// keeps in a data folder: the catalogues, shipments and orders as files.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Xml.Serialization;

namespace Quanotra.SelleVex.PostServices
{
	public sealed class PostServicesServer : IDisposable
	{
		public PostServicesServer(string folder, int port)
		{
			this.port = port;
			this.Host<Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort> (new TrackingService (folder), "tracking");
			this.Host<WebStamp.SelleVexWebStamp.wsws_soap_api_v3Port> (new WebStampService (folder), "webstamp");
			this.Host<IBarcodePortType> (new BarCodeService (folder), "barcode");
		}

		// Each service is one instance (InstanceContextMode.Single) on its own path. It answers on WCF's own
		// threads: a synchronization context that a caller's thread holds (a test's window) would wait on that caller.
		private void Host<TContract>(object service, string path)
		{
			var host = new ServiceHost (service);
			host.Description.Behaviors.Find<ServiceBehaviorAttribute> ().UseSynchronizationContext = false;
			host.AddServiceEndpoint (typeof (TContract), new BasicHttpBinding (), new Uri ($"http://127.0.0.1:{this.port}/{path}"));
			host.Description.Behaviors.Add (new FaultWriter ());
			host.Open ();
			this.hosts.Add (host);
		}

		// A file of the data folder, as XmlSerializer wrote it.
		internal static T Deserialize<T>(string path)
		{
			using (var stream = File.OpenRead (path))
			{
				return (T) new XmlSerializer (typeof (T)).Deserialize (stream);
			}
		}

		public void Dispose()
		{
			foreach (var host in this.hosts)
			{
				host.Close ();
			}
		}

		public static void Main(string[] args)
		{
			var folder = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
			var port = args.Length > 1 ? int.Parse (args[1]) : 8080;
			using (new PostServicesServer (folder, port))
			{
				Console.WriteLine ($"Postal services of {folder} on http://127.0.0.1:{port}/");
				Thread.Sleep (Timeout.Infinite);
			}
		}

		// Mono sends a FaultException thrown by a service as an internal service fault unless an error
		// handler writes it as the fault it carries.
		private sealed class FaultWriter : IServiceBehavior, IErrorHandler
		{
			public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
			{
				foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
				{
					dispatcher.ErrorHandlers.Add (this);
				}
			}

			public bool HandleError(Exception error) => error is FaultException;

			public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
			{
				if (error is FaultException faultException)
				{
					fault = Message.CreateMessage (version, faultException.CreateMessageFault (), faultException.Action);
				}
			}

			public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
			{
			}

			public void Validate(ServiceDescription description, ServiceHostBase host)
			{
			}
		}

		private readonly int port;
		private readonly List<ServiceHost> hosts = new List<ServiceHost> ();
	}
}
