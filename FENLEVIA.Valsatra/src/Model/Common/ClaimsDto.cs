using FENLEVIA.Valsatra.GeneratedProxies._2019_09_20;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Immutable pair of flags; both are fixed at construction and have no setters.
    /// </summary>
    public class ClaimsDto
    {
        /// <summary>
        /// Czy dokumenty zostały już zaciągnięte. Jeśli true powinny
        /// zostać zwrócone obiekty w danych kolumnach
        /// </summary>
        public bool Checked { get; }

        /// <summary>
        /// Czy można wystawić dokumenty (byro)
        /// </summary>
        public bool CanIssue { get; }

        /// <summary>
        /// The parameter is prefixed with @ because checked is a C# keyword.
        /// </summary>
        public ClaimsDto(bool @checked, bool canIssue)
        {
            this.Checked = @checked;
            this.CanIssue = canIssue;
        }
    }
}
