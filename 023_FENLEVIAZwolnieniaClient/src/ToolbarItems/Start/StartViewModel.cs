using System;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Components.MpValsatraMessages;
using FENLEVIA.Zwolnienia.Client.Components.MpWebMessages;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Start
{
	public class StartViewModel : PageBase
	{
		public MpWebMessagesViewModel WebMessages { get; }

		public string Username { get; }

		public StartViewModel(BaseInjectionParameters p,
							IMpValsatraMessagesViewModelFactory valsatraMessagesFactory,
							IMpWebMessagesViewModelFactory webMessagesFactory,
							IUserSettingsProvider settingsProvider)
						: base(p)
		{
			// Only the web messages component is created and disposed here.
			WebMessages			= webMessagesFactory.Create();

			// Reading settings goes through _e. Username stays null when no settings are stored.
			Username			= _e.Execute( () => settingsProvider.Get()?.Username );
		}

		#region IDisposable Support

		protected override void OnDisposing()
		{
			WebMessages?.Dispose();

			base.OnDisposing();
		}

		#endregion
	}
}
