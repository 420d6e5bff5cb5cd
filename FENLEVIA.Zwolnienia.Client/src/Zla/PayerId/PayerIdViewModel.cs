/*
 * Edits a payer identifier as a kind plus a value, seeded from a ZlaPayerIdDto and/or a
 * KedPayerIdentifier and exported as a KedPayer. Both fields are marked NotNull.
 */
using FENLEVIA.Common.Helpers;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.WPF.Validation.API.Attributes;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Extensions;
using System;
using System.Threading.Tasks;

namespace FENLEVIA.Zwolnienia.Client.Zla.PayerId
{
	public class PayerIdViewModel : ValidatingViewModel
	{
		#region fields

		private PayerIdentifierKind? _IdType;
		private string _Id;

		#endregion

		#region properties

		/// <summary>
		/// With no kind selected, the text starts with a single space followed by the identifier.
		/// </summary>
		public string IdDisplay => $"{IdType?.ToReadableString()?.ToUpper()} {Id}";
		public PayerIdentifierKind[] IdTypeOptions { get; } = EnumHelper.GetValues<PayerIdentifierKind>();


		[NotNull]
		public PayerIdentifierKind? IdType
		{
			get => _IdType;
			set
			{
				if(_IdType != value)
				{
					_IdType = value;
					NotifyOfValidatedPropertyChange(() => IdType);
				}
			}
		}


		[NotNull]
		public string Id
		{
			get => _Id;
			set
			{
				if(_Id != value)
				{
					_Id = value;
					NotifyOfValidatedPropertyChange(() => Id);
				}
			}
		}

		#endregion

		public PayerIdViewModel(
			BaseInjectionParameters p,
			ZlaPayerIdDto dto = null,
			KedPayerIdentifier payerId = null,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			if(dto != null) Set(dto, false);
			// The KedPayerIdentifier is applied after the DTO, so its values win when both are
			// given. Passing false tells OnSet not to validate yet.
			if(payerId != null) Set(payerId, false);
		}

		#region actions

		public async Task ClearIdKind()
		{
			// This goes through the setter rather than the field, so the validated change
			// notification fires.
			IdType = null;
		}

		#endregion

		private void Set(KedPayerIdentifier payerId, bool performValidation = true)
		{
			_IdType = payerId?.Kind;
			// The identifier value is trimmed; a null value stays null.
			_Id = payerId?.IdentifierValue?.Trim();

			OnSet(performValidation);
		}

		private void Set(ZlaPayerIdDto dto, bool performValidation = true)
		{
			_IdType = dto?.IdType;
			_Id = dto?.Id?.Trim();

			OnSet(performValidation);
		}

		public KedPayer Get() => new KedPayer(IdType, Id);
	}
}
