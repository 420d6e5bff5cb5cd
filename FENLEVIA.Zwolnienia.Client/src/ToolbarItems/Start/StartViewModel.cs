/*
 * Start page holding the web and Valsatra message view models and the current user's name. All
 * three are set up once when the page is constructed.
 */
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

		public MpValsatraMessagesViewModel ValsatraMessages { get; }

		public string Username { get; }

		public StartViewModel(BaseInjectionParameters p,
							IMpValsatraMessagesViewModelFactory valsatraMessagesFactory,
							IMpWebMessagesViewModelFactory webMessagesFactory,
							IUserSettingsProvider settingsProvider)
						: base(p)
		{
			WebMessages			= webMessagesFactory.Create();
			ValsatraMessages	= valsatraMessagesFactory.Create();

			// Read once at construction, so later changes to the user settings are not shown here.
			// Null settings give a null Username.
			Username			= _e.Execute( () => settingsProvider.Get()?.Username );
		}

		#region IDisposable Support

		protected override void OnDisposing()
		{
			WebMessages?.Dispose();
			ValsatraMessages?.Dispose();

			base.OnDisposing();
		}

		#endregion
	}
}
