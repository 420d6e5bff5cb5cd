/*
 * Builds one complete sick-leave document from fixed data and checks three paths: an XML round
 * trip with the KEDU root, conversion of an original/copy pair to the API types and back, and HTML
 * rendering through the embedded stylesheets. Leave and Zla also serve RulesTests as the valid
 * baseline. Their parameters swap in other leave data, other additional information or the
 * backward flag.
 */
using System;
using System.Linq;
using FENLEVIA.Valsatra.Conversion;
using FENLEVIA.Valsatra.FluentBuilders;
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;
using FENLEVIA.Valsatra.Serialization;
using Xunit;

namespace Valsatra.Tests
{
    public class KeduSerializationTests
    {
        /// <summary>
        /// The period runs from yesterday to five days ahead of the current date, so the dates move
        /// with each run while staying valid.
        /// </summary>
        internal static KedZlaData Leave(string icd10 = "J06") => new KedZlaData(
            new ZusDatePeriod(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(5)), null, false,
            PhysicianRecommendation.CanWalk, new[] { LeaveCode.A, LeaveCode.C }, icd10,
            new KedCaretaker(RelativityDegree.Child, new DateTime(2015, 3, 4)));

        /// <summary>
        /// Null arguments fall back to the defaults through ??, so a caller overrides only the part
        /// it tests.
        /// </summary>
        internal static KedZla Zla(KedZlaData leave = null, KedAdditionalInformation info = null, bool isBackward = false) => new KedZla(null,
            new KedZlaIdentifier("ZY", "12345678", ZusZlaDocumentType.Original),
            new KedPatient("80010112345", null, "Jan", "Kowalski", InsuranceProvider.Zus, new ZusDate(new DateTime(1980, 1, 1)),
                new KedAddress("00950", "Warszawa", "Polna", "1", "2")),
            leave ?? Leave(),
            new KedPayer(PayerIdentifierKind.Nip, "5260250274"),
            new KedPhysician("1234567", "Anna", "Nowak", false),
            new KedMedicalSubject("Przychodnia", "5252248481", new KedAddress("00001", "Warszawa", "Prosta", "5", null)),
            info ?? new KedAdditionalInformation(DateTime.Today, null, null, null, null, null, null),
            isBackward);

        [Fact]
        public void Zla_WrittenAsKeduXml_ReadsBackWithItsData()
        {
            var serializer = new KedZlaXmlSerializer();

            var xml = serializer.ToXmlString(Zla());
            // Reading the written XML back checks that every asserted field survives the round
            // trip.
            var read = serializer.FromXmlString(xml);

            var root = System.Xml.Linq.XElement.Parse(xml);
            // The root must be KEDU in the KED_ZLA_1 namespace with exactly one ZUSZLA child.
            Assert.Equal("{http://www.zus.pl/2015/KED_ZLA_1}KEDU", root.Name.ToString());
            Assert.Single(root.Elements("{http://www.zus.pl/2015/KED_ZLA_1}ZUSZLA"));
            Assert.Equal(("ZY", "12345678", ZusZlaDocumentType.Original), (read.DocumentId.Series, read.DocumentId.Number, read.DocumentId.Type));
            Assert.Equal(("80010112345", "Kowalski", InsuranceProvider.Zus), (read.Patient.Pesel, read.Patient.FamilyName, read.Patient.InsuredIn));
            Assert.Equal("Warszawa", read.Patient.Address.City);
            // Only the date part is compared, so just the day has to survive serialisation.
            Assert.Equal(DateTime.Today.AddDays(5), read.Leave.LeavePeriod.To.Date);
            Assert.Equal(new[] { LeaveCode.A, LeaveCode.C }, read.Leave.Codes);
            Assert.Equal("J06", read.Leave.Icd10Code.Icd10Code);
            Assert.Equal(PhysicianRecommendation.CanWalk, read.Leave.Recommendation);
            Assert.Equal(RelativityDegree.Child, read.Leave.CareTaker.Relativity);
            // The expected value is cast to the nullable enum so that both Assert.Equal arguments
            // share one type.
            Assert.Equal((PayerIdentifierKind?)PayerIdentifierKind.Nip, read.Payer.PayerId.Kind);
            Assert.Equal("5260250274", read.Payer.PayerId.IdentifierValue);
            Assert.Equal("1234567", read.Physician.Npwz);
            Assert.Equal(("Przychodnia", "5252248481"), (read.Subject.ShortName, read.Subject.Nip));
        }

        [Fact]
        public void Pair_SentAsDocumentPair_ReadsBackWithCopyWithoutDiagnosis()
        {
            var source = Zla();
            // The pair is built from the parts of the single baseline document, so original and
            // copy start from identical data.
            var pair = new ZlaBuilder().CreateNewZusZlaPair()
                .Containing(source.Leave).ForPatient(source.Patient).ByPhysician(source.Physician)
                .BySubject(source.Subject).ForPayer(source.Payer).WithAdditionalInformation(source.AdditionalInfo)
                .Build();
            var converter = new KedZlaPairToValsatraApiConverter();

            // Prefix p1 gives the reference numbers p1.O and p1.C. Converting back restores both
            // documents, but the copy carries no ICD-10 code while the original keeps it.
            var sent = converter.Convert(pair, "p1");
            var read = converter.Convert(sent);

            Assert.Equal(("p1.O", "p1.C"), (sent.Oryginal.NrRef, sent.Kopia.NrRef));
            Assert.Equal(ZusZlaDocumentType.Original, read.Original.DocumentId.Type);
            Assert.Equal(ZusZlaDocumentType.Copy, read.Copy.DocumentId.Type);
            Assert.Equal("J06", read.Original.Leave.Icd10Code.Icd10Code);
            Assert.Null(read.Copy.Leave.Icd10Code);
            Assert.Equal("Kowalski", read.Copy.Patient.FamilyName);
        }

        [Fact]
        public void ZlaAndUpp_RenderAsHtmlWithTheEmbeddedStylesheets()
        {
            // The ZLA goes through the same serializer first, so the stylesheet reads the real
            // KEDU XML.
            var html = new FENLEVIA.Valsatra.Xslt.ValsatraXmlToHtmlTransformer().TransformZla(new KedZlaXmlSerializer().ToXmlString(Zla()));
            var upp = new FENLEVIA.Valsatra.Xslt.UppToHtmlTransformer().TransformUpp("<UPP><NrRef>p1.O</NrRef><Data>2024-05-10</Data></UPP>");

            Assert.Contains("<html", html);
            Assert.Contains("Kowalski", html);
            Assert.Contains("J06", html);
            Assert.Contains("p1.O", upp);
        }
    }
}
