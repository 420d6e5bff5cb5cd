namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="PhysicianParametersViewModel"/> components.
	/// </summary>
	public interface IPhysicianParametersViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PhysicianParametersViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PhysicianParametersViewModel"/>.</returns>
		PhysicianParametersViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
