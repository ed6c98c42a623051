/*
 * Defines an exception carrying an ErrorCode beside its message; LoginServerError is the only code
 * declared here.
 */
namespace Quanotra.Sync.Client.Exception
{
	public enum ErrorCode
	{
		LoginServerError,
	}

	// The namespace Quanotra.Sync.Client.Exception hides System.Exception here.
	public class SyncException : System.Exception
	{
		public SyncException(string message, ErrorCode errorCode) : base(message)
		{
			this.ErrorCode = errorCode;
		}

		public ErrorCode ErrorCode { get; }
	}
}
