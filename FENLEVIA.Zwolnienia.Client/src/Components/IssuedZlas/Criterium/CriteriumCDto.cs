/*
 * Pairs a Criterium value with a display name and offers ready-made instances for PESEL, family
 * name and issue date.
 */
namespace FENLEVIA.Zwolnienia.Client.Components.IssuedZlas.Criterium
{
    public class CriteriumCDto
    {
        public Criterium Criterium { get; }
        public string Name { get; }

        public CriteriumCDto(Criterium criterium, string name)
        {
            Criterium = criterium;
            Name = name;
        }

        /// <summary>
        /// Each read builds a new instance, and the class does not override equality, so two reads
        /// are different references.
        /// </summary>
        public static CriteriumCDto Pesel => new CriteriumCDto(Criterium.Pesel, "Pesel");

        public static CriteriumCDto FamilyName => new CriteriumCDto(Criterium.FamilyName, "Nazwisko");

        public static CriteriumCDto IssueDate => new CriteriumCDto(Criterium.IssueDate, "Data wystawienia");
    }
}
