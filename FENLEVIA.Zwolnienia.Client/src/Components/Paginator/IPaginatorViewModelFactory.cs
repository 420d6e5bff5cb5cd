namespace FENLEVIA.Zwolnienia.Client.Components.Paginator
{
	using FENLEVIA.WPF.Components.Interfaces;
	using System;

	/// <summary>
	/// A factory for for <see cref="PaginatorViewModel"/> instances.
	/// </summary>
	public interface IPaginatorViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="PaginatorViewModel"/>.
		/// </summary>
		/// <param name="requestLoadMoreCallback">A callback to execute when more data is needed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="PaginatorViewModel"/>.</returns>
		PaginatorViewModel Create(
			Action requestLoadMoreCallback = null,
			Action onValidatedValuesChanged = null);
	}
}
