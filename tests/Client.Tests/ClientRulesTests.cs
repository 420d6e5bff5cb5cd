using System.Linq;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business;
using FENLEVIA.Zwolnienia.Client.Infrastructure.Business.Providers;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The client's own rules the jobs rest on: reading a patient id or a quick filter from text, and
    /// the batch validation before issuing.
    /// </summary>
    [Collection(StandIns.Collection)]
    public class ClientRulesTests
    {
        private readonly StandIns _standIns;

        /// <summary>
        /// xUnit passes in the StandIns fixture shared by the collection.
        /// </summary>
        public ClientRulesTests(StandIns standIns)
        {
            _standIns = standIns;
        }

        [Fact]
        public void TextIsAPeselOrPassportOnlyWithItsCheckDigit()
        {
            var extractor = new PersonIdentifierExtractor();
            // Spaces inside the text are dropped before it is read as a PESEL.
            Assert.Equal("44051401458", extractor.ExtractPerson(" 440 514 01458 ").Person.Pesel);
            // Eleven digits that are not taken as a PESEL come back as a passport number.
            Assert.Equal("44051401459", extractor.ExtractPerson("44051401459").Person.Passport);
            Assert.True(extractor.ExtractPerson("ZS 0000177").IsPassportValid);
            Assert.False(extractor.ExtractPerson("ZS0000178").IsPassportValid);
            Assert.Null(extractor.ExtractPerson("  "));

            // Two words give two conditions joined by Or: the PESEL on its column, and the word,
            // uppercased, on the doctor column.
            var ksi = new KsiTextFilterToConditionsParser().Parse("44051401458 kowal");
            Assert.Equal(FilterLogicalConjuctionOperator.Or, ksi.Operator);
            Assert.Equal(new[] { ZlaKsiColumn.Pesel, ZlaKsiColumn.Doctor }, ksi.Conditions.Select(c => c.Column).ToArray());
            Assert.Equal("KOWAL", ksi.Conditions[1].Value);
            // Text that is not read as a PESEL gives no KSI filter at all.
            Assert.Null(new KsiTextFilterToConditionsParser().Parse("44051401459"));
            Assert.Equal(ZlaPueColumn.InsuredId, new PueTextFilterToConditionsParser().Parse("44051401458").Conditions.Single().Column);
        }

        [Fact]
        public void BatchValidation_KeepsTheValidZlasAndEachErrorOnce()
        {
            using (var client = new ClientKernel(_standIns))
            {
                var extractor = client.Get<IKedZlaCollectionFromKedZlaTemplateExtractor>();
                KedZla good = extractor.Extract(IssuingJobsTests.Template()).Single().CurrentZla;
                KedZla bad = extractor.Extract(IssuingJobsTests.Template("j6")).Single().CurrentZla;
                var validator = client.Get<IZlaValidator>();

                // The invalid ZLA is passed twice, yet one error comes back and only the good ZLA
                // stays valid.
                var result = validator.ValidateLocally(new[] { bad, good, bad });

                Assert.Single(result.ValidZlas);
                Assert.Single(result.Errors);
                // An empty batch gives null, not an empty result.
                Assert.Null(validator.ValidateLocally(new KedZla[0]));
            }
        }
    }
}
