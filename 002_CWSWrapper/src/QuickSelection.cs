/*
 * Carries up to three gratuity quick-choice presets. Each is kept as a dictionary with type, value
 * and currencyCode keys but is serialized as a GratuityQuickValue under the names selection1 to
 * selection3. The public dictionaries are not data members; the properties convert between the two
 * forms on every read and write. TransArgs carries this object as gratuityQuickSelections.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CWSWrapper {
    [DataContract]
    public class QuickSelection {
        /// <summary>
        /// A null dictionary means the preset is absent, and its property then serializes as null.
        /// </summary>
        public Dictionary<string, string> selection1 = null;
        public Dictionary<string, string> selection2 = null;
        public Dictionary<string, string> selection3 = null;

        [DataMember(Name = "selection1")]
        public GratuityQuickValue selection1Value {
            get {                
                // A new object is built on each read, so changing the returned GratuityQuickValue
                // does not change the dictionary. A dictionary filled by hand must hold all three
                // keys, or this read throws KeyNotFoundException.
                if (selection1 != null) {
                    return new GratuityQuickValue {
                        type = selection1["type"],
                        value = selection1["value"],
                        currencyCode = selection1["currencyCode"]
                    };
                }

                return null;
            }
            set {    
                // Each write replaces the dictionary with a fresh one. A null value clears the
                // preset.
                if (value == null) { selection1 = null; return; }
                selection1 = new Dictionary<string, string>();
                selection1["type"] = value.type;
                selection1["value"] = value.value;
                selection1["currencyCode"] = value.currencyCode;
            }
        }
        
        [DataMember(Name = "selection2")]
        public GratuityQuickValue selection2Value {
            get {
                if (selection2 != null) {
                    return new GratuityQuickValue {
                        type = selection2["type"],
                        value = selection2["value"],
                        currencyCode = selection2["currencyCode"]
                    };
                }

                return null;
            }
            set {
                if (value == null) { selection2 = null; return; }
                selection2 = new Dictionary<string, string>();
                selection2["type"] = value.type;
                selection2["value"] = value.value;
                selection2["currencyCode"] = value.currencyCode;
            }
        }
        
        [DataMember(Name = "selection3")]
        public GratuityQuickValue selection3Value {
            get {
                if (selection3 != null) {
                    return new GratuityQuickValue {
                        type = selection3["type"],
                        value = selection3["value"],
                        currencyCode = selection3["currencyCode"]
                    };
                }
                
                return null;
            } 
            set {
                if (value == null) { selection3 = null; return; }
                selection3 = new Dictionary<string, string>();
                selection3["type"] = value.type;
                selection3["value"] = value.value;
                selection3["currencyCode"] = value.currencyCode;
            }
        }        
    }	

}
