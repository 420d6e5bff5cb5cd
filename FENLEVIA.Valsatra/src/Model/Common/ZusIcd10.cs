using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;

namespace FENLEVIA.Valsatra.Model.Common
{
    /// <summary>
    /// Klasyfikacja ICD-10
    /// </summary>
    public class ZusIcd10
    {
        /// <summary>
        /// Symbol klasyfikacji ICD-10
        /// </summary>
        public string Icd10Code { get; private set; }

        /// <summary>
        /// The code is stored as given, without format checks.
        /// </summary>
        public ZusIcd10(string icd10Code)
        {
            this.Icd10Code = icd10Code;
        }
    }
}
