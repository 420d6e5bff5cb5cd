/*
 * Factory contract for ZlaViewModel that takes an optional ZlaDto, an optional KedZla and an
 * optional callback for changes to validated values.
 */
using System;
using FENLEVIA.Valsatra.Model;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Zla;

public interface IZlaViewModelFactory : IFactory
{
    ZlaViewModel Create(ZlaDto? dto = null, KedZla? zla = null, Action? onValidatedValuesChanged = null);
}
