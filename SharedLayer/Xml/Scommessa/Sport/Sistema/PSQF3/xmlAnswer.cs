namespace SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class carta
    {
        
        private string issnaiField;
        
        private string carta1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string issnai
        {
            get
            {
                return this.issnaiField;
            }
            set
            {
                this.issnaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carta1
        {
            get
            {
                return this.carta1Field;
            }
            set
            {
                this.carta1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmldata
    {
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string cod_tipo_concField;
        
        private string tokenField;
        
        private string ip_address_userField;
        
        private string firmamacField;
        
        private carta cartaField;
        
        private xmldataScommessa1 scommessa1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string funzione
        {
            get
            {
                return this.funzioneField;
            }
            set
            {
                this.funzioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_frontend
        {
            get
            {
                return this.tipo_frontendField;
            }
            set
            {
                this.tipo_frontendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_conc
        {
            get
            {
                return this.cod_tipo_concField;
            }
            set
            {
                this.cod_tipo_concField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ip_address_user
        {
            get
            {
                return this.ip_address_userField;
            }
            set
            {
                this.ip_address_userField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firmamac
        {
            get
            {
                return this.firmamacField;
            }
            set
            {
                this.firmamacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta")]
        public carta carta
        {
            get
            {
                return this.cartaField;
            }
            set
            {
                this.cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scommessa1", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName="scommessa")]
        public xmldataScommessa1 scommessa1
        {
            get
            {
                return this.scommessa1Field;
            }
            set
            {
                this.scommessa1Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessa1
    {
        
        private string molt_bonusField;
        
        private string perc_bonusField;
        
        private string num_avv_baseField;
        
        private string n_sistemiField;
        
        private string prezzoField;
        
        private xmldataScommessa1Avvenimento_base[] avvenimento_baseField;
        
        private xmldataScommessa1Dettaglio[] dettaglioField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string molt_bonus
        {
            get
            {
                return this.molt_bonusField;
            }
            set
            {
                this.molt_bonusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string perc_bonus
        {
            get
            {
                return this.perc_bonusField;
            }
            set
            {
                this.perc_bonusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avv_base
        {
            get
            {
                return this.num_avv_baseField;
            }
            set
            {
                this.num_avv_baseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_sistemi
        {
            get
            {
                return this.n_sistemiField;
            }
            set
            {
                this.n_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prezzo
        {
            get
            {
                return this.prezzoField;
            }
            set
            {
                this.prezzoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("avvenimento_base", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa1Avvenimento_base[] avvenimento_base
        {
            get
            {
                return this.avvenimento_baseField;
            }
            set
            {
                this.avvenimento_baseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dettaglio", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa1Dettaglio[] dettaglio
        {
            get
            {
                return this.dettaglioField;
            }
            set
            {
                this.dettaglioField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessa1Avvenimento_base
    {
        
        private string palinsestoField;
        
        private string avvenimentoField;
        
        private string fissaField;
        
        private string n_scomField;
        
        private xmldataScommessa1Avvenimento_baseScommessa[] scommessaField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string palinsesto
        {
            get
            {
                return this.palinsestoField;
            }
            set
            {
                this.palinsestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string avvenimento
        {
            get
            {
                return this.avvenimentoField;
            }
            set
            {
                this.avvenimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fissa
        {
            get
            {
                return this.fissaField;
            }
            set
            {
                this.fissaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_scom
        {
            get
            {
                return this.n_scomField;
            }
            set
            {
                this.n_scomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scommessa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa1Avvenimento_baseScommessa[] scommessa
        {
            get
            {
                return this.scommessaField;
            }
            set
            {
                this.scommessaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessa1Avvenimento_baseScommessaEsiti
    {
        
        private string esitoField;
        
        private string quotaField;
        
        private string flag_bonusField;
        
        private string idField;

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
        public string quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_bonus {
            get {
                return this.flag_bonusField;
            }
            set {
                this.flag_bonusField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessa1Dettaglio {
        
        private string sistemaField;
        
        private string nMultipleField;
        
        private string importoField;
        
        private string idField;
        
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
        public string nMultiple {
            get {
                return this.nMultipleField;
            }
            set {
                this.nMultipleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string importo {
            get {
                return this.importoField;
            }
            set {
                this.importoField = value;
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
