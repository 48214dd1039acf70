using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace AuthorizeNet.APICore
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public class ANetApiRequest {
        
        /// <remarks/>
        public merchantAuthenticationType merchantAuthentication;
        
        /// <remarks/>
        public string clientId;
        
        /// <remarks/>
        public string refId;
    }
}
