namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas.ConnectedZla
{
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="ConnectedZlaViewModel"/> components.
	/// </summary>
	public interface IConnectedZlaViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ConnectedZlaViewModel"/>.
		/// </summary>
		/// <param name="dto">The source.</param>
		/// <param name="canCancel">Whether Zla can be canceled.</param>
		/// <returns>Configured instance of <see cref="ConnectedZlaViewModel"/>.</returns>
		ConnectedZlaViewModel Create(ZusConnectedZlaDto dto, bool canCancel);
	}
}
