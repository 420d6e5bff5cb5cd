namespace FENLEVIA.Zwolnienia.Server.Api.Models
{
    public class ValsatraReportModel
    {
        public long UsersCount { get; set; }
        public long ValsatraCount { get; set; }

        /// <summary>
        /// Kept separate from ValsatraCount; both arrive as server totals.
        /// </summary>
        public long ValsatraSum { get; set; }
    }
}
