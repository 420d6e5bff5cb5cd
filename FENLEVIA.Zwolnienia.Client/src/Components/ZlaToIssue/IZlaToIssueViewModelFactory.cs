namespace FENLEVIA.Zwolnienia.Client.Components.ZlaToIssue
{
	using System;
	using FENLEVIA.Valsatra.Model.Documents;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="ZlaToIssueViewModel"/>.
	/// </summary>
	public interface IZlaToIssueViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ZlaToIssueViewModel"/>.
		/// </summary>
		/// <param name="zla">The details of the Zla to issue.</param>
		/// <param name="cancellationRequestedCallback">A callback to execute when the cancellation of the issuing is requested.</param>
		/// <param name="issuedCallback">A callback to execute when the Zla has been issued.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		/// <returns>Configured instance of <see cref="ZlaToIssueViewModel"/>.</returns>
		ZlaToIssueViewModel Create(
			KedZlaTemplate zla = null,
			Action cancellationRequestedCallback = null,
			Action issuedCallback = null,
			Action onValidatedValuesChanged = null);
	}
}
