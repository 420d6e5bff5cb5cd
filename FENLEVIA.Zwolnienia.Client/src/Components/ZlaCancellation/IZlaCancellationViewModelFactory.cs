namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellation
{
	using System;

	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for  <see cref="ZlaCancellationViewModel"/>.
	/// </summary>
	public interface IZlaCancellationViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaCancellationViewModel"/>.
		/// </summary>
		/// <param name="zlaId">The Zla's id.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaCancellationViewModel"/>.</returns>
		ZlaCancellationViewModel Create(
			ZlaIdDto zlaId,
			Action onValidatedValuesChanged = null);
	}
}
