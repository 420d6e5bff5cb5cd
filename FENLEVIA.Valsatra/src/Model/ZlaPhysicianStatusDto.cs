/*
 * Maps a generated docTypeRef_kmdk_StatusLekarza into a local PhysicianStatus and an optional
 * decision date.
 */
using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaPhysicianStatusDto
    {
        public PhysicianStatus Status { get; private set; }

        public ZusDate DecisionDate { get; private set; }

        public ZlaPhysicianStatusDto(docTypeRef_kmdk_StatusLekarza statusLekarza)
        {
            // For a null input the constructor returns early, leaving Status at its enum default
            // and DecisionDate null.
            if (statusLekarza == null)
            {
                return;
            }

            Status = statusLekarza.Status.ToLocalApiPhysicianStatus();
            // An empty or null DataWydaniaDecyzji gives no date.
            DecisionDate = string.IsNullOrEmpty(statusLekarza.DataWydaniaDecyzji) ? null : new ZusDate(statusLekarza.DataWydaniaDecyzji);
        }
    }
}
