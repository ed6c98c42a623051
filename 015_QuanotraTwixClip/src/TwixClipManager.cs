/*
 * Drives a TwixClip telephone device from one background thread and exposes its line state, hook
 * state, dialing and events to the program. Dial, AutoDial and HangUp only store a request in
 * volatile fields. The device thread polls about every 250 ms, picks up that request and calls the
 * device. Device notifications come back through the On* methods, which cache the new state and
 * raise the public events on the thread pool, or on the Owner form's thread when an Owner is set.
 * An AutoDialer, guarded by the exclusion lock, hangs up an auto-dialed call after a timeout or a
 * hook change.
 */
using Quanotra.TwixClip.Helpers;
using Quanotra.TwixClip.Native;

using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Quanotra.TwixClip
{
	public sealed class TwixClipManager : ITwixClipManager, IDisposable
	{
		#region Private Class: AutoDialer

		// The auto-dialer timer monitors the time that a phone number is effectively dialed.
		// After 20 * 500 ms = 10 s, it automatically hangs up the phone and disposes itself.
		// It is also automatically disposed when it detects that the phone has been put back
		// on the hook.

		private sealed class AutoDialer : IDisposable
		{
			/// <summary>
			/// The timer is created stopped (due time and period of -1). It starts only when
			/// StartTimer runs from the Dialed event, so the timeout counts from completed dialing,
			/// not from the request.
			/// </summary>
			public AutoDialer(TwixClipManager manager, TwixClipDevice device)
			{
				this.timer = new System.Threading.Timer(this.Tick, null, -1, -1);
				this.manager = manager;
				this.device = device;
			}

			/// <summary>
			/// Resets the count as well, so a second Dialed event restarts the full timeout instead
			/// of continuing the old one.
			/// </summary>
			public void StartTimer()
			{
				this.timer.Change(500, 500);

				this.tickCount = 0;
			}

			/// <summary>
			/// Only a change to OffHook ends the auto-dial early; every other hook state is
			/// ignored.
			/// </summary>
			public void NotifyHookChange(TelephoneHookState state)
			{
				if (state == TelephoneHookState.OffHook)
				{
					this.HangUpAndDispose();
				}
			}

			/// <summary>
			/// Runs on a thread-pool thread; the == 20 test fires HangUpAndDispose once, on the
			/// twentieth tick.
			/// </summary>
			private void Tick(object state)
			{
				this.tickCount++;

				if (this.tickCount == 20)
				{
					this.HangUpAndDispose();
				}
			}

			/// <summary>
			/// Reached from the timer thread or from the device thread through NotifyHookChange.
			/// The manager's field is cleared only if it still refers to this instance, so a newer
			/// AutoDialer installed by a later AutoDial is kept.
			/// </summary>
			private void HangUpAndDispose()
			{
				this.device.DisconnectAfterDial();

				lock (this.manager.exclusion)
				{
					if (this.manager.autoDialer == this)
					{
						this.manager.autoDialer = null;
					}
				}

				this.Dispose();
			}

			public void Dispose()
			{
				this.timer.Dispose();
			}

			private readonly System.Threading.Timer timer;
			private readonly TwixClipManager manager;
			private readonly TwixClipDevice device;
			private int tickCount;
		}

		#endregion

		/// <summary>
		/// Any running TWIXCLIP process is killed before the polling thread starts.
		/// </summary>
		public TwixClipManager()
		{
			TwixClipManager.KillTwixClipExe ();
			
			this.deviceThread = new Thread (this.TwixClipDeviceThread);

			deviceThread.Name = "TwixClipDeviceThread";
			deviceThread.Priority = ThreadPriority.AboveNormal;
			deviceThread.Start ();
		}


		/// <summary>
		/// A failure to kill a process is swallowed, so construction continues.
		/// </summary>
		private static void KillTwixClipExe()
		{
			foreach (var process in Process.GetProcessesByName("TWIXCLIP"))
			{
				try
				{
					process.Kill();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When this is null, AsyncInvokeAction runs event handlers on a thread-pool thread instead
		/// of marshalling them to the form.
		/// </summary>
		public Form									Owner
		{
			get
			{
				return m_Form;
			}
			set
			{
				m_Form = value;
			}
		}

		
		//	Propriétés utilisables par programme.

		
		public TelephoneLineState					TelephoneLineState
		{
			get
			{
				return this.telephoneLineState;
			}
		}

		public TelephoneHookState					TelephoneHookState
		{
			get
			{
				return this.telephoneHookState;
			}
		}

		
		//	Méthodes utilisables par programme.

		
		public void Dial(string number)
		{
			// Only records the number; the device thread dials on a later poll, and a newer call
			// made before then replaces it.
			this.dialNumber = number;
			this.autoDialing = false;
		}

		public void HangUp()
		{
			// The device thread treats "!" as a hang-up request rather than a number to dial.
			this.dialNumber = "!";
		}

		public void AutoDial(string number)
		{
			this.dialNumber = number;
			this.autoDialing = true;
		}
		
		
		//	Evénements utilisables par programme.

		public event EventHandler<IncomingCallEventArgs> IncomingCall;

		public event EventHandler					TelephoneLineStateChanged;
		public event EventHandler					TelephoneHookStateChanged;
		public event EventHandler					Dialed;

		
		/// <summary>
		/// Waits at most 5 s for the thread, which disposes the device on its way out; later calls
		/// do nothing because deviceThread is cleared.
		/// </summary>
		public void Dispose()
		{
			if (this.deviceThread != null)
			{
				this.abortThread = true;

				this.deviceThread.Join(5000);
				this.deviceThread = null;
			}
		}
		
		
		//	Méthodes internes.

		private void TwixClipDeviceThread()
		{
			// The first iteration skips the 250 ms pause, so the device is probed immediately.
			bool firstPass = true;
			TwixClipDevice device = null;

			while (!this.abortThread)
			{
				if (firstPass)
				{
					firstPass = false;
				}
				else
				{
					Thread.Sleep(250);
				}

				try
				{
					if (device == null)
					{
						device = new TwixClipDevice();

						// An absent device is discarded and probed again after 5*950 = 4750 ms
						// plus the 250 ms loop pause, about every 5 s. The absent state is
						// published only on a change.
						if (device.TelephoneLineState == TelephoneLineState.TwixClipAbsent)
						{
							device.Dispose();
							device = null;

							if (this.telephoneLineState != TelephoneLineState.TwixClipAbsent)
							{
								this.OnTelephoneLineStateChanged(TelephoneLineState.TwixClipAbsent);
							}

							Thread.Sleep(5*950);

							continue;
						}

						// Subscriptions are made only on a fresh device; after any failure the
						// device is disposed and a new instance comes back through here.
						device.Reset();

						device.TelephoneLineStateChanged += (sender, e) => this.OnTelephoneLineStateChanged (device.TelephoneLineState);
						device.TelephoneHookStateChanged += (sender, e) => this.OnTelephoneHookStateChanged (device.TelephoneHookState);
						device.IncomingCall += (sender, e) => this.OnIncomingCall (e.Caller);
						device.Dialed += (sender, e) => this.OnDialed ();
					}

					device.Poll();

					// Right after the device reappears the cached state is still TwixClipAbsent,
					// so the device's real state is published once here.
					if (this.telephoneLineState == TelephoneLineState.TwixClipAbsent)
					{
						this.OnTelephoneLineStateChanged (device.TelephoneLineState);
					}

					// The request is read once into a local and cleared, so the next poll does not
					// act on it again.
					string d = this.dialNumber;

					if (d != null)
					{
						this.dialNumber = null;
						
						if (d == "!")
						{
							device.DisconnectAfterDial();
							
							lock (this.exclusion)
							{
								if (this.autoDialer != null)
								{
									this.autoDialer.Dispose ();
									this.autoDialer = null;
								}
							}
						}
						else
						{
							// An existing connection is dropped, followed by a 500 ms pause,
							// before the new number is dialed.
							if (device.IsHoldingTheLine)
							{
								device.DisconnectAfterDial();
								Thread.Sleep(500);
							}
							
							// Any previous AutoDialer is replaced, and the new one's timer waits
							// for this call's Dialed event.
							if (this.autoDialing)
							{
								this.autoDialing = false;

								lock (this.exclusion)
								{
									if (this.autoDialer != null)
									{
										this.autoDialer.Dispose ();
										this.autoDialer = null;
									}

									this.autoDialer = new AutoDialer (this, device);
								}
							}
							
							device.Dial(d);
						}
					}
				}
				catch (Exception)
				{
					// Any exception counts as losing the device: it is disposed so the next
					// iteration rebuilds it.
					if (device != null)
					{
						device.Dispose();
						device = null;
					}

					if (this.telephoneLineState != TelephoneLineState.TwixClipAbsent)
					{
						this.OnTelephoneLineStateChanged (TelephoneLineState.TwixClipAbsent);
					}
				}
			}

			if (device != null)
			{
				device.Dispose();
				device = null;
			}
		}

		/// <summary>
		/// Handlers never run on the device thread. With an Owner, the pool thread blocks in Invoke
		/// until the form thread has run the handler. Each event is queued separately, so two
		/// events raised close together may reach handlers in either order.
		/// </summary>
		private void AsyncInvokeAction(Action action)
		{
			var form = this.Owner;

			if (form == null)
			{
				System.Threading.ThreadPool.QueueUserWorkItem (e => action.Invoke ());
			}
			else
			{
				System.Threading.ThreadPool.QueueUserWorkItem
				(
					e =>
					{
						if (form.InvokeRequired)
						{
							form.Invoke (action as Delegate);
						}
						else
						{
							action.Invoke();
						}
					}
				);
			}
		}

		private void OnIncomingCall(string caller)
		{
			// Copying the delegate first keeps a concurrent unsubscribe from nulling it between
			// the check and the call.
			var handler = this.IncomingCall;

			if (handler != null)
			{	
				this.AsyncInvokeAction (() => handler (this, new IncomingCallEventArgs(caller)));
			}
		}

		private void OnTelephoneLineStateChanged(TelephoneLineState state)
		{
			// The cache is updated before handlers are queued, so handlers reading
			// TelephoneLineState see the new value.
			this.telephoneLineState = state;

			var handler = this.TelephoneLineStateChanged;

			if (handler != null)
			{
				this.AsyncInvokeAction (() => handler (this, new System.EventArgs ()));
			}
		}

		private void OnTelephoneHookStateChanged(TelephoneHookState state)
		{
			this.telephoneHookState = state;

			var handler = this.TelephoneHookStateChanged;

			if (handler != null)
			{
				this.AsyncInvokeAction (() => handler (this, new System.EventArgs ()));
			}

			// Read into a local because the timer thread may clear the field at any moment.
			var ad = this.autoDialer;

			if (ad != null)
			{
				ad.NotifyHookChange (state);
			}
		}

		private void OnDialed()
		{
			var handler = this.Dialed;

			if (handler != null)
			{
				this.AsyncInvokeAction (() => handler (this, new System.EventArgs ()));
			}

			var ad = this.autoDialer;

			if (ad != null)
			{
				ad.StartTimer ();
			}
		}

		/// <summary>
		/// Guards replacing and clearing autoDialer between the device thread and the AutoDialer
		/// timer.
		/// </summary>
		private readonly object						exclusion = new object ();
		private Thread								deviceThread;
		/// <summary>
		/// These fields are volatile because callers write requests and the device thread writes
		/// state, each read on other threads.
		/// </summary>
		private volatile bool						abortThread;
		private volatile	TelephoneLineState		telephoneLineState;
		private volatile	TelephoneHookState		telephoneHookState;

		private volatile string						dialNumber;
		private volatile bool						autoDialing;

		private AutoDialer							autoDialer;

		//	Form associée au control
		private System.Windows.Forms.Form			m_Form;
	}
}
