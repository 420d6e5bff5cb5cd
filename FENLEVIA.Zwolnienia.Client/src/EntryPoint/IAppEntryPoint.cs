namespace FENLEVIA.Zwolnienia.Client.EntryPoint
{
	using System.Windows;

	/// <summary>
	/// A common interface for application entry points.
	/// </summary>
	public interface IAppEntryPoint
	{
		/// <summary>
		/// Starts the application from the given object.
		/// </summary>
		/// <param name="application">Starting type.</param>
		void Start(Application application);
	}
}
