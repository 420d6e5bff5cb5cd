namespace FENLEVIA.Zwolnienia.Client.Components.InsuredZlas.InsuredDisplay
{
	using FENLEVIA.Valsatra.Model.Common;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="InsuredDisplayViewModel"/>.
	/// </summary>
	public interface IInsuredDisplayViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="InsuredDisplayViewModel"/>.
		/// </summary>
		/// <param name="insured">The insured person.</param>
		/// <returns>Configured instance of <see cref="InsuredDisplayViewModel"/>.</returns>
		InsuredDisplayViewModel Create(ZusInsuredPerson insured = null);
	}
}
