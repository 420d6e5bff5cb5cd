/*
 * Describes the person under care on a leave: an optional degree of relationship and a birth date.
 * The DateTime constructor wraps the date into ZusDate and forwards to the other constructor.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using System;

namespace FENLEVIA.Valsatra.Model.Documents.DocumentEntities
{
    public class KedCaretaker
    {
        public RelativityDegree? Relativity { get; private set; }

        public ZusDate BirthDate { get; private set; }

        public KedCaretaker(RelativityDegree? relativity, DateTime birthDate)
            : this(relativity, new ZusDate(birthDate))
        {
        }

        public KedCaretaker(RelativityDegree? relativity, ZusDate birthDate)
        {
            this.Relativity = relativity;
            this.BirthDate = birthDate;
        }

        public override string ToString()
        {
            // Returns null when Relativity is null, because the null-conditional operator skips
            // the call.
            return this.Relativity?.ToReadibleString();
        }

    }
}
