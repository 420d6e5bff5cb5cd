/*
 * Maps a whole ZLA document between KedZla and t_ZLA by sending each section to its own helper
 * serializer: document id, patient, address, leave data, payer, medical subject, physician and
 * metadata. The stationary stay flag goes out through the metadata section and comes back from it
 * into the leave data. The medical subject is rebuilt from sections VI and VIII together.
 * Deserialize attaches the document id once the object is built.
 */
using FENLEVIA.Valsatra.Model.Common;
using FENLEVIA.Valsatra.Model.Documents;
using FENLEVIA.Valsatra.Model.Documents.DocumentEntities;
using FENLEVIA.Valsatra.Model.Enums;

namespace FENLEVIA.Valsatra.Serialization.Serializers
{
    internal class ZusZlaSerializer
    {
        private readonly ZlaDocumentIdentifierSerializer _documentIdSerializer;
        private readonly ZlaPatientSerializer _patientSerializer;
        private readonly ZlaDataSerializer _zlaDataSerializer;
        private readonly ZlaPayerSerializer _payerSerializer;
        private readonly ZlaPhysicianSerializer _physicianSerializer;
        private readonly ZlaMetadataSerializer _metadataSerializer;
        private readonly ZlaMedicalSubjectSerializer _subjectSerializer;

        internal ZusZlaSerializer()
        {
            _documentIdSerializer = new ZlaDocumentIdentifierSerializer();
            _patientSerializer = new ZlaPatientSerializer();
            _zlaDataSerializer = new ZlaDataSerializer();
            _payerSerializer = new ZlaPayerSerializer();
            _physicianSerializer = new ZlaPhysicianSerializer();
            _metadataSerializer = new ZlaMetadataSerializer();
            _subjectSerializer = new ZlaMedicalSubjectSerializer();
        }

        internal t_ZLA Serialize(KedZla zla)
        {
            if(zla == null)
            {
                return null;
            }
            // Patient must be non-null because its Address is read for section III, while a null
            // Leave or Subject is tolerated in the VIII arguments.
            return new t_ZLA
            {
                id_dokumentu = zla.Id,
                I = _documentIdSerializer.Serialize(zla.DocumentId),
                II = _patientSerializer.Serialize(zla.Patient),
                III = _patientSerializer.Serialize(zla.Patient.Address),
                IV = _zlaDataSerializer.Serialize(zla.Leave),
                V = _payerSerializer.Serialize(zla.Payer),
                VI = _subjectSerializer.Serialize(zla.Subject),
                VII = _physicianSerializer.Serialize(zla.Physician),
                VIII = _metadataSerializer.Serialize(zla.Subject?.Nip, zla.AdditionalInfo, zla.Leave?.StationaryZOZStay ?? false),
            };
        }

        /// <summary>
        /// kedZla must be non-null because kedZla.I is read before anything else.
        /// </summary>
        internal KedZla Deserialize(t_ZLA kedZla)
        {
            var documentId = _documentIdSerializer.Deserialize(kedZla.I);
            // The address is deserialized first because the patient constructor takes it.
            var address = _patientSerializer.Deserialize(kedZla.III);
            var patient = _patientSerializer.Deserialize(kedZla.II, address);

            // The flag is true only when VIII exists, p6Specified is set and p6 is true; if VIII
            // is null, or p6 is true but not flagged, it is false.
            var leave = _zlaDataSerializer.Deserialize(kedZla.IV, (kedZla?.VIII?.p6Specified == true) && (kedZla.VIII.p6));

            var payer = _payerSerializer.Deserialize(kedZla.V);
            var subject = _subjectSerializer.Deserialize(kedZla.VI, kedZla.VIII);
            var physician = _physicianSerializer.Deserialize(kedZla.VII);
            var additionalInfo = _metadataSerializer.Deserialize(kedZla.VIII);
            // The constructor's first argument is left null, and the document id is attached on
            // the next line.
            var zla = new KedZla(null, documentId, patient, leave, payer, physician, subject, additionalInfo);
            zla.AttachId(kedZla.id_dokumentu);
            return zla;
        }

    }
}
