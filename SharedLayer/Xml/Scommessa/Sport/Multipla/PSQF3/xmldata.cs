using xmldataScommessaScom = SharedLayer.Xml.Scommessa.IppicaSC.Multipla.xmldataScommessaScom;
namespace SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmldata {
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string cod_tipo_concField;
        
        private string tokenField;
        
        private string ip_address_userField;
        
        private string firmamacField;
        
        private carta cartaField;
        
        private xmldataScommessa scommessaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string funzione {
            get {
                return this.funzioneField;
            }
            set {
                this.funzioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_frontend {
            get {
                return this.tipo_frontendField;
            }
            set {
                this.tipo_frontendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_conc {
            get {
                return this.cod_tipo_concField;
            }
            set {
                this.cod_tipo_concField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ip_address_user {
            get {
                return this.ip_address_userField;
            }
            set {
                this.ip_address_userField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmamac {
            get {
                return this.firmamacField;
            }
            set {
                this.firmamacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta")]
        public carta carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scommessa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa scommessa {
            get {
                return this.scommessaField;
            }
            set {
                this.scommessaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class carta {
        
        private string issnaiField;
        
        private string carta1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string issnai {
            get {
                return this.issnaiField;
            }
            set {
                this.issnaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carta1 {
            get {
                return this.carta1Field;
            }
            set {
                this.carta1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessa {
        
        private string molt_bonusField;
        
        private string perc_bonusField;
        
        private string palinsestoField;
        
        private string transazione_betreferralField;
        
        private string n_aField;
        
        private string modalitaField;
        
        private string modalita_venditaField;
        
        private string moltiplicatoreField;
        
        private string prezzoField;
        
        private string sc_totField;
        
        private string n_combField;
        
        private string sistemaField;
        
        private string bonusField;
        
        private string newpsqfField;
        
        private xmldataScommessaScom[] scomField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string molt_bonus {
            get {
                return this.molt_bonusField;
            }
            set {
                this.molt_bonusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string perc_bonus {
            get {
                return this.perc_bonusField;
            }
            set {
                this.perc_bonusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string palinsesto {
            get {
                return this.palinsestoField;
            }
            set {
                this.palinsestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transazione_betreferral {
            get {
                return this.transazione_betreferralField;
            }
            set {
                this.transazione_betreferralField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_a {
            get {
                return this.n_aField;
            }
            set {
                this.n_aField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modalita {
            get {
                return this.modalitaField;
            }
            set {
                this.modalitaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modalita_vendita {
            get {
                return this.modalita_venditaField;
            }
            set {
                this.modalita_venditaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string moltiplicatore {
            get {
                return this.moltiplicatoreField;
            }
            set {
                this.moltiplicatoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prezzo {
            get {
                return this.prezzoField;
            }
            set {
                this.prezzoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sc_tot {
            get {
                return this.sc_totField;
            }
            set {
                this.sc_totField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_comb {
            get {
                return this.n_combField;
            }
            set {
                this.n_combField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sistema {
            get {
                return this.sistemaField;
            }
            set {
                this.sistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus {
            get {
                return this.bonusField;
            }
            set {
                this.bonusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string newpsqf {
            get {
                return this.newpsqfField;
            }
            set {
                this.newpsqfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessaScom[] scom {
            get {
                return this.scomField;
            }
            set {
                this.scomField = value;
            }
        }
    }
}
