namespace Quanotra.TwixClip
{
	/// <summary>
	/// The state of the handset. Unknown (0) is the state before the first report.
	/// </summary>
	public enum TelephoneHookState
	{
		Unknown,
		OnHook,
		OffHook,
	}
}
