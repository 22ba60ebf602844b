/*
 * Maps the xmldata root element of the CashingOut exchange for XmlSerializer: flat string values
 * plus a carta element, typed through the alias above by the xmldataCarta class of the
 * CashoutRealtime namespace. It has the same elements as the Cashout xmldata, except that the
 * amount is prezzo_cashout instead of importo_cashout, so the two classes are not interchangeable.
 */
using xmldataCarta = SharedLayer.Xml.CashoutRealtime.xmldataCarta;
namespace SharedLayer.Xml.CashingOut {
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmldata {
        
        /// <summary>
        /// Fields are declared in a different order from the properties. The elements follow the
        /// properties, starting with istanza_country, language and ip_address_user.
        /// </summary>
        private string ip_address_userField;
        
        private string istanza_countryField;
        
        private string languageField;
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string firmamacField;
        
        private xmldataCarta cartaField;
        
        private string id_ticketField;
        
        private string prezzo_cashoutField;
        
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
        
        /// <summary>
        /// When carta is null, XmlSerializer leaves the element out entirely rather than writing an
        /// empty one.
        /// </summary>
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
        /// The amount is sent as text, so whoever sets it decides its format; the element name is
        /// prezzo_cashout.
        /// </summary>
        public string prezzo_cashout {
            get {
                return this.prezzo_cashoutField;
            }
            set {
                this.prezzo_cashoutField = value;
            }
        }
        
        /// <summary>
        /// token and firmamac are plain strings; nothing in this class computes or checks them.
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
