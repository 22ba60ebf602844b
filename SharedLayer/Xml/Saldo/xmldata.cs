namespace SharedLayer.Xml.Saldo {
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
        
        private string tokenField;
        
        private string firmamacField;
        
        private string cartaField;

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
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class saldo {
        
        private string num_cartaField;
        
        private string des_saldoField;
        
        private string flg_prelevabileField;
        
        private string cod_tipo_concField;
        
        private string num_mov_cartaField;
        
        private string cod_tipo_giocoField;
        
        private string bonus_fam_giocoField;
        
        private string bonus_tipo_giocoField;
        
        private string saldo1Field;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_carta {
            get {
                return this.num_cartaField;
            }
            set {
                this.num_cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_saldo {
            get {
                return this.des_saldoField;
            }
            set {
                this.des_saldoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flg_prelevabile {
            get {
                return this.flg_prelevabileField;
            }
            set {
                this.flg_prelevabileField = value;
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
        public string num_mov_carta {
            get {
                return this.num_mov_cartaField;
            }
            set {
                this.num_mov_cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_gioco {
            get {
                return this.cod_tipo_giocoField;
            }
            set {
                this.cod_tipo_giocoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_fam_gioco {
            get {
                return this.bonus_fam_giocoField;
            }
            set {
                this.bonus_fam_giocoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_tipo_gioco {
            get {
                return this.bonus_tipo_giocoField;
            }
            set {
                this.bonus_tipo_giocoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("saldo")]
        public string saldo1 {
            get {
                return this.saldo1Field;
            }
            set {
                this.saldo1Field = value;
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
    }
}
