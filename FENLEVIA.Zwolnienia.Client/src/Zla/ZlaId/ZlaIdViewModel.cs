/*
 * Holds a document's series, number and copy/original type, mapped to and from KedZlaIdentifier
 * and ZlaIdDto. The constructor can load from either source, and both loaders are private, so
 * values are replaced afterwards only through the property setters. All four setters raise plain
 * change notices and do not trigger validation. Display joins series, number and a copy marker
 * into one label.
 */
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Base;
using FENLEVIA.Zwolnienia.Client.Zla.PayerId;
using FENLEVIA.Zwolnienia.Client.Zla.ZlaId;
using System;
using System.Collections.Generic;

namespace FENLEVIA.Zwolnienia.Client.Zla.ZlaId
{
    public class ZlaIdViewModel : ValidatingViewModel
    {
        string _DocumentName;
        string _Series;
        string _Number;
        ZusZlaDocumentType? _Type;

        /// <summary>
        /// With Series "AB", Number "123" and Type Copy this gives "AB 123(Kopia)", with no space
        /// before the marker; any other or null Type gives "AB 123".
        /// </summary>
        public string Display => $"{Series} {Number}{(Type == ZusZlaDocumentType.Copy ? "(Kopia)" : string.Empty)}";

        public string DocumentName
        {
            get => _DocumentName;
            set
            {
                if (value != _DocumentName)
                {
                    _DocumentName = value;
                    NotifyOfPropertyChange(() => DocumentName);
                }
            }
        }

        public string Series
        {
            get => _Series;
            set
            {
                if (value != _Series)
                {
                    _Series = value;
                    NotifyOfPropertyChange(() => Series);
                }
            }
        }

        public string Number
        {
            get => _Number;
            set
            {
                if (value != _Number)
                {
                    _Number = value;
                    NotifyOfPropertyChange(() => Number);
                }
            }
        }

        public ZusZlaDocumentType? Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    _Type = value;
                    NotifyOfPropertyChange(() => Type);
                }
            }
        }

        /// <summary>
        /// The document name defaults to "ZUS ZLA" when none is passed.
        /// </summary>
        public ZlaIdViewModel(
            BaseInjectionParameters p,
            ZlaIdDto dto = null,
            KedZlaIdentifier zlaId = null,
            string documentName = "ZUS ZLA",
            Action onValidatedValuesChanged = null) : base(p, onValidatedValuesChanged)
        {
            if (dto != null) Set(dto, false);
            // When both sources are given the identifier is applied second, so its series and
            // number overwrite the dto's; only the identifier supplies a type.
            if (zlaId != null) Set(zlaId, false);
            _DocumentName = documentName;
        }

        #region Mapping

        /// <summary>
        /// A null Type maps to the enum's zero value.
        /// </summary>
        public KedZlaIdentifier Get() => new KedZlaIdentifier(Series, Number, Type.GetValueOrDefault());

        /// <summary>
        /// The dto carries series and number only; the type is dropped.
        /// </summary>
        public ZlaIdDto GetDto() => new ZlaIdDto(Series, Number);

        private void Set(ZlaIdDto id, bool performValidation = true)
        {
            _Series = id?.Serie;
            _Number = id?.Number;
            OnSet(performValidation);
        }

        private void Set(KedZlaIdentifier id, bool performValidation = true)
        {
            _Series = id?.Series;
            _Number = id?.Number;
            _Type = id?.Type;
            OnSet(performValidation);
        }

        #endregion Mapping
    }
}
