/*
 * Describes the settings toolbar entry: position 3, the last of the shown entries, a translated
 * label, and a lazily created page. Its wrapped type is used to match the page back after
 * navigation.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Settings
{
	public class SettingsToolbarPageMetadata : IToolbarPageMetadata
	{
		public int Index => 3;
		public string Name => Translations.Get("SettingsLabel");

		public Lazy<IPage> PageFactory { get; }

		public Type WrappedPageType => typeof(SettingsViewModel);

		public SettingsToolbarPageMetadata(ISettingsViewModelFactory pageFactory)
		{
			PageFactory			= new Lazy<IPage>( pageFactory.Create );
		}
	}
}
