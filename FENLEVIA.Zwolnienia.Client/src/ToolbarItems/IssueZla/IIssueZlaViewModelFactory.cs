/*
 * Parameterless factory contract that returns an IssueZlaViewModel and extends the shared IFactory
 * interface.
 */
using FENLEVIA.WPF.Components.Interfaces;

namespace FENLEVIA.Zwolnienia.Client.ToolbarItems.IssueZla
{
    public interface IIssueZlaViewModelFactory : IFactory
    {
        IssueZlaViewModel Create();
    }
}
