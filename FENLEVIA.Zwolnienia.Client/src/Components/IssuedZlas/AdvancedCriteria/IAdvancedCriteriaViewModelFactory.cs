namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
	using System;
	using System.Threading.Tasks;

	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for view model for criteria which are editable and optional.
	/// </summary>
	public interface IAdvancedCriteriaViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates view model for criteria which are editable and optional instance.
		/// </summary>
		/// <param name="onChangedTaskFactory">A callback to execute when something changed.</param>
		/// <returns>Instance of view model for criteria which are editable and optional.</returns>
		AdvancedCriteriaViewModel Create(
			Func<Task> onChangedTaskFactory = null);
	}
}
