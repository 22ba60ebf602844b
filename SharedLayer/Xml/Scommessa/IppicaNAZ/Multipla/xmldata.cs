namespace SharedLayer.Xml.Scommessa.IppicaNAZ.Multipla {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmldata {
        
        private string funzioneField;

        private string tipo_frontendField;

        private string cod_tipo_concField;

        private string tokenField;

        private string ip_address_userField;

        private string firmamacField;

        private string cartaField;

        private string ippodromoField;

        private string numero_corsaField;

        private string palinsestoField;

        private string concorsoField;

        private string totale_scomField;

        private string prezzoField;

        private xmldataScommessa[] scommessaField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numero_corsa {
            get {
                return this.numero_corsaField;
            }
            set {
                this.numero_corsaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ippodromo {
            get {
                return this.ippodromoField;
            }
            set {
                this.ippodromoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string concorso {
            get {
                return this.concorsoField;
            }
            set {
                this.concorsoField = value;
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
        public string totale_scom {
            get {
                return this.totale_scomField;
            }
            set {
                this.totale_scomField = value;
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
        public string carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scommessa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa[] scommessa {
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
    public class xmldataScommessa {
        
        private string idField;
        
        private string moltiplicatoreField;
        
        private string totale_gruppiField;
        
        private string unita_scomField;
        
        private xmldataScommessaGev[] gruppiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unita_scom {
            get {
                return this.unita_scomField;
            }
            set {
                this.unita_scomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totale_gruppi {
            get {
                return this.totale_gruppiField;
            }
            set {
                this.totale_gruppiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("gruppo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessaGev[] gruppi {
            get {
                return this.gruppiField;
            }
            set {
                this.gruppiField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmldataScommessaEv {
        
        private string num_evField;
        
        private string cod_scomField;
        
        private string cod_sistemaField;
        
        private string mappa_esitiField;
        
        private string idField;
        
        private xmldataScommessaMappa[] mappaField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mappa_esiti {
            get {
                return this.mappa_esitiField;
            }
            set {
                this.mappa_esitiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_sistema {
            get {
                return this.cod_sistemaField;
            }
            set {
                this.cod_sistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_scom {
            get {
                return this.cod_scomField;
            }
            set {
                this.cod_scomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_ev {
            get {
                return this.num_evField;
            }
            set {
                this.num_evField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("mappa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessaMappa[] mappa {
            get {
                return this.mappaField;
            }
            set {
                this.mappaField = value;
            }
        }
    }
}
