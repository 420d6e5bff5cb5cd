namespace FENLEVIA.Zwolnienia.Client.Components.PhysicianDetails
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="PhysicianDetailsViewModel"/> components.
	/// </summary>
	public interface IPhysicianDetailsViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PhysicianDetailsViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PhysicianDetailsViewModel"/>.</returns>
		PhysicianDetailsViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
