/*
 * Holds one shared host-name constant, read through the static readonly field.
 */
namespace CWSWrapper
{
    sealed class CwsDefine
    {
        public static readonly string LOCAL_HOST = "localhost";
    }
}
