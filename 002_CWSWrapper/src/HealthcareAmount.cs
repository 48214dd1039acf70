/*
 * Splits a healthcare payment into six Money amounts by category: over-the-counter, prescription,
 * clinic, dental, vision and transit. A category left null is serialized as null and then stripped
 * by JsonHandler, so it is absent from the request.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class HealthcareAmount
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public Money overTheCounterAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money prescriptionAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money clinicAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money dentalAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money visionAmount { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Money transitAmount { get; set; }
    }
}
