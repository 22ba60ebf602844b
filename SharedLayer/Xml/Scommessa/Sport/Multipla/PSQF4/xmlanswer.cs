namespace SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF4 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class xmlanswer {
        
        private string esitoField;
        
        private string descrizioneField;
        
        private string transazione_betreferralField;
        
        private string valoreField;
        
        private string limiteField;
        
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
        public string transazione_betreferral {
            get {
                return this.transazione_betreferralField;
            }
            set {
                this.transazione_betreferralField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valore {
            get {
                return this.valoreField;
            }
            set {
                this.valoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string limite {
            get {
                return this.limiteField;
            }
            set {
                this.limiteField = value;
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
    public partial class xmlanswerTime_stamp {
        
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
    public partial class xmlanswerAeIdNorlerexBigl {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerTag_mov {
        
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
    public partial class xmlanswerTag_cassa {
        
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
    public partial class xmlanswerScom {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerScomEventi {
        
        private string num_eventoField;
        
        private string quotacentField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_evento {
            get {
                return this.num_eventoField;
            }
            set {
                this.num_eventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quotacent {
            get {
                return this.quotacentField;
            }
            set {
                this.quotacentField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class NewDataSet {
        
        private xmlanswer[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("xmlanswer")]
        public xmlanswer[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
