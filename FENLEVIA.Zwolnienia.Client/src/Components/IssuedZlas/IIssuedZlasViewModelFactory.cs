namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas
{
	using System.Threading.Tasks;

	using Caliburn.Micro;
	using FENLEVIA.WPF.Components.Interfaces;
	using FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Finder;

	/// <summary>
	/// A factory to create <see cref="IssuedZlasViewModel"/> instances.
	/// </summary>
	public interface IIssuedZlasViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a <see cref="IssuedZlasViewModel"/> instance.
		/// </summary>
		/// <returns>New <see cref="IssuedZlasViewModel"/> instance.</returns>
		IssuedZlasViewModel Create();
	}

	/// <summary>
	/// The context for a <see cref="IssuedZlaViewModel"/>.
	/// </summary>
	public interface IZlasContext : IScreen
	{
		/// <summary>
		/// Sets the Zlas in the Finder.
		/// </summary>
		/// <returns>The task.</returns>
		Task SetZlasAsync();

		/// <summary>
		/// Gets the index of the Finder.
		/// </summary>
		int Index { get; }
	}
}
