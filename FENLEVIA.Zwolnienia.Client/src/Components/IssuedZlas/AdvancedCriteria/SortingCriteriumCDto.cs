/*
 * Pairs a criterium with a sort direction to describe one sort key; both are set in the
 * constructor and exposed read-only.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.AdvancedCriteria
{
    using FENLEVIA.Valsatra.Model.Enums;
    using Criterium;
    using WPF.Components.Base;


    public class SortingCriteriumCDto
    {
        public CriteriumCDto Criterium { get; }
        public SortingDirection Direction { get; }

        public SortingCriteriumCDto(CriteriumCDto criterium, SortingDirection direction)
        {
            Criterium = criterium;
            Direction = direction;
        }
    }
}
