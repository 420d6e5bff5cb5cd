/*
 * Immutable record of an installation failure: its cause category, numeric error code and message,
 * all set at construction.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public class InstallationErrorInfo
	{
		public InstallationErrorInfo(ErrorCause errorCause, int errorCode, string message)
		{
			ErrorCause = errorCause;
			ErrorCode = errorCode;
			Message = message;
		}

		public ErrorCause ErrorCause { get; private set; }
		public int ErrorCode { get; private set; }
		public string Message { get; private set; }
	} 
}
