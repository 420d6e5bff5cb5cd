/*
 * Holds two KedZla documents labelled original and copy, with no check of how they relate.
 */
namespace FENLEVIA.Valsatra.Model.Documents
{
    public class KedZlaPair
    {
        public KedZla Original { get; private set; }
        public KedZla Copy { get; private set; }

        public KedZlaPair(KedZla original, KedZla copy)
        {
            this.Original = original;
            this.Copy = copy;
        }
    }
}
