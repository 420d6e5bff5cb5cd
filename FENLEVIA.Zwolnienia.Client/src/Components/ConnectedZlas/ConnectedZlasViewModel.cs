namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas
{
	using System;
	using System.Linq;
	using System.Threading.Tasks;
	using Infrastructure.Business.Providers;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas.ConnectedZla;
	using WPF.Components.Base;

	/// <summary>
	/// A view model for a collection of connected Zlas.
	/// </summary>
	public class ConnectedZlasViewModel : ValidatingViewModel
	{
		#region Private Members

		private readonly IConnectedZlasProvider _connectedZlasProvider;

		private readonly IConnectedZlaViewModelFactory _connectedZlaFactory;

		private readonly IZlaCancellationPossibilityProvider _cancellationPossibilityProvider;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectedZlasViewModel"/> class.
		/// </summary>
		/// <param name="p">Base injection parameters.</param>
		/// <param name="connectedZlasProvider"><see cref="IConnectedZlasProvider"/> to provide data from.</param>
		/// <param name="connectedZlaFactory">Factory for <see cref="ConnectedZlaViewModel"/> instances.</param>
		/// <param name="cancellationPossibilityProvider"><see cref="IZlaCancellationPossibilityProvider"/> to determine whether a particular connected ZLA can be canceled.</param>
		/// <param name="id">The Zla for which the connected Zlas should be obtained.</param>
		/// <param name="onValidatedValuesChanged">A callback to execute when values validated in the component or one of its subcomponents change.</param>
		public ConnectedZlasViewModel(
			BaseInjectionParameters p,
			IConnectedZlasProvider connectedZlasProvider,
			IConnectedZlaViewModelFactory connectedZlaFactory,
			IZlaCancellationPossibilityProvider cancellationPossibilityProvider,
			ZlaIdDto id,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			this._connectedZlasProvider = connectedZlasProvider;
			this._connectedZlaFactory = connectedZlaFactory;
			this._cancellationPossibilityProvider = cancellationPossibilityProvider;

			// Do not await, use busy and prevent availability of child components.
			this.SetAsync(id);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the connected Zlas.
		/// </summary>
		public ConnectedZlaViewModel[] Zlas
		{
			get => this._Zlas;
			set
			{
				if (this._Zlas != value)
				{
					// This property owns the children: the previous array is disposed before being
					// replaced, so an old item must not be reused after a new array is set.
					this.TryDisposeConnectedZlas();
					this._Zlas = value;
					this.NotifyOfPropertyChange(() => this.Zlas);
				}
			}
		}

		private ConnectedZlaViewModel[] _Zlas;

		/// <summary>
		/// Gets or sets selected zlas.
		/// </summary>
		public ConnectedZlaViewModel[] SelectedZlas
		{
			get => this._SelectedZlas;
			set
			{
				if (this._SelectedZlas != value)
				{
					this._SelectedZlas = value;
					// Uses the validated notification, unlike Zlas, so the validation callback
					// runs whenever the selection changes.
					this.NotifyOfValidatedPropertyChange(() => this.SelectedZlas);
				}
			}
		}

		private ConnectedZlaViewModel[] _SelectedZlas;

		#endregion

		#region Convenience

		private async Task SetAsync(ZlaIdDto id)
		{
			// Zlas stays null until the load finishes; the constructor does not await this call.
			this.Zlas = await this._e.ExecuteAsync(() => this.GetConnectedZlas(id), this);
		}

		private ConnectedZlaViewModel[] GetConnectedZlas(ZlaIdDto id)
		{
			// Drops the entry for the requested Zla itself, matched on both number and series; an
			// entry differing in either one is kept.
			var connected = this._connectedZlasProvider.Get(id)
				.Where(z => z.Number != id?.Number || z.Series != id?.Serie);
			// Cancellation possibilities are fetched in one call for all connected Zlas rather
			// than once per item.
			var cancellationPosibilities = this._cancellationPossibilityProvider.Get(connected
				.Select(dto => new ZlaIdDto(dto?.Series, dto?.Number)).ToArray());
			// A Zla with no matching possibility, or a null possibilities result, gets false, so
			// it is shown as not cancellable.
			return connected
				.Select(d => this._connectedZlaFactory.Create(
					d,
					cancellationPosibilities?.FirstOrDefault(p => p.DocumentId.Number == d.Number &&
																  p.DocumentId.Series == d.Series)?.CanCancel ?? false)).ToArray();
		}

		private void TryDisposeConnectedZlas()
		{
			// Zlas is still null if disposal or replacement happens before the first load
			// completes.
			if (this.Zlas == null)
			{
				return;
			}

			foreach (var zla in this.Zlas)
			{
				zla?.Dispose();
			}
		}

		/// <summary>
		/// Called when disposing.
		/// </summary>
		protected override void OnDisposing()
		{
			// Children are disposed before the base disposal runs.
			this.TryDisposeConnectedZlas();
			base.OnDisposing();
		}

		#endregion
	}
}
