namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages.ValsatraMessage
{
	using FENLEVIA.Zwolnienia.API.Model;
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for <see cref="ValsatraMessageViewModel"/>.
	/// </summary>
	public interface IValsatraMessageViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="ValsatraMessageViewModel"/>.
		/// </summary>
		/// <param name="dto">The message data.</param>
		/// <returns>Configured instance of <see cref="ValsatraMessageViewModel"/>.</returns>
		ValsatraMessageViewModel Create(MpValsatraMessageDto dto);
	}
}
