namespace FENLEVIA.Zwolnienia.Client.Components.ConnectedZlas.ConnectedZla
{
	using System;
	using Valsatra.Conversion;
	using FENLEVIA.Valsatra.Model;
	using FENLEVIA.Zwolnienia.Client.Components.Payers.Payer;
	using FENLEVIA.Zwolnienia.Client.Zla.ZlaId;
	using WPF.Components.Base;

	/// <summary>
	/// A view model for a Zla connected with another Zla.
	/// </summary>
	public class ConnectedZlaViewModel : ViewModelBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectedZlaViewModel"/> class.
		/// </summary>
		/// <param name="p">Base injection parameters.</param>
		/// <param name="idFactory">A factory for a <see cref="ZlaIdViewModel"/>.</param>
		/// <param name="payerFactory">A factory for <see cref="PayerViewModel"/>.</param>
		/// <param name="canCancel">Whether Zla can be canceled.</param>
		/// <param name="dto">The source.</param>
		public ConnectedZlaViewModel(BaseInjectionParameters p, IZlaIdViewModelFactory idFactory, IPayerViewModelFactory payerFactory, bool canCancel, ZusConnectedZlaDto dto)
			: base(p)
		{
			// Fixed at construction; Toggle relies on it to refuse selecting a Zla that cannot be
			// cancelled.
			this.CanBeCancelled = canCancel;

			// A null dto is tolerated; the id is then built from null series and number.
			this.Id = idFactory.Create(new ZlaIdDto(dto?.Series, dto?.Number), null, "ZUS ZLA");
			this.Status = dto?.ProcessingStatus;

			this.IssueDate = dto?.IssueDate;

			// The payer is converted from the KED identifier, with "Płatnik" passed as the
			// converter's first argument.
			this.Payer = payerFactory.Create(new KedPayerIdentifierToZusPayerDtoConverter().Convert("Płatnik", dto?.KedPayerIdentifier));
		}

		/// <summary>
		/// Toggle the selection.
		/// </summary>
		public void Toggle()
		{
			// This guard is only in Toggle; setting IsChecked directly bypasses it, so a
			// non-cancellable Zla can still be checked that way.
			if (!this.CanBeCancelled)
			{
				return;
			}

			this.IsChecked = !this.IsChecked;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this connected Zla is checked/selected.
		/// </summary>
		public bool IsChecked
		{
			get => this._IsChecked;
			set
			{
				// Notifies only on a real change, so setting the same value raises no event.
				if (this._IsChecked != value)
				{
					this._IsChecked = value;
					this.NotifyOfPropertyChange(() => this.IsChecked);
				}
			}
		}

		/// <summary>
		/// Gets the status of processing.
		/// </summary>
		public string Status { get; }

		private bool _IsChecked;

		/// <summary>
		/// Gets the id.
		/// </summary>
		public ZlaIdViewModel Id { get; }

		/// <summary>
		/// Gets the issue date.
		/// </summary>
		public DateTime? IssueDate { get; }

		/// <summary>
		/// Gets the payer.
		/// </summary>
		public PayerViewModel Payer { get; }

		/// <summary>
		/// Gets a value indicating whether the connected Zla can be cancelled.
		/// </summary>
		public bool CanBeCancelled { get; }
	}
}
