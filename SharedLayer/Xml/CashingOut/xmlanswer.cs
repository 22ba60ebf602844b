/*
 * Maps the xmlanswer root element of the CashingOut exchange for XmlSerializer. Every value,
 * amounts included, is a plain string, and tag_cassa is the only nested element, typed by the
 * PSQF3 class that the alias at the top binds. XmlSerializer works through the public properties,
 * named after the elements, and never writes the private backing fields; the properties'
 * declaration order sets the order of the elements it writes.
 */
using xmlanswerTag_cassa = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerTag_cassa;
namespace SharedLayer.Xml.CashingOut {
    using System.Xml.Serialization;
    
    /// <summary>
    /// AnonymousType keeps the class from being a named schema type. Since XmlRoot gives no
    /// ElementName, the root element takes the class name, in no namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmlanswer {
        
        private string prezzoField;
        
        private string max_pagField;
        
        private string abilitazioniField;
        
        private string importo_cashoutField;
        
        private string prezzo_nuovoField;
        
        private string max_pag_nuovoField;
        
        private string csmfcodField;
        
        private xmlanswerTag_cassa tag_cassaField;
        
        private string esitoField;
        
        private string dataorarispostaField;
        
        private string firmamacField;
        
        private string descrizioneField;
        
        /// <summary>
        /// saldoCartaField is declared last, but its property sits between esito and
        /// dataorarisposta, and only the property order shapes the XML.
        /// </summary>
        private string saldoCartaField;
        
        /// <summary>
        /// Amounts such as prezzo, max_pag and importo_cashout arrive as raw text, so callers parse
        /// them and handle empty or malformed values themselves.
        /// </summary>
        public string prezzo {
            get {
                return this.prezzoField;
            }
            set {
                this.prezzoField = value;
            }
        }
        
        public string max_pag {
            get {
                return this.max_pagField;
            }
            set {
                this.max_pagField = value;
            }
        }
        
        public string abilitazioni {
            get {
                return this.abilitazioniField;
            }
            set {
                this.abilitazioniField = value;
            }
        }
        
        public string importo_cashout {
            get {
                return this.importo_cashoutField;
            }
            set {
                this.importo_cashoutField = value;
            }
        }
        
        public string prezzo_nuovo {
            get {
                return this.prezzo_nuovoField;
            }
            set {
                this.prezzo_nuovoField = value;
            }
        }
        
        public string max_pag_nuovo {
            get {
                return this.max_pag_nuovoField;
            }
            set {
                this.max_pag_nuovoField = value;
            }
        }
        
        public string csmfcod {
            get {
                return this.csmfcodField;
            }
            set {
                this.csmfcodField = value;
            }
        }
        
        /// <summary>
        /// Null when the XML has no tag_cassa element; when it is null on output, the element is
        /// left out.
        /// </summary>
        public xmlanswerTag_cassa tag_cassa {
            get {
                return this.tag_cassaField;
            }
            set {
                this.tag_cassaField = value;
            }
        }
        
        public string esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <summary>
        /// The element is saldo_carta, taken from the property name, not saldoCarta from the field.
        /// </summary>
        public string saldo_carta {
            get {
                return this.saldoCartaField;
            }
            set {
                this.saldoCartaField = value;
            }
        }
        
        public string dataorarisposta {
            get {
                return this.dataorarispostaField;
            }
            set {
                this.dataorarispostaField = value;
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
        /// Unqualified form keeps descrizione without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
    }
}
