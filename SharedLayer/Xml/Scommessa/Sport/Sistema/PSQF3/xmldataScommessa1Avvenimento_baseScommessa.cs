namespace SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmldataScommessa1Avvenimento_baseScommessa {

        private string scomField;

        private string info_aggField;

        private string tipo_info_aggField;

        private string handicapField;

        private string n_esitiField;

        private xmldataScommessa1Avvenimento_baseScommessaEsiti[] esitiField;

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string scom {
            get {
                return this.scomField;
            }
            set {
                this.scomField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info_agg {
            get {
                return this.info_aggField;
            }
            set {
                this.info_aggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_info_agg {
            get {
                return this.tipo_info_aggField;
            }
            set {
                this.tipo_info_aggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string handicap {
            get {
                return this.handicapField;
            }
            set {
                this.handicapField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_esiti {
            get {
                return this.n_esitiField;
            }
            set {
                this.n_esitiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("esiti", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa1Avvenimento_baseScommessaEsiti[] esiti {
            get {
                return this.esitiField;
            }
            set {
                this.esitiField = value;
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
