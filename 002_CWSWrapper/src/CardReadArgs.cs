/*
 * Arguments for a card read: the retrieval modes to allow, given as strings.
 */
using System;
using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class CardReadArgs
    {
        [DataMember]
        public String[] retrievalModes { get; set; }
    }
}
