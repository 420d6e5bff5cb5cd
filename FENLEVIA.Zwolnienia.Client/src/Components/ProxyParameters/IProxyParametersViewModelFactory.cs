namespace FENLEVIA.Zwolnienia.Client.Components.ProxyParameters
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="ProxyParametersViewModel"/> components.
	/// </summary>
	public interface IProxyParametersViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ProxyParametersViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ProxyParametersViewModel"/>.</returns>
		ProxyParametersViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
