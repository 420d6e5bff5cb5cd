namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages
{
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="MpWebMessagesViewModel"/> instances.
	/// </summary>
	public interface IMpWebMessagesViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="MpWebMessagesViewModel"/>.
		/// </summary>
		/// <returns>Configured instance of <see cref="MpWebMessagesViewModel"/>.</returns>
		MpWebMessagesViewModel Create();
	}
}
