namespace FENLEVIA.Zwolnienia.Client.Components.MpWebMessages.WebMessage
{
	using FENLEVIA.Zwolnienia.API.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="WebMessageViewModel"/> instances.
	/// </summary>
	public interface IWebMessageViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="WebMessageViewModel"/>.
		/// </summary>
		/// <param name="dto">The message data.</param>
		/// <returns>Configured instance of <see cref="WebMessageViewModel"/>.</returns>
		WebMessageViewModel Create(MpNewsDto dto);
	}
}
