namespace SharedLayer.Xml.Scommessa.IppicaQF.Multipla {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class carta {
        
        private string issnaiField;
        
        private string carta1Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string issnai {
            get {
                return this.issnaiField;
            }
            set {
                this.issnaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string carta1 {
            get {
                return this.carta1Field;
            }
            set {
                this.carta1Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmldata {
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string cod_tipo_concField;
        
        private string tokenField;
        
        private string ip_address_userField;
        
        private string firmamacField;
        
        private carta cartaField;
        
        private xmldataScommessa scommessaField;
        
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
        public string cod_tipo_conc {
            get {
                return this.cod_tipo_concField;
            }
            set {
                this.cod_tipo_concField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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
        public string firmamac {
            get {
                return this.firmamacField;
            }
            set {
                this.firmamacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("carta")]
        public carta carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scommessa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessa scommessa {
            get {
                return this.scommessaField;
            }
            set {
                this.scommessaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmldataScommessa {
        
        private string palinsestoField;
        
        private string n_scField;
        
        private string modalitaField;
        
        private string prezzoField;
        
        private xmldataScommessaScom[] scomField;
        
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
        public string n_sc {
            get {
                return this.n_scField;
            }
            set {
                this.n_scField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modalita {
            get {
                return this.modalitaField;
            }
            set {
                this.modalitaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string prezzo {
            get {
                return this.prezzoField;
            }
            set {
                this.prezzoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmldataScommessaScom[] scom {
            get {
                return this.scomField;
            }
            set {
                this.scomField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmldataScommessaScom {
        
        private string avvField;
        
        private string t_scommField;
        
        private string eventoField;
        
        private string quotaField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string avv {
            get {
                return this.avvField;
            }
            set {
                this.avvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string t_scomm {
            get {
                return this.t_scommField;
            }
            set {
                this.t_scommField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string evento {
            get {
                return this.eventoField;
            }
            set {
                this.eventoField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmlanswer {
        
        private string esitoField;
        
        private string descrizioneField;
        
        private string csmfcodField;
        
        private string importo_massimoField;
        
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
        public string esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string csmfcod {
            get {
                return this.csmfcodField;
            }
            set {
                this.csmfcodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string importo_massimo {
            get {
                return this.importo_massimoField;
            }
            set {
                this.importo_massimoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idticket {
            get {
                return this.idticketField;
            }
            set {
                this.idticketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_carta {
            get {
                return this.saldo_cartaField;
            }
            set {
                this.saldo_cartaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flag_wagering {
            get {
                return this.flag_wageringField;
            }
            set {
                this.flag_wageringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_ippica {
            get {
                return this.bonus_ippicaField;
            }
            set {
                this.bonus_ippicaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_virtual {
            get {
                return this.bonus_virtualField;
            }
            set {
                this.bonus_virtualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bonus_sport {
            get {
                return this.bonus_sportField;
            }
            set {
                this.bonus_sportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_real {
            get {
                return this.saldo_realField;
            }
            set {
                this.saldo_realField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo_wagering {
            get {
                return this.saldo_wageringField;
            }
            set {
                this.saldo_wageringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataorarisposta {
            get {
                return this.dataorarispostaField;
            }
            set {
                this.dataorarispostaField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("time_stamp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTime_stamp[] time_stamp {
            get {
                return this.time_stampField;
            }
            set {
                this.time_stampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AeIdNorlerexBigl", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerAeIdNorlerexBigl[] AeIdNorlerexBigl {
            get {
                return this.aeIdNorlerexBiglField;
            }
            set {
                this.aeIdNorlerexBiglField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tag_mov", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTag_mov[] tag_mov {
            get {
                return this.tag_movField;
            }
            set {
                this.tag_movField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tag_cassa", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerTag_cassa[] tag_cassa {
            get {
                return this.tag_cassaField;
            }
            set {
                this.tag_cassaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scom", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerScom[] scom {
            get {
                return this.scomField;
            }
            set {
                this.scomField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerTime_stamp {
        
        private string annoField;
        
        private string meseField;
        
        private string giornoField;
        
        private string oraField;
        
        private string minutiField;
        
        private string secondiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string anno {
            get {
                return this.annoField;
            }
            set {
                this.annoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mese {
            get {
                return this.meseField;
            }
            set {
                this.meseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string giorno {
            get {
                return this.giornoField;
            }
            set {
                this.giornoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ora {
            get {
                return this.oraField;
            }
            set {
                this.oraField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minuti {
            get {
                return this.minutiField;
            }
            set {
                this.minutiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string secondi {
            get {
                return this.secondiField;
            }
            set {
                this.secondiField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerAeIdNorlerexBigl {
        
        private string len_idField;
        
        private string id_norlerexField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string len_id {
            get {
                return this.len_idField;
            }
            set {
                this.len_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_norlerex {
            get {
                return this.id_norlerexField;
            }
            set {
                this.id_norlerexField = value;
            }
        }
    }
}
