/*
 * Factory contract for ZlaIdViewModel with an optional ZlaIdDto and an optional KedZlaIdentifier,
 * a documentName defaulting to "ZUS ZLA", and an optional callback for changes to validated
 * values.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla.ZlaId;

public interface IZlaIdViewModelFactory : IFactory
{
    ZlaIdViewModel Create(ZlaIdDto? dto = null, KedZlaIdentifier? zlaId = null, string documentName = "ZUS ZLA", Action? onValidatedValuesChanged = null);
}
