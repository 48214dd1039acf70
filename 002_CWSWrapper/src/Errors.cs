/*
 * Fixed error codes and messages for the exception, timeout and cancel outcomes.
 */
namespace CWSWrapper
{
    internal static class Errors
    {
          public static readonly int HadException = 4998;
          public static readonly int Timeout = 4997;
          public static readonly string TimeoutMsg = "Maximum wait time exceeded";
          public static readonly string Canceled = "Canceled";
    }
}
