/*
 * Outcome code of an operation, read from the JSON member code into the property named error.
 */
namespace CWSWrapper
{
    [System.Runtime.Serialization.DataContractAttribute]
    public class OperationResult
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "code")]
        public string error { get; set; }

        //“ECLNone” for success or other error code
        public bool isSuccess
        {
            get
            {
                // isSuccess is true only when the code compares equal to ECLNone. Any other code
                // counts as failure.
                if ("ECLNone".CompareTo(error) == 0)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
