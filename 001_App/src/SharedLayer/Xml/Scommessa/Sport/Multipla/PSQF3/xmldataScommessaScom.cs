namespace SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessaScom
    {

        private string cod_programmaField;

        private string num_avvenimentoField;

        private string cod_tipo_scoField;
        private string info_aggField;

        private string tipo_info_aggField;


        private string num_eventoField;

        private string quotaField;

        private string flag_mvField;

        private string idField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_mv
        {
            get
            {
                return this.flag_mvField;
            }
            set
            {
                this.flag_mvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info_agg
        {
            get
            {
                return this.info_aggField;
            }
            set
            {
                this.info_aggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_info_agg
        {
            get
            {
                return this.tipo_info_aggField;
            }
            set
            {
                this.tipo_info_aggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_sco
        {
            get
            {
                return this.cod_tipo_scoField;
            }
            set
            {
                this.cod_tipo_scoField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_programma {
            get {
                return this.cod_programmaField;
            }
            set {
                this.cod_programmaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avvenimento {
            get {
                return this.num_avvenimentoField;
            }
            set {
                this.num_avvenimentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_evento
        {
            get
            {
                return this.num_eventoField;
            }
            set
            {
                this.num_eventoField = value;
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
    }
}
