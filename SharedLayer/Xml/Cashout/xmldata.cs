/*
 * Maps the xmldata root element of the Cashout exchange for XmlSerializer: flat strings plus a
 * carta element, typed through the alias above by the CashoutRealtime xmldataCarta. It differs
 * from the CashingOut xmldata only in naming the amount importo_cashout instead of prezzo_cashout.
 */
using xmldataCarta = SharedLayer.Xml.CashoutRealtime.xmldataCarta;
namespace SharedLayer.Xml.Cashout {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// With no ElementName in XmlRoot, the root is named xmldata after the class, in no namespace,
    /// and elements are written in property declaration order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmldata {
        
        /// <summary>
        /// Field order differs from property order; only the properties, which start with
        /// istanza_country, shape the XML.
        /// </summary>
        private string ip_address_userField;
        
        private string istanza_countryField;
        
        private string languageField;
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string firmamacField;
        
        /// <summary>
        /// When carta is null the element is omitted from the output, and it is null after reading
        /// XML that has no carta.
        /// </summary>
        private xmldataCarta cartaField;
        
        private string id_ticketField;
        
        private string importo_cashoutField;
        
        private string tokenField;
        
        public string istanza_country {
            get {
                return this.istanza_countryField;
            }
            set {
                this.istanza_countryField = value;
            }
        }
        
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public string ip_address_user {
            get {
                return this.ip_address_userField;
            }
            set {
                this.ip_address_userField = value;
            }
        }
        
        public string funzione {
            get {
                return this.funzioneField;
            }
            set {
                this.funzioneField = value;
            }
        }
        
        public string tipo_frontend {
            get {
                return this.tipo_frontendField;
            }
            set {
                this.tipo_frontendField = value;
            }
        }
        
        public string firmamac {
            get {
                return this.firmamacField;
            }
            set {
                this.firmamacField = value;
            }
        }
        
        public xmldataCarta carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
        
        public string id_ticket {
            get {
                return this.id_ticketField;
            }
            set {
                this.id_ticketField = value;
            }
        }
        
        /// <summary>
        /// The amount is carried as text, so the caller formats it before sending; the element name
        /// is importo_cashout.
        /// </summary>
        public string importo_cashout {
            get {
                return this.importo_cashoutField;
            }
            set {
                this.importo_cashoutField = value;
            }
        }
        
        /// <summary>
        /// token travels as a plain string element after importo_cashout.
        /// </summary>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
}
