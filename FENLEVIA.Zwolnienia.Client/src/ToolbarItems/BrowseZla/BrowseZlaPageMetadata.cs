/*
 * Describes the toolbar entry for browsing issued items: position 2, a translated label, and a
 * page created lazily on first navigation. Its wrapped type lets the toolbar recognise that page
 * after navigation.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.BrowseZla
{
	public class BrowseZlaPageMetadata : IToolbarPageMetadata
	{
		public int Index => 2;
		public string Name => Translations.Get("BrowseIssuedZlasLabel");

		public Lazy<IPage> PageFactory { get; }

		public Type WrappedPageType => typeof(BrowseZlaViewModel);

		public BrowseZlaPageMetadata(IBrowseZlaViewModelFactory pageFactory )
		{
			PageFactory			= new Lazy<IPage>( pageFactory.Create );
		}
	}
}
