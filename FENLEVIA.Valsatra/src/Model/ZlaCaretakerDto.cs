/*
 * Pairs an optional relativity degree with a birth date stored as ZusDate, built either from an
 * XML date string or from a DateTime.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Enums;
using System;

namespace FENLEVIA.Valsatra.Model
{
    public class ZlaCaretakerDto
    {
        /// <summary>
        /// Degree of relativity
        /// </summary>
        public RelativityDegree? Relativity { get; private set; }

        public ZusDate BirthDate { get; private set; }

        public ZlaCaretakerDto(RelativityDegree? relativity, string xmlDate)
        {
            // Relativity may be null, while both constructors always create a new ZusDate for
            // BirthDate.
            Relativity = relativity;
            BirthDate = new ZusDate(xmlDate);
        }

        public ZlaCaretakerDto(RelativityDegree? relativity, DateTime date)
        {
            Relativity = relativity;
            BirthDate = new ZusDate(date);
        }
    }
}
