namespace FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages
{
	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for a <see cref="MpValsatraMessagesViewModel"/> instances.
	/// </summary>
	public interface IMpValsatraMessagesViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates the new instance.
		/// </summary>
		/// <returns>Configured instance of <see cref="MpValsatraMessagesViewModel"/>.</returns>
		MpValsatraMessagesViewModel Create();
	}
}
