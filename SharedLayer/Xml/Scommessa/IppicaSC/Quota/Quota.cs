namespace SharedLayer.Xml.Scommessa.IppicaSC.Quota {
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmldata {
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string languageField;
        
        private string requestIdField;
        
        private string cartaField;
        
        private string palinsestoField;
        
        private string avvenimentoField;
        
        private string cod_scommField;
        
        private string info_aggField;
        
        private string tokenField;
        
        private string userIpField;
        
        private string firmamacField;
        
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
        
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public string requestId {
            get {
                return this.requestIdField;
            }
            set {
                this.requestIdField = value;
            }
        }
        
        public string carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
        
        public string palinsesto {
            get {
                return this.palinsestoField;
            }
            set {
                this.palinsestoField = value;
            }
        }
        
        public string avvenimento {
            get {
                return this.avvenimentoField;
            }
            set {
                this.avvenimentoField = value;
            }
        }
        
        public string cod_scomm {
            get {
                return this.cod_scommField;
            }
            set {
                this.cod_scommField = value;
            }
        }
        
        public string info_agg {
            get {
                return this.info_aggField;
            }
            set {
                this.info_aggField = value;
            }
        }
        
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        public string userIp {
            get {
                return this.userIpField;
            }
            set {
                this.userIpField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmlanswer {
        
        private string esitoField;
        
        private xmlanswerDescrizione descrizioneField;
        
        private string dataorarispostaField;
        
        private string firmamacField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerDescrizione descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataorarisposta {
            get {
                return this.dataorarispostaField;
            }
            set {
                this.dataorarispostaField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerDescrizione {
        
        private string PersField;
        
        private string n_eventiField;
        
        private xmlanswerEvento eventoField;
        
        private xmlanswerQuota quotaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Pers {
            get {
                return this.PersField;
            }
            set {
                this.PersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_eventi {
            get {
                return this.n_eventiField;
            }
            set {
                this.n_eventiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerEvento evento {
            get {
                return this.eventoField;
            }
            set {
                this.eventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerQuota quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerEvento {
        
        private string esito_0Field;
        
        private string esito_1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito_0 {
            get {
                return this.esito_0Field;
            }
            set {
                this.esito_0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito_1 {
            get {
                return this.esito_1Field;
            }
            set {
                this.esito_1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerQuota {
        
        private string esito_0Field;
        
        private string esito_1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito_0 {
            get {
                return this.esito_0Field;
            }
            set {
                this.esito_0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito_1 {
            get {
                return this.esito_1Field;
            }
            set {
                this.esito_1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class NewDataSet {
        
        private xmlanswer[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("xmlanswer")]
        public xmlanswer[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
