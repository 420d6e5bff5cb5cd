/*
 * Factory contract that builds a SingleIssuedZlaViewModel for one KedZlaPair, with an optional
 * callback for changes to validated values.
 */
using System;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary.SingleIssuedZla;

public interface ISingleIssuedZlaViewModelFactory : IFactory
{
    SingleIssuedZlaViewModel Create(KedZlaPair zlaPair, Action? onValidatedValuesChanged = null);
}
