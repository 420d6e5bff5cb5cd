/*
 * Holds a physician's Npwz, names and psychiatrist flag, copied from a ZlaPhysicianDto and/or a
 * KedPhysician and returned as a KedPhysician by Get. No validation attributes are declared, and
 * the Set methods write the fields without calling OnSet.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using System;

namespace FENLEVIA.Zwolnienia.Client.Zla.Physician
{
	public class PhysicianViewModel : ValidatingViewModel
	{
		#region fields

		private string _Npwz;
		private string _GivenName;
		private string _FamilyName;
		private bool _IsPsychiatrist;

		#endregion

		#region properties

		public string Npwz
		{
			get => _Npwz;
			set
			{
				if(_Npwz != value)
				{
					_Npwz = value;
					NotifyOfValidatedPropertyChange(() => Npwz);
				}
			}
		}

		public string GivenName
		{
			get => _GivenName;
			set
			{
				if(_GivenName != value)
				{
					_GivenName = value;
					NotifyOfValidatedPropertyChange(() => GivenName);
				}
			}
		}

		public string FamilyName
		{
			get => _FamilyName;
			set
			{
				if(_FamilyName != value)
				{
					_FamilyName = value;
					NotifyOfValidatedPropertyChange(() => FamilyName);
				}
			}
		}

		public bool IsPsychiatrist
		{
			get => _IsPsychiatrist;
			set
			{
				if(_IsPsychiatrist != value)
				{
					_IsPsychiatrist = value;
					// Unlike the other setters, this one uses plain NotifyOfPropertyChange, so the
					// flag does not go through the validated notification.
					NotifyOfPropertyChange(() => IsPsychiatrist);
				}
			}
		}

		#endregion

		public PhysicianViewModel(
			BaseInjectionParameters p,
			ZlaPhysicianDto dto,
			KedPhysician physician,
			Action onValidatedValuesChanged = null)
			: base(p, onValidatedValuesChanged)
		{
			if(dto != null) Set(dto);
			// The physician is applied after the DTO and overwrites its names and Npwz. Only the
			// physician supplies the psychiatrist flag.
			if(physician != null) Set(physician);
		}

		private void Set(KedPhysician physician)
		{
			// When physician is null the flag becomes false.
			_IsPsychiatrist = physician?.IsPsychiatrist ?? false;

			_GivenName = physician?.GivenName;
			_FamilyName = physician?.FamilyName;
			_Npwz = physician?.Npwz;
		}

		private void Set(ZlaPhysicianDto dto)
		{
			// The DTO has no psychiatrist flag, so _IsPsychiatrist keeps its current value.
			_GivenName = dto?.GivenName;
			_FamilyName = dto?.FamilyName;
			_Npwz = dto?.Npwz;
		}

		public KedPhysician Get() => new KedPhysician(Npwz, GivenName, FamilyName, IsPsychiatrist);
	}
}
