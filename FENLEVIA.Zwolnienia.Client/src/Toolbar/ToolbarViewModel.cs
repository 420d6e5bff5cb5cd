/*
 * Toolbar state: the list of main pages and the page currently shown. Selecting a page, via
 * Current, Initialize or NavigateToPageAtIndex, only asks the navigator to navigate. The shown
 * page is recorded later, when the navigator calls back into Navigated, because this class
 * registers itself as a navigation handler. Both handler approval methods always accept.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Components.Interfaces;
using FENLEVIA.Zwolnienia.Client.Components.PhysicianParameters;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Client;

namespace FENLEVIA.Zwolnienia.Client.Toolbar
{
	public class ToolbarViewModel : ValidatingViewModel, INavigationHandler
	{
		public IToolbarPageMetadata Current
		{
			get => _Current;
			set
			{
				// The backing field is not set here. Current changes only once Navigated reports
				// the page that was actually shown.
				if (_Current != value ) RequestNavigationAsync(value);
			}
		}
		private IToolbarPageMetadata _Current;

		public IToolbarPageMetadata[] Pages { get; }

		public PhysicianParametersViewModel Parameters { get; }

		#region Construction

		public ToolbarViewModel(BaseInjectionParameters p,
								INavigator navigator,
								IPhysicianParametersViewModelFactory parametersFactory,
								IMainPagesProvider pagesProvider)
							: base(p)
		{
			_navigator		= navigator;
			_navigator.AddHandler( this );

			Parameters		= parametersFactory.Create();

			// Pages are sorted by Index. With the metadata classes shown, Start (0) comes first,
			// then Issue (1), Browse (2) and Settings (3).
			Pages			= pagesProvider.Get().OrderBy( page => page.Index ).ToArray();
		}

		#endregion

		#region Initialization

		public void Initialize()
		{
			// Opens the first page in Index order. A null or empty Pages makes
			// RequestNavigationAsync return without navigating.
			RequestNavigationAsync( Pages?.FirstOrDefault() );
		}

		#endregion

		#region Navigation

		public async Task RequestNavigationAsync(IToolbarPageMetadata metadata)
		{
			if ( metadata == null ) return;

			// Lazy.Value creates the page on first access and hands back that same instance
			// afterwards, so returning to a toolbar entry reuses its page.
			IPage page = metadata.PageFactory.Value;
			await _navigator.Navigate(page);
		}

		#endregion

		#region INavigationHandler

		private readonly INavigator _navigator;

		public Task< bool > ModalRequested( IPage target )
		{
			return Task.FromResult<bool>( true );
		}

		public Task< bool > NavigationRequested( IPage target )
		{
			return Task.FromResult<bool>( true );
		}

		public Task Navigated( IPage target )
		{
			// A page is matched by comparing its runtime type with each entry's WrappedPageType. A
			// page with no matching entry, such as a modal, sets Current to null.
			_Current	= target == null ? null : Pages.FirstOrDefault( p => p.WrappedPageType == target.GetType() );
			NotifyOfPropertyChange( () => Current );

			return Task.FromResult<bool>( true );
		}

		#endregion

		#region Actions

		public async Task NavigateToPageAtIndex( int index )
		{
			// ElementAt throws for an index outside Pages. That call runs inside _e.ExecuteAsync,
			// and a null result ends the action without navigating.
			var page		= await _e.ExecuteAsync( () => Pages.ElementAt(index) );
			if ( page == null ) return;
			await _navigator.Navigate( page.PageFactory.Value );
		}

		#endregion

		#region Information

		protected override Task OnExecutionError()
		{
			return base.OnExecutionError();
		}

		#endregion

	}
}
