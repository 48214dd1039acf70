/*
 * Reply bodies of the catalogue, licence and subscription services, read with Newtonsoft.Json.
 * Catalogue lists come in pages under "data"; an empty page ends the paging.
 */
using System.Collections.Generic;

namespace QuariRel.Shared.RestHelperEntity
{
    /// <summary>Outcome of a call: success flag and the service's message.</summary>
    public class CommonResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
    }

    /// <summary>Reply of the licence activation service.</summary>
    public class licensesResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
    }

    /// <summary>Reply of the web store when a subscription is set.</summary>
    public class WooCommerceSubscriptionResponse
    {
        public bool success { get; set; }
        public string message { get; set; }
    }

    /// <summary>The store's web subscriptions.</summary>
    public class UserSubscriptionResponse
    {
        public bool success { get; set; }
        public List<SubscriptionDataResponse> data { get; set; } = new List<SubscriptionDataResponse>();
    }

    /// <summary>One web subscription of a user to a series; status "1" asks for an in-store order.</summary>
    public class SubscriptionDataResponse
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public string user_email { get; set; }
        public string series_code { get; set; }
        public string status { get; set; }
        public string order_id { get; set; }
        public int order_qty { get; set; }
        public int site_id { get; set; }
        public string flag { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
    }

    /// <summary>A page of named entries (manufacturers or brands).</summary>
    public class commonOtherListResponse
    {
        public List<CommonListResponse> data { get; set; } = new List<CommonListResponse>();
    }

    /// <summary>A named catalogue entry; two entries with the same name are equal, so pages repeat no name.</summary>
    public class CommonListResponse
    {
        public string name { get; set; }

        public override bool Equals(object obj) => obj is CommonListResponse other && other.name == name;

        public override int GetHashCode() => name == null ? 0 : name.GetHashCode();
    }

    /// <summary>A page of the department tree.</summary>
    public class CategoryResponse
    {
        public List<CategoryList> data { get; set; } = new List<CategoryList>();
    }

    /// <summary>A department with its sub-departments.</summary>
    public class CategoryList
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string parent { get; set; }
        public List<CategoryList> children_recursive { get; set; }
    }

    /// <summary>A department of the flattened tree sent to the database.</summary>
    public class CategoryDetail
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string parent { get; set; }
    }

    /// <summary>A vendor of the catalogue service, sent on to the database as JSON.</summary>
    public class Vendor
    {
        public string _id { get; set; }
        public string name { get; set; }
    }

    /// <summary>Standard attribute types with their option values.</summary>
    public class AttributesTypeResult
    {
        public List<AttributeTypeItem> data { get; set; } = new List<AttributeTypeItem>();
    }

    public class AttributeTypeItem
    {
        public string AttributeType { get; set; }
        public List<AttributeOptionItem> AttributeOption { get; set; } = new List<AttributeOptionItem>();
    }

    public class AttributeOptionItem
    {
        public string Option { get; set; }
        public string Alias { get; set; }
    }

    /// <summary>Standard attribute sets, each with groups naming the attribute types they hold.</summary>
    public class AttributesSetResult
    {
        public List<AttributeSetItem> data { get; set; } = new List<AttributeSetItem>();
    }

    public class AttributeSetItem
    {
        public string AttributeSet { get; set; }
        public List<AttributeGroupItem> Group { get; set; } = new List<AttributeGroupItem>();
    }

    public class AttributeGroupItem
    {
        public string GroupName { get; set; }
        public List<AttributeTypeNameItem> AttributeTypeName { get; set; } = new List<AttributeTypeNameItem>();
    }

    public class AttributeTypeNameItem
    {
        public string AttributeType { get; set; }
    }
}
