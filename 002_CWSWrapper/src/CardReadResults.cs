/*
 * Result of a card read, exposing the JSON cardData member as CardData.
 */
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class CardReadResults : CwsResultBase
    {
        [DataMember(Name = "cardData")]
        public CardData CardData;
    }
}
