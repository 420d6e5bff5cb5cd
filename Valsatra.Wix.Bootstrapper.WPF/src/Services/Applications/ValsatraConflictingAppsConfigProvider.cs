/*
 * Supplies the two application names that the base conflicting-apps provider works with; each read
 * builds a new array.
 */
using FENLEVIA.Wix.Bootstrapper.WPF.Services.Applications;

namespace Valsatra.Wix.Bootstrapper.WPF.Services.Applications
{
    public class ValsatraConflictingAppsConfigProvider : BaseConflictingAppsConfigProvider
    {
        public override string[] AppNames => new[] {
            "renneMex zwolnienie",
            "MP.Zwolnienia.WPF",
        };
    }
}
