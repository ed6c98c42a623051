/*
 * Drives a USB telephone-line device through a pair of Win32 file handles. The constructor finds
 * and opens the device, and Reset checks the hardware version and sends a start-up sequence. Every
 * later exchange from Poll, Dial or DisconnectAfterDial goes through ExecuteCommand, which sends
 * one fixed 40-byte frame and reads one reply under a lock. Poll turns byte 38 of the reply into a
 * line level and maps it to line and hook states. Those states are committed, and their change
 * events raised, only when the same new value is assigned twice, and a failed read or write blocks
 * all commands until Reset runs again.
 */
using Quanotra.TwixClip.Native;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Quanotra.TwixClip
{
	internal sealed class TwixClipDevice : IDisposable
	{
		#region Accessors

		public TwixClipDevice()
		{
			// Each subkey under this key names one installed instance; a missing key leaves both
			// handles null, which TelephoneLineState reports as TwixClipAbsent.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\VID_04D8&PID_FF7C"))
			{
				if (key == null)
				{

					return;
				}
				string[] names = key.GetSubKeyNames();

				foreach (string name in names)
				{
					// The instance name is spliced into a device path, and that same path is
					// opened twice, once for writing and once for reading, each with share mode 0.
					string devicePath = @"\\?\USB#Vid_04d8&Pid_ff7c#" + name + @"#{5354fa28-6d14-4e35-a1f5-75bb54e6030f}\MCHP_EP1";

					this.writeHandle = Win32NativeMethods.CreateFile(devicePath,
						Win32NativeMethods.GENERIC_WRITE,
						0,
						IntPtr.Zero,
						Win32NativeMethods.OPEN_EXISTING,
						0,
						IntPtr.Zero);

					this.readHandle = Win32NativeMethods.CreateFile(devicePath,
						Win32NativeMethods.GENERIC_READ,
						0,
						IntPtr.Zero,
						Win32NativeMethods.OPEN_EXISTING,
						0,
						IntPtr.Zero);

					// The loop stops at the first instance where both opens succeed, so later
					// instances are never tried.
					if ((!this.writeHandle.IsInvalid) && (!this.readHandle.IsInvalid))
					{

						return;
					}
				}
			}
		}

		public TelephoneLineState TelephoneLineState
		{
			get
			{
				// A null or invalid handle means no device was opened or Dispose has run, so the
				// stored state is ignored.
				if ((this.writeHandle == null) || (this.readHandle == null) || (this.writeHandle.IsInvalid) || (this.readHandle.IsInvalid))
				{
					return TelephoneLineState.TwixClipAbsent;
				}
				else
				{
					return this.telephoneLineState;
				}
			}
			private set
			{
				// Values are debounced: a new value is first parked in telephoneLineStateX and
				// committed, with a change event, only when a later differing assignment repeats
				// it. Starting at Disconnected with Connected not pending, setting Connected twice
				// commits on the second call. Assigning the current value leaves the pending one
				// alone, so Connected, Disconnected, Connected also commits on the third call.
				if (this.telephoneLineState != value)
				{
					if (this.telephoneLineStateX == value)
					{
						var oldState = this.telephoneLineState;
						var newState = value;
						this.telephoneLineState = value;
						this.OnTelephoneLineStateChanged(oldState, newState);
					}
					else
					{
						this.telephoneLineStateX = value;
					}
				}
			}
		}

		public TelephoneHookState TelephoneHookState
		{
			get
			{
				return this.telephoneHookState;
			}
			private set
			{
				// Same two-step commit as TelephoneLineState, through telephoneHookStateX.
				if (this.telephoneHookState != value)
				{
					if (this.telephoneHookStateX == value)
					{
						var oldState = this.telephoneHookState;
						var newState = value;
						this.telephoneHookState = value;
						this.OnTelephoneHookStateChanged(oldState, newState);
					}
					else
					{
						this.telephoneHookStateX = value;
					}
				}
			}
		}

		public int LineLevel
		{
			get
			{
				return this.lineLevel;
			}
		}

		/// <summary>
		/// Set by Dial and cleared by DisconnectAfterDial; Poll reads it to pick one of two
		/// threshold sets.
		/// </summary>
		public bool IsHoldingTheLine
		{
			get;
			set;
		}

		#endregion

		public event EventHandler<IncomingCallEventArgs> IncomingCall;
		public event EventHandler Dialed;
		public event EventHandler TelephoneLineStateChanged;
		public event EventHandler TelephoneHookStateChanged;

		public void Reset()
		{
			// The failed flag is cleared before the first init command, so a device that failed
			// can be reinitialized.
			this.failed = false;
			// First exchange with the device: don't remove :-)
			byte[] data = this.ExecuteCommand("mA", 'm');
			// The 9 ASCII characters at offsets 2 to 10 must match the accepted version string;
			// anything else marks the device failed, so later commands throw until a Reset
			// succeeds.
			string version = Encoding.ASCII.GetString(data, 2, 9);

			if (version != "V211,V210")
			{
				this.failed = true;
				throw new IOException("Unsupported TwixClip hardware version");
			}

			// These start-up commands run only after the version check passed, and each reply must
			// start with the given letter or ExecuteCommand throws.
			this.ExecuteCommand("uK", 'u');
			this.ExecuteCommand("xN", 'x');
			this.ExecuteCommand("a", 'a');
			this.ExecuteCommand("lF\0x80", 'l');
		}

		public void Poll()
		{
			byte[] data = this.ExecuteCommand("h", 'H');

			// Byte 38 of the reply is the line level, 0 to 255.
			this.lineLevel = (int) data[38];

			// We determine the line state based on its current level.
			if (this.lineLevel < 8)
			{
				// Below 8 the line counts as disconnected whether or not it is held, and the hook
				// state is left as it was.
				this.TelephoneLineState = TelephoneLineState.Disconnected;
			}
			else if (this.IsHoldingTheLine)
			{
				// If the line is 'active' and has high level, then the handset is on hook...
				if (this.lineLevel > 35)
				{
					this.TelephoneLineState = TelephoneLineState.Connected;
					this.TelephoneHookState = TelephoneHookState.OnHook;
				}

				// While holding, levels 8 to 16 and 28 to 35 match no branch and leave both states
				// unchanged.
				if ((this.lineLevel > 16) && (this.lineLevel < 28))
				{
					this.TelephoneLineState = TelephoneLineState.Connected;
					this.TelephoneHookState = TelephoneHookState.OffHook;
				}
			}
			else
			{
				// Without a held line, 17 to 39 reads as off hook, above 80 as on hook and above
				// 170 also as connected, while 8 to 16 and 40 to 80 change nothing; a level of 200
				// sets both OnHook and Connected.
				if ((this.lineLevel > 16) && (this.lineLevel < 40))
				{
					this.TelephoneHookState = TelephoneHookState.OffHook;
				}

				if (this.lineLevel > 80)
				{
					this.TelephoneHookState = TelephoneHookState.OnHook;
				}

				if (this.lineLevel > 170)
				{
					this.TelephoneLineState = TelephoneLineState.Connected;
				}
			}

			// A '-' at byte 6 means no caller number; anything else is read as up to 16 digits and
			// raised as IncomingCall on every Poll that sees it.
			if (data[6] != '-')
			{
				string caller = ExtractDigits(data, 6, 16);
				this.OnIncomingCall(caller);
			}
		}

		public bool Dial(string number)
		{
			if (this.IsHoldingTheLine)
			{

				return false;
			}
			this.Poll();

			// The check uses committed states, so a reading seen by only one Poll does not count
			// yet.
			if ((this.TelephoneHookState == TelephoneHookState.OnHook) && (this.TelephoneLineState == TelephoneLineState.Connected))
			{
				// The 40-byte frame leaves room for at most 37 characters of number; longer input
				// makes the padding in ExecuteCommand throw.
				string command = "dä" + number + "Z";
				this.ExecuteCommand(command, '*');  // accept any result here

				// Setting the flag before this Poll makes it use the held-line thresholds.
				this.IsHoldingTheLine = true;
				this.Poll();
				this.OnDialed();

				return true;
			}
			else return false;
		}

		public void DisconnectAfterDial()
		{
			if (this.IsHoldingTheLine)
			{
				// Sends the same command Reset sends, then clears the flag so the following Poll
				// uses the idle thresholds.
				this.ExecuteCommand("a", 'a');
				this.IsHoldingTheLine = false;
				this.Poll();
			}
		}
		#region Private Methods

		/// <summary>
		/// Stops at the first non-digit or after length bytes, so bytes '1','2','3','-' give "123",
		/// and a non-digit at offset gives an empty string.
		/// </summary>
		private static string ExtractDigits(byte[] data, int offset, int length)
		{
			var builder = new StringBuilder();

			for (int i = offset; i < offset + length; i++)
			{
				char ch = (char) data[i];

				if ((ch < '0') || (ch > '9'))
				{

					break;
				}

				builder.Append(ch);
			}

			return builder.ToString();
		}

		private byte[] ExecuteCommand(string command, char expectedResult)
		{
			// The lock keeps each write paired with its own read when several threads send
			// commands.
			lock (this.exclusion)
			{
				if (this.failed)
				{
					throw new InvalidOperationException("TwixClipDevice in failed state; reinitialize first");
				}

				var sendData = new byte[40];
				// Pads to exactly 40 characters with '-', so "h" becomes "h" plus 39 dashes; each
				// cast keeps only the character's low 8 bits.
				string cmd = command + new string ('-', 40 - command.Length);

				for (int i = 0; i < 40; i++)
				{
					sendData[i] = (byte) cmd[i];
				}

				int result = 0;

				// A write counts only if all 40 bytes went out, and the reply is trimmed to the
				// length actually read.
				if (Win32NativeMethods.WriteFile(this.writeHandle, sendData, sendData.Length, ref result, IntPtr.Zero) && (result == 40))
				{
					int resultLength = 0;
					byte[] readData = new byte[64];

					if (Win32NativeMethods.ReadFile(this.readHandle, readData, readData.Length, ref resultLength, IntPtr.Zero))
					{
						var resultData = new byte[resultLength];
						Array.Copy(readData, resultData, resultLength);

						// '*' skips the first-byte check; a mismatch throws but, unlike a Win32
						// failure, leaves the failed flag clear.
						if ((expectedResult != '*') && (resultData[0] != expectedResult))
						{
							throw new IOException("TwixClip protocol mismatch");
						}

						return resultData;
					}
					else
					{
						this.failed = true;
						throw new IOException("USB ReadFile failed", Marshal.GetLastWin32Error());
					}
				}
				else
				{
					this.failed = true;
					throw new IOException("USB WriteFile failed", Marshal.GetLastWin32Error());
				}
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			GC.SuppressFinalize(this);
			this.Dispose(true);
		}

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.writeHandle != null)
				{
					// Only open handles are closed; SetHandleAsInvalid keeps the SafeFileHandle
					// from releasing them again and makes TelephoneLineState report the device
					// absent.
					if ((!this.writeHandle.IsInvalid) && (!this.writeHandle.IsClosed))
					{
						Win32NativeMethods.CloseHandle(this.writeHandle);
						this.writeHandle.SetHandleAsInvalid();
					}
				}

				if (this.readHandle != null)
				{
					if ((!this.readHandle.IsInvalid) && (!this.readHandle.IsClosed))
					{
						Win32NativeMethods.CloseHandle(this.readHandle);
						this.readHandle.SetHandleAsInvalid();
					}
				}
			}
		}

		#endregion

		#region Event Handling

		private void OnTelephoneLineStateChanged(TelephoneLineState oldState, TelephoneLineState newState)
		{
			// The delegate is copied before the null check so an unsubscribe in between cannot
			// null it; handlers get empty EventArgs and read the new state from the properties.
			var handler = this.TelephoneLineStateChanged;

			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		private void OnTelephoneHookStateChanged(TelephoneHookState oldState, TelephoneHookState newState)
		{
			var handler = this.TelephoneHookStateChanged;

			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		private void OnIncomingCall(string caller)
		{
			var handler = this.IncomingCall;

			if (handler != null)
			{
				handler(this, new IncomingCallEventArgs(caller));
			}
		}

		private void OnDialed()
		{
			var handler = this.Dialed;

			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		#endregion

		#region Private Fields

		private readonly object exclusion = new object();

		private SafeFileHandle writeHandle = null;
		private SafeFileHandle readHandle = null;

		/// <summary>
		/// Set by a failed read, a failed write or an unsupported version, and cleared only by
		/// Reset.
		/// </summary>
		private bool failed = false;
		private TelephoneLineState telephoneLineState;
		/// <summary>
		/// Pending value awaiting confirmation by a repeat assignment; see the TelephoneLineState
		/// setter.
		/// </summary>
		private TelephoneLineState telephoneLineStateX;
		private TelephoneHookState telephoneHookState;
		private TelephoneHookState telephoneHookStateX;
		private int lineLevel = 0;

		#endregion

	}

	public class IncomingCallEventArgs : EventArgs
	{
		public IncomingCallEventArgs(string caller)
		{
			this.caller = caller;
		}

		public string Caller
		{
			get
			{
				return this.caller;
			}
		}

		#region Private Fields

		private readonly string caller;

		#endregion

	}
}
