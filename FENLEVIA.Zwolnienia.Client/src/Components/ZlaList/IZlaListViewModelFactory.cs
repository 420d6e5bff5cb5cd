namespace FENLEVIA.Zwolnienia.Client.Components.ZlaList
{
	using FENLEVIA.WPF.Components.Interfaces;

	using System;

	/// <summary>
	/// A factory for <see cref="ZlaListViewModel"/>.
	/// </summary>
	public interface IZlaListViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaListViewModel"/>.
		/// </summary>
		/// <param name="requestItemCallback">A callback to execute when more items are needed.  Only items not already in this instance of <see cref="ZlaListViewModel"/> will be gathered.</param>
		/// <param name="zlas">A collection of initial Zlas.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaListViewModel"/>.</returns>
		ZlaListViewModel Create(
			Zla.ZlaViewModel[] zlas = null,
			Action<Zla.ZlaViewModel> requestItemCallback = null,
			Action onValidatedValuesChanged = null);
	}
}
