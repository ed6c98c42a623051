namespace Quanotra.TwixClip
{
	/// <summary>
	/// The state of the telephone line seen by the TwixClip adapter. Unknown (0) is the state before the
	/// first report, so that an absent adapter shows as a change.
	/// </summary>
	public enum TelephoneLineState
	{
		Unknown,
		TwixClipAbsent,
		Disconnected,
		Connected,
	}
}
