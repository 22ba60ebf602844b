namespace SharedLayer.Xml.Scommessa.IppicaNAZ.Multipla {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// One group (gruppo) of the bet: its events (ev), n_ev of them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessaGev {
        
        private string idField;
        
        private string n_evField;
        
        private xmldataScommessaEv[] evField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_ev {
            get {
                return this.n_evField;
            }
            set {
                this.n_evField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ev", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessaEv[] ev {
            get {
                return this.evField;
            }
            set {
                this.evField = value;
            }
        }
    }

    /// <summary>
    /// One map (column) of an event: its number (id) and the horses chosen in it.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessaMappa {
        
        private string idField;
        
        private string cavalliField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cavalli {
            get {
                return this.cavalliField;
            }
            set {
                this.cavalliField = value;
            }
        }
    }
}
