/*
 * Result of PhysicianWorkplacesQuery: a list of workplaces plus the current one.
 */
using FENLEVIA.Valsatra.Model;

namespace FENLEVIA.Zwolnienia.API.Model
{
    public class WorkplacesDto
    {
        public ZusWorkplaceDto[] Workplaces { get; private set; }

        public ZusWorkplaceDto Current { get; private set; }

        /// <summary>
        /// The current workplace comes first because a params parameter must be last; nothing
        /// checks that it appears in the workplaces list.
        /// </summary>
        public WorkplacesDto(ZusWorkplaceDto current, params ZusWorkplaceDto[] workplaces)
        {
            Workplaces = workplaces;
            Current = current;
        }
    }
}
