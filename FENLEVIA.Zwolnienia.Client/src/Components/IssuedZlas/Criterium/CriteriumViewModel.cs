/*
 * Declares CriteriumViewModel as an empty class with no members.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Criterium
{
    public class CriteriumViewModel
    {
    }
}
