namespace SharedLayer.Xml.Megafono {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// A competition (manif) of the discipline with the address of its megafono page.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class infosDisciplinaManif {
        
        private string cod_manifField;
        
        private string url_megafonoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cod_manif {
            get {
                return this.cod_manifField;
            }
            set {
                this.cod_manifField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url_megafono {
            get {
                return this.url_megafonoField;
            }
            set {
                this.url_megafonoField = value;
            }
        }
    }
}
