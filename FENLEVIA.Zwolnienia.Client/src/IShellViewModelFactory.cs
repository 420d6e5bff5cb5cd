namespace FENLEVIA.Zwolnienia.Client
{
	/// <summary>
	/// A factory to create <see cref="ShellViewModel"/> instances.
	/// </summary>
	public interface IShellViewModelFactory
	{
		/// <summary>
		/// Creates a <see cref="ShellViewModel"/> instance.
		/// </summary>
		/// <returns>New <see cref="ShellViewModel"/> instance.</returns>
		ShellViewModel Create();
	}
}
