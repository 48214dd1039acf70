using System.Security.Cryptography;

namespace AuthorizeNet
{
    /// <summary>
    /// Cryptographically strong random number generator.
    /// </summary>
    public class CryptoRandom
    {
        private RNGCryptoServiceProvider _rng;
        private byte[] _uint32Buffer;
    }
}
