/*
 * Factory contract that builds an IssuedZlaSummaryViewModel from a
 * SentKedZlaPairPacketsCollection, which is declared non-nullable.
 */
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.Screens.IssuedZlaSummary;

public interface IIssuedZlaSummaryViewModelFactory : IFactory
{
    IssuedZlaSummaryViewModel Create(SentKedZlaPairPacketsCollection res);
}
