using System;

namespace Quanotra.TwixClip.Helpers
{
	/// <summary>
	/// The members of the TwixClip manager that programs use: the line and hook states, dialling and its
	/// events.
	/// </summary>
	public interface ITwixClipManager : IDisposable
	{
		TelephoneLineState TelephoneLineState
		{
			get;
		}

		TelephoneHookState TelephoneHookState
		{
			get;
		}

		void Dial(string number);
		void HangUp();
		void AutoDial(string number);

		event EventHandler<IncomingCallEventArgs> IncomingCall;
		event EventHandler TelephoneLineStateChanged;
		event EventHandler TelephoneHookStateChanged;
		event EventHandler Dialed;
	}
}
