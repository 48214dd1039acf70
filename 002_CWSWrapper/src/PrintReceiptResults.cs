/*
 * Result of a receipt print; it adds nothing to the common result fields.
 */
using System.Runtime.Serialization;
using System.Collections.Concurrent;

namespace CWSWrapper
{
    [DataContract]
    public class PrintReceiptResults
        : CwsResultBase
    {
    }
}
