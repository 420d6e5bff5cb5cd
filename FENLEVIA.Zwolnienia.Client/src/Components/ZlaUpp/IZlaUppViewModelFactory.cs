namespace FENLEVIA.Zwolnienia.Client.Components.ZlaUpp
{
	using System;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.Valsatra.Model.Enums;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="ZlaUppViewModel"/>.
	/// </summary>
	public interface IZlaUppViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaUppViewModel"/>.
		/// </summary>
		/// <param name="id">The Zla's id from which the UPP was issued.</param>
		/// <param name="kind">The type of the UPP.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaUppViewModel"/>.</returns>
		ZlaUppViewModel Create(
			ZlaIdDto id,
			DocumentKind? kind,
			Action onValidatedValuesChanged = null);
	}
}
