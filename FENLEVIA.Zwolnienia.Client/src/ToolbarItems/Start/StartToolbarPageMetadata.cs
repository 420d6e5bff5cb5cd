/*
 * Describes the start toolbar entry. Its Index of 0 sorts it first, so the toolbar opens it on
 * Initialize. It also has a translated label and a lazily created page.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.Start
{
	public class StartToolbarPageMetadata : IToolbarPageMetadata
	{
		public int Index => 0;
		public string Name => Translations.Get("StartLabel");

		public Lazy<IPage> PageFactory { get; }

		public Type WrappedPageType => typeof(StartViewModel);

		public StartToolbarPageMetadata(IStartViewModelFactory pageFactory)
		{
			PageFactory			= new Lazy<IPage>( pageFactory.Create );
		}
	}
}
