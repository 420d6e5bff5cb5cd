namespace FENLEVIA.Zwolnienia.Client.Components.ZlaCancellationPossibility
{
	using System;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="ZlaCancellationPossibilityViewModel"/>.
	/// </summary>
	public interface IZlaCancellationPossibilityViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaCancellationPossibilityViewModel"/>.
		/// </summary>
		/// <param name="id">The Zla's id.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaCancellationPossibilityViewModel"/>.</returns>
		ZlaCancellationPossibilityViewModel Create(
			ZlaIdDto id,
			Action onValidatedValuesChanged = null);
	}
}
