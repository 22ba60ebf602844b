namespace SharedLayer.Xml.Scommessa.IppicaTOT.Multipla {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// One group of events (n_ge) of the bet: the event number and the horses chosen for it.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmldataScommessaGev {
        
        private string idField;
        
        private string num_evField;
        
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
        public string num_ev {
            get {
                return this.num_evField;
            }
            set {
                this.num_evField = value;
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
