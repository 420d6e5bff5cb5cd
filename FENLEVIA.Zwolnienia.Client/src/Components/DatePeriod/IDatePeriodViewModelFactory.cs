namespace FENLEVIA.Zwolnienia.Client.Components.DatePeriod
{
	using System;
	using FENLEVIA.Valsatra.Model.Common;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="DatePeriodViewModel"/>.
	/// </summary>
	public interface IDatePeriodViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="DatePeriodViewModel"/>.
		/// </summary>
		/// <param name="period">Start and end dates of the period.</param>
		/// <param name="fromLabel">A label for the from date picker.</param>
		/// <param name="toLabel">A label for the to date picker.</param>
		/// <param name="notNull">Whether the period can contain null values.</param>
		/// <param name="onDatesChanged">A callback to execute when one of the dates changed.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="DatePeriodViewModel"/>.</returns>
		DatePeriodViewModel Create(
			ZusDatePeriod period = null,
			string fromLabel = null,
			string toLabel = null,
			bool notNull = false,
			Action onDatesChanged = null,
			Action onValidatedValuesChanged = null);
	}
}
