/*
 * Groups a backward ZLA with a current one and can list the non-null ones, backward first.
 */
using System.Collections.Generic;

namespace FENLEVIA.Valsatra.Model.Documents
{
    public class KedZlaPacket
    {
        public KedZla BackwardZla { get; }
        public KedZla CurrentZla { get; }

        /// <summary>
        /// Lazy iterator: it reads the properties on each enumeration, so zero, one or two items
        /// come out.
        /// </summary>
        public IEnumerable<KedZla> YieldFlatten()
        {
            if (this.BackwardZla != null)
            {
                yield return this.BackwardZla;
            }

            if (this.CurrentZla != null)
            {
                yield return this.CurrentZla;
            }
        }

        public KedZlaPacket(KedZla backward, KedZla currentZla)
        {
            this.BackwardZla = backward;
            this.CurrentZla = currentZla;
        }
    }
}
