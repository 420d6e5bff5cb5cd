/*
 * Tests the divisor that splits a leave into a backdated part and a current part around the issue
 * date. Tests the ZLA validator on a complete document and on several faults: reversed or
 * far-future dates, a backdated leave without reason, missing diagnosis and recommendation, and a
 * pair lacking its copy. The validator checks compare exact message texts, so rewording a message
 * breaks them.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Validators;
using Xunit;

namespace Valsatra.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Day numbers fall in one month and the issue day is always 10. Three days back is day 7,
        /// so any leave days before 7 form the backdated part.
        /// </summary>
        [Theory]
        // issue day 10, leave 1..14: backdated 1..6, current 7..14
        [InlineData(false, 1, 14, 1, 6, 7, 14)]
        // leave starting within three days before the issue: no backdated part
        [InlineData(false, 8, 14, null, null, 8, 14)]
        // psychiatrist: never backdated
        [InlineData(true, 1, 14, null, null, 1, 14)]
        // backdated leave that ends before the cap: no current part
        [InlineData(false, 1, 5, 1, 5, null, null)]
        public void Leave_IsDividedIntoBackwardAndCurrentPeriods(bool psychiatric, int from, int to,
            int? backwardFrom, int? backwardTo, int? currentFrom, int? currentTo)
        {
            // Day numbers map to dates and null stays null, so an absent part compares equal to
            // null.
            DateTime Day(int d) => new DateTime(2024, 5, d);
            DateTime? DayOrNull(int? d) => d.HasValue ? Day(d.Value) : (DateTime?)null;

            // The row's psychiatric flag and day 10 as issue date vary nothing else; the other
            // flags and nulls stay fixed across rows.
            var periods = new PeriodsDivisor().DivideIntoPeriods(
                new UnfitnessPeriodData(psychiatric, false, Day(10), Day(from), Day(to), null, null));

            Assert.Equal(DayOrNull(backwardFrom), periods.BackwardFrom);
            Assert.Equal(DayOrNull(backwardTo), periods.BackwardTo);
            Assert.Equal(DayOrNull(currentFrom), periods.CurrentFrom);
            Assert.Equal(DayOrNull(currentTo), periods.CurrentTo);
        }

        [Fact]
        public void Validator_AcceptsCompleteZla()
        {
            // Comparing the messages instead of a count shows the offending texts when the
            // baseline stops passing.
            var result = new ZlaValidator().ValidateZla(KeduSerializationTests.Zla());

            Assert.Empty(result.Entries.Select(e => e.Message));
        }

        [Fact]
        public void Validator_ReportsDatesInWrongOrderAndTooFarAhead()
        {
            // From is nine days ahead and To six days ahead, so one leave breaks both the order
            // rule and the four-day limit.
            var leave = new KedZlaData(new ZusDatePeriod(DateTime.Today.AddDays(9), DateTime.Today.AddDays(6)), null, false,
                PhysicianRecommendation.ShouldRest, null, "J06", null);

            var messages = Messages(KeduSerializationTests.Zla(leave));

            Assert.Contains("Data niezdolności do pracy od musi być mniejsza lub równa dacie do", messages);
            Assert.Contains("Data niezdolności do pracy od musi przypadać nie później niż 4 dni w przód", messages);
        }

        [Fact]
        public void Validator_RequiresReasonOnlyForBackwardZla()
        {
            const string message = "Jeżeli zaświadczenie jest wsteczne, należy podać uzasadnienie";
            var withReason = new KedAdditionalInformation(DateTime.Today, null, "Pacjent nieprzytomny", null, null, null, null);

            // The reason is demanded only when the backward flag is set and no reason is given; a
            // reason or an unflagged document clears it.
            Assert.Contains(message, Messages(KeduSerializationTests.Zla(isBackward: true)));
            Assert.DoesNotContain(message, Messages(KeduSerializationTests.Zla(info: withReason, isBackward: true)));
            Assert.DoesNotContain(message, Messages(KeduSerializationTests.Zla()));
        }

        [Fact]
        public void Validator_ReportsMissingDiagnosisAndRecommendation()
        {
            // Recommendation and ICD-10 code are both null here, so both required-field messages
            // must appear together.
            var leave = new KedZlaData(new ZusDatePeriod(DateTime.Today, DateTime.Today.AddDays(3)), null, false, null, null, null, null);

            var messages = Messages(KeduSerializationTests.Zla(leave));

            Assert.Contains("Należy podać kod statystyczny choroby (ICD-10)", messages);
            Assert.Contains("Wskazania lekarskie muszą zostać podane", messages);
        }

        [Fact]
        public void Validator_ReportsAPairWithoutItsCopy()
        {
            // A pair with a null copy must fail as a whole, not just report an entry.
            var result = new ZlaValidator().ValidatePair(new FENLEVIA.Valsatra.Model.Documents.KedZlaPair(KeduSerializationTests.Zla(), null));

            Assert.False(result.Success);
            Assert.Contains("Para zla powinna zawierać oryginał i kopię", result.Entries.Select(e => e.Message));
        }

        /// <summary>
        /// Flattens the validation entries of one document into their message texts.
        /// </summary>
        private static string[] Messages(FENLEVIA.Valsatra.Model.Documents.KedZla zla)
            => new ZlaValidator().ValidateZla(zla).Entries.Select(e => e.Message).ToArray();
    }
}
