namespace FENLEVIA.Valsatra.Model.Documents
{
    /// <summary>
    /// Pakiet ZLA
    /// </summary>
    
    public class KedZlaCollection
    {
        /// <summary>
        /// Dokumenty ZLA
        /// </summary>
        public KedZla[] Zlas { get; private set; }

        /// <summary>
        /// Liczba dokumentów ZLA
        /// </summary>
        public int ZlasCount => Zlas?.Length ?? 0;

        /// <summary>
        /// Czy potrzebny jest powód, przy wprowadzaniu przez płatnika.
        /// </summary>
        public bool NeedsReason { get; private set; }

        /// <summary>
        /// The array is stored as given, and ZlasCount reports 0 when it is null.
        /// </summary>
        public KedZlaCollection(KedZla[] zlas, bool needsReason)
        {
            this.Zlas = zlas;
            NeedsReason = needsReason;
        }
    }
}
