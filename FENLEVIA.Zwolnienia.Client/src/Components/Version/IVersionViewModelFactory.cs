namespace FENLEVIA.Zwolnienia.Client.Components.Version
{
	using System;

	using FENLEVIA.WPF.Components.Interfaces;

	/// <summary>
	/// A factory for  <see cref="VersionViewModel"/>.
	/// </summary>
	public interface IVersionViewModelFactory : IFactory
	{
		/// <summary>
		/// Creates a new instance of <see cref="VersionViewModel"/>.
		/// </summary>
		/// <returns>Configured instance of <see cref="VersionViewModel"/>.</returns>
		VersionViewModel Create();
	}
}
