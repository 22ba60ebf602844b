namespace SharedLayer.Xml.Login
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmldata {
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string modalita_accessoField;

        private string ip_address_userField;

        private string id_sessioneField;

        private string cartaField;
        
        private string pinField;
        
        private string firmamacField;
        
        private string iobbField;

        private string drarebex_uuidField;

        private string iddeviceField;

        private string frontend_versionField;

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
        public string modalita_accesso {
            get {
                return this.modalita_accessoField;
            }
            set {
                this.modalita_accessoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ip_address_user {
            get {
                return this.ip_address_userField;
            }
            set {
                this.ip_address_userField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_sessione {
            get {
                return this.id_sessioneField;
            }
            set {
                this.id_sessioneField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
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
        public string iobb {
            get {
                return this.iobbField;
            }
            set {
                this.iobbField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string drarebex_uuid {
            get {
                return this.drarebex_uuidField;
            }
            set {
                this.drarebex_uuidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iddevice {
            get {
                return this.iddeviceField;
            }
            set {
                this.iddeviceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string frontend_version {
            get {
                return this.frontend_versionField;
            }
            set {
                this.frontend_versionField = value;
            }
        }
    }
}
