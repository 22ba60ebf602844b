namespace SharedLayer.Xml.Adrenalinik
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmlanswer
    {
        private string dataorarispostaField;

        private string esitoField;

        private string externaltokenField;

        private string externaltoken_sgpField;

        private string userSessionIDField;

        private string firmamacField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataorarisposta
        {
            get
            {
                return this.dataorarispostaField;
            }
            set
            {
                this.dataorarispostaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esito
        {
            get
            {
                return this.esitoField;
            }
            set
            {
                this.esitoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string externaltoken
        {
            get
            {
                return this.externaltokenField;
            }
            set
            {
                this.externaltokenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string externaltoken_sgp
        {
            get
            {
                return this.externaltoken_sgpField;
            }
            set
            {
                this.externaltoken_sgpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userSessionID
        {
            get
            {
                return this.userSessionIDField;
            }
            set
            {
                this.userSessionIDField = value;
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
    }
}
