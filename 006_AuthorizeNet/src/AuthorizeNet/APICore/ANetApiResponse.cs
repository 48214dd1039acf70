using System.Xml.Serialization;

namespace AuthorizeNet.APICore
{
    /// <remarks/>
    [XmlRoot("ErrorResponse", Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public class ANetApiResponse {
        
        /// <remarks/>
        public string refId;

        /// <remarks/>
        public messagesType messages;
        
        /// <remarks/>
        public string sessionToken;
    }
}
