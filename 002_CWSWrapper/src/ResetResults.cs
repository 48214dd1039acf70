/*
 * Result of a reset command; it has only the common result fields.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class ResetResults
        : CwsResultBase
    {
    }
}
