namespace SharedLayer.Xml.Megafono
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class infosDisciplina {
        
        private infosDisciplinaManif[] manifField;
        
        private string cod_disciplinaField;
        
        [System.Xml.Serialization.XmlElementAttribute("manif", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public infosDisciplinaManif[] manif {
            get {
                return this.manifField;
            }
            set {
                this.manifField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cod_disciplina {
            get {
                return this.cod_disciplinaField;
            }
            set {
                this.cod_disciplinaField = value;
            }
        }
    }
}
