/*
 * Holds a backward and a current ZLA pair, each with an original and a copy, and flattens them
 * into one array of the documents present.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENLEVIA.Valsatra.Model.Documents
{
    public class KedZlaPairPacket
    {
        public KedZlaPair Backward { get; }
        public KedZlaPair Current { get; }

        /// <summary>
        /// Builds a new array on every read; with a backward pair holding only a copy and a full
        /// current pair, it returns [backward copy, current original, current copy].
        /// </summary>
        public KedZla[] Flatten => this.YieldFlatten().ToArray();

        public KedZlaPairPacket(KedZlaPair backward, KedZlaPair current)
        {
            this.Backward = backward;
            this.Current = current;
        }

        private IEnumerable<KedZla> YieldFlatten()
        {
            if (this.Backward?.Original != null)
            {
                yield return this.Backward.Original;
            }

            if (this.Backward?.Copy != null)
            {
                yield return this.Backward.Copy;
            }

            if (this.Current?.Original != null)
            {
                yield return this.Current.Original;
            }

            if (this.Current?.Copy != null)
            {
                yield return this.Current.Copy;
            }
        }
    }
}
