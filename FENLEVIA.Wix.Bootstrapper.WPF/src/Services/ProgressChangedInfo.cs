/*
 * Immutable carrier for a progress percentage; the value is not range-checked.
 */
namespace FENLEVIA.Wix.Bootstrapper.WPF.Services
{
	public class ProgressChangedInfo
	{
		public ProgressChangedInfo(int percentage)
		{
			Percentage = percentage;
		}

		public int Percentage { get; private set; }
	} 
}
