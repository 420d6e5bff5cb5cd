/*
 * Describes the toolbar entry for issuing a new item: position 1, a translated label, and a lazily
 * created page. Its wrapped type lets the toolbar match the shown page back.
 */
using System;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.IssueZla
{
	public class IssueZlaPageMetadata : IToolbarPageMetadata
	{
		public int Index => 1;
		public string Name => Translations.Get("IssueNewZlaLabel");

		public Lazy<IPage> PageFactory { get; }

		public Type WrappedPageType => typeof(IssueZlaViewModel);

		public IssueZlaPageMetadata(IIssueZlaViewModelFactory pageFactory )
		{
			PageFactory			= new Lazy<IPage>( pageFactory.Create );
		}
	}
}
