/*
 * Defines the per-user settings record and the workplace it embeds. UserSettingsConverter maps
 * both to and from the client DTOs.
 */
namespace FENLEVIA.Zwolnienia.Backend.Storage.Model
{
    /// <summary>
    /// Settings of one user: the chosen workplace (PWDL) and the psychiatrist flag.
    /// </summary>
    public class UserSettings
    {
        public string Username { get; set; }

        public bool IsPsychiatrist { get; set; }

        public Workplace Workplace { get; set; }
    }

    /// <summary>
    /// Each field is copied one to one into ZusWorkplaceDto by the converter. Nip is the value the
    /// physician ZLA list queries send as their workplace filter.
    /// </summary>
    public class Workplace
    {
        public string Name { get; set; }
        public string Nip { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string Phone { get; set; }
        public string Street { get; set; }
        public string HouseNo { get; set; }
        public string FlatNo { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
    }
}
