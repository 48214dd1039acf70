/*
 * Holds captured signature images as data and format strings. SignatureData carries a signature
 * either in its nested signatureBitmap or in its own top-level data and format members.
 */
using System.Runtime.Serialization;


namespace CWSWrapper
{
    [DataContract()]
    public class signatureBitmap
    {
        [DataMember()]
        public string data { get; set; }
        [DataMember()]
        public string format { get; set; }
    }

    [DataContract()]
    public class SignatureData {
        [DataMember()]
        public signatureBitmap signatureBitmap { get; set; }

        [DataMember()]
        public string data{ get; set;}
        [DataMember()]
        public string format { get; set; }
    }
}
