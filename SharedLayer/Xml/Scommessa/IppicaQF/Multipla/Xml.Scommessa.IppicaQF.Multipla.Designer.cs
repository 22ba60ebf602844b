using xmlanswerScomEventi = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerScomEventi;
namespace SharedLayer.Xml.Scommessa.IppicaQF.Multipla {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerTag_mov {
        
        private string id_tktField;

        private string t_gioField;

        private string causField;

        private string impField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_tkt {
            get {
                return this.id_tktField;
            }
            set {
                this.id_tktField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string t_gio {
            get {
                return this.t_gioField;
            }
            set {
                this.t_gioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caus {
            get {
                return this.causField;
            }
            set {
                this.causField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imp {
            get {
                return this.impField;
            }
            set {
                this.impField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerTag_cassa {
        
        private string s_cassField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string s_cass {
            get {
                return this.s_cassField;
            }
            set {
                this.s_cassField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerScom {
        
        private string palinsestoField;

        private string avvenimentiField;

        private string cod_tipo_scoField;

        private string info_aggField;

        private string num_eventiField;

        private xmlanswerScomEventi[] eventiField;

        private string idField;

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
        public string avvenimenti {
            get {
                return this.avvenimentiField;
            }
            set {
                this.avvenimentiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_sco {
            get {
                return this.cod_tipo_scoField;
            }
            set {
                this.cod_tipo_scoField = value;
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
        public string num_eventi {
            get {
                return this.num_eventiField;
            }
            set {
                this.num_eventiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("eventi", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerScomEventi[] eventi {
            get {
                return this.eventiField;
            }
            set {
                this.eventiField = value;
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
