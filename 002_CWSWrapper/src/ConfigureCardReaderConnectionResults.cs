/*
 * Result type for configuring a card-reader connection. It adds nothing to the common result
 * fields.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class ConfigureCardReaderConnectionResults : CwsResultBase
    {
    }
}
