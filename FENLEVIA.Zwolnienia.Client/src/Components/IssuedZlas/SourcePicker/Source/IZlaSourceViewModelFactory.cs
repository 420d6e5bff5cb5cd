namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.SourcePicker.Source
{
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="ZlaSourceViewModel"/>.
	/// </summary>
	public interface IZlaSourceViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaSourceViewModel"/>.
		/// </summary>
		/// <param name="definition">The source definition.</param>
		/// <returns>Configured instance of <see cref="ZlaSourceViewModel"/>.</returns>
		ZlaSourceViewModel Create(IZlaSourceDefinition definition);
	}
}
