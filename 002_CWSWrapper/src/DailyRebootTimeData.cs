/*
 * Wraps a single Time value, serialized as rebootTime.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class DailyRebootTimeData
    {
        [System.Runtime.Serialization.DataMemberAttribute]
        public Time rebootTime;

    }
}
