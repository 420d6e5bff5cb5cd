namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas
{
	using System;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="ConnectedZlasViewModel"/> components.
	/// </summary>
	public interface IConnectedZlasViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ConnectedZlasViewModel"/>.
		/// </summary>
		/// <param name="id">The Zla for which the connected Zlas should be obtained.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ConnectedZlasViewModel"/>.</returns>
		ConnectedZlasViewModel Create(
			ZlaIdDto id,
			Action onValidatedValuesChanged = null);
	}
}
