namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder
{
	using System;
	using System.Threading.Tasks;

	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="IssuedZlasFinderViewModel"/>.
	/// </summary>
	public interface IIssuedZlasFinderViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="IssuedZlasFinderViewModel"/>.
		/// </summary>
		/// <param name="searchRequestedTaskFactory">A factory for a task to execute when the search is requested.</param>
		/// <returns>Configured instance of <see cref="IssuedZlasFinderViewModel"/>.</returns>
		IssuedZlasFinderViewModel Create(
			Func<Task> searchRequestedTaskFactory = null);
	}
}
