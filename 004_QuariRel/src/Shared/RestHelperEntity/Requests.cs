/*
 * Request bodies the module posts as JSON to the catalogue, licence and subscription services.
 * Property names are the JSON field names, so they keep the services' spelling.
 */
namespace QuariRel.Shared.RestHelperEntity
{
    /// <summary>Licence key alone (vendor list), or with the machine name (licence activation).</summary>
    public class CommonRequest
    {
        public string license_key { get; set; }
        public bool internal_request { get; set; }
        public string machineName { get; set; }
    }

    /// <summary>One page of a catalogue list of the given type, or a licence verification.</summary>
    public class ActivateLicenseRequest
    {
        public string type { get; set; }
        public string license_key { get; set; }
        public bool internal_request { get; set; }
        public int limit { get; set; }
        public int offset { get; set; }
        public string machineName { get; set; }
    }

    /// <summary>Asks for the web subscriptions of this store (domain and path) with a status and source.</summary>
    public class usersSubscriptionRequest
    {
        public string license_key { get; set; }
        public string domain { get; set; }
        public string path { get; set; }
        public int source { get; set; }
        public int status { get; set; }
        public string order_by { get; set; }
    }

    /// <summary>Reports that subscription entry id has been handled as order order_id.</summary>
    public class updateSubscriptionRequest
    {
        public string license_key { get; set; }
        public int id { get; set; }
        public int order_id { get; set; }
    }

    /// <summary>Sets a customer's subscription to a series on the web store.</summary>
    public class SubscribeProductStatus
    {
        public string domain_name { get; set; }
        public string path { get; set; }
        public string user_email { get; set; }
        public string series_code { get; set; }
        public int status { get; set; }
        public int source { get; set; }
        public string license_key { get; set; }
        public bool internal_request { get; set; }
    }

    /// <summary>Asks for the standard attributes of one type ("AttributeType" or "AttributeSet").</summary>
    public class Attributes
    {
        public string type { get; set; }
    }

    /// <summary>Status of a web subscription, sent and compared as its number.</summary>
    public enum SubscriptionStatus
    {
        Pending = 0,
        Subscription = 1
    }

    /// <summary>Where a web subscription comes from: the web store plug-in or this point of sale.</summary>
    public enum SubscriptionSource
    {
        wpwc = 0,
        WooPos = 1
    }
}
