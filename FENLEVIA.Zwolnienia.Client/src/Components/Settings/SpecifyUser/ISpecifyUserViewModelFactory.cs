namespace FENLEVIA.Zwolnienia.Client.Components.Settings.SpecifyUser
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for a <see cref="SpecifyUserViewModel"/> components.
	/// </summary>
	public interface ISpecifyUserViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="SpecifyUserViewModel"/>.
		/// </summary>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="SpecifyUserViewModel"/>.</returns>
		SpecifyUserViewModel Create(
			Action onValidatedValuesChanged = null);
	}
}
