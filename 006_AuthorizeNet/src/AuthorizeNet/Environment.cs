using System;

namespace AuthorizeNet
{
    public class Environment
    {
        /// <summary>
        /// The base url for Authorize.net API
        /// <see cref="Environment.HOSTED_VM">Common Values</see>
        /// </summary>
        private string _baseUrl;
        private string _xmlBaseUrl;
        private string _cardPresentUrl;

        public static readonly Environment SANDBOX;
        public static readonly Environment PRODUCTION;
        public static readonly Environment LOCAL_VM;
        public static readonly Environment HOSTED_VM;

        public static Environment CUSTOM;
    }
}
