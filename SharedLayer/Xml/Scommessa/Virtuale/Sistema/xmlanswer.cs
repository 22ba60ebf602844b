using xmlanswerAeIdNorlerexBigl = SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF4.xmlanswerAeIdNorlerexBigl;
using xmlanswerTag_mov = SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF4.xmlanswerTag_mov;
using xmlanswerTag_cassa = SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF4.xmlanswerTag_cassa;
using xmlanswerScom = SharedLayer.Xml.Scommessa.Sport.Sistema.PSQF4.xmlanswerScom;
namespace SharedLayer.Xml.Scommessa.Virtuale.Sistema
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
        private string esitoField;

        private string descrizioneField;

        private string idticketField;

        private string saldo_cartaField;

        private string flag_wageringField;

        private string bonus_ippicaField;

        private string bonus_virtualField;

        private string bonus_sportField;

        private string saldo_realField;

        private string saldo_wageringField;

        private string dataorarispostaField;

        private string firmamacField;

        private xmlanswerTime_stamp[] time_stampField;

        private xmlanswerAeIdNorlerexBigl[] aeIdNorlerexBiglField;

        private xmlanswerTag_mov[] tag_movField;

        private xmlanswerTag_cassa[] tag_cassaField;

        private xmlanswerScom[] scomField;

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
        public string descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idticket
        {
            get
            {
                return this.idticketField;
            }
            set
            {
                this.idticketField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_carta
        {
            get
            {
                return this.saldo_cartaField;
            }
            set
            {
                this.saldo_cartaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_wagering
        {
            get
            {
                return this.flag_wageringField;
            }
            set
            {
                this.flag_wageringField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_ippica
        {
            get
            {
                return this.bonus_ippicaField;
            }
            set
            {
                this.bonus_ippicaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_virtual
        {
            get
            {
                return this.bonus_virtualField;
            }
            set
            {
                this.bonus_virtualField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_sport
        {
            get
            {
                return this.bonus_sportField;
            }
            set
            {
                this.bonus_sportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_real
        {
            get
            {
                return this.saldo_realField;
            }
            set
            {
                this.saldo_realField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_wagering
        {
            get
            {
                return this.saldo_wageringField;
            }
            set
            {
                this.saldo_wageringField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute("time_stamp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTime_stamp[] time_stamp
        {
            get
            {
                return this.time_stampField;
            }
            set
            {
                this.time_stampField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AeIdNorlerexBigl", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerAeIdNorlerexBigl[] AeIdNorlerexBigl
        {
            get
            {
                return this.aeIdNorlerexBiglField;
            }
            set
            {
                this.aeIdNorlerexBiglField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tag_mov", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTag_mov[] tag_mov
        {
            get
            {
                return this.tag_movField;
            }
            set
            {
                this.tag_movField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tag_cassa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTag_cassa[] tag_cassa
        {
            get
            {
                return this.tag_cassaField;
            }
            set
            {
                this.tag_cassaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("scom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerScom[] scom
        {
            get
            {
                return this.scomField;
            }
            set
            {
                this.scomField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerTime_stamp
    {
        private string annoField;

        private string meseField;

        private string giornoField;

        private string oraField;

        private string minutiField;

        private string secondiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string anno
        {
            get
            {
                return this.annoField;
            }
            set
            {
                this.annoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mese
        {
            get
            {
                return this.meseField;
            }
            set
            {
                this.meseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string giorno
        {
            get
            {
                return this.giornoField;
            }
            set
            {
                this.giornoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ora
        {
            get
            {
                return this.oraField;
            }
            set
            {
                this.oraField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minuti
        {
            get
            {
                return this.minutiField;
            }
            set
            {
                this.minutiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string secondi
        {
            get
            {
                return this.secondiField;
            }
            set
            {
                this.secondiField = value;
            }
        }
    }
}
