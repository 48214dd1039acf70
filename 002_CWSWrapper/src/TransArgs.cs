/*
 * Carries the options for starting a card transaction. These are the type, the cashback and dcc
 * switches, the allowed payment types, retrieval modes and signature rules, gratuity prompting
 * with its QuickSelection presets, terminal configuration and the base amount.
 */
using System;

using System.Runtime.Serialization;

namespace CWSWrapper
{
    [DataContract]
    public class TransArgs
    {
        [DataMember()]
        public String type { get; set; }
        [DataMember()]
        public Boolean cashback { get; set; }
        [DataMember()]
        public long cashbackLimit { get; set; }
        [DataMember()]
        public Boolean dcc { get; set; }
        [DataMember()]
        public String[] allowedPaymentTypes { get; set; }
        [DataMember()]
        public String[] retrievalModes { get; set; }
        [DataMember()]
        public String[] signatureRuleTypes { get; set; }
        [DataMember()]
        public Boolean gratuityFlowEnabled { get; set; }
        [DataMember()]
        public String gratuityAmount { get; set; }
        [DataMember()]
        public Boolean gratuityCustomAmountEntryAllowed { get; set; }
        [DataMember()]
        public QuickSelection gratuityQuickSelections { get; set; }
        [DataMember()]
        public TerminalConfiguration terminalConfiguration { get; set; }
        /// <summary>
        /// This is a public field rather than a property, but it is still serialized because
        /// DataMember applies to fields too. Its amount is in minor units.
        /// </summary>
        [DataMember()]
        public Money baseTransactionAmount;
        [DataMember()]
        public String signatureOption { get; set; }
    }
}
