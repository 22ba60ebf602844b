using System.Xml.Serialization;



// Il codice sorgente è stato generato automaticamente da xsd, Version=4.8.3928.0.


namespace SharedLayer.Xml.Movimento2.Dettaglio {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmldata {
        
        private string funzioneField;
        
        private string tipo_frontendField;
        
        private string cartaField;
        
        private string firmamacField;
        
        private string id_bigliettoField;
        
        private string cod_tipo_giocoField;
        
        private string tokenField;
        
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
        public string carta {
            get {
                return this.cartaField;
            }
            set {
                this.cartaField = value;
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
        public string id_biglietto {
            get {
                return this.id_bigliettoField;
            }
            set {
                this.id_bigliettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_gioco {
            get {
                return this.cod_tipo_giocoField;
            }
            set {
                this.cod_tipo_giocoField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmlanswer {
        
        private string esitoField;
        
        private string numrigheField;
        
        private string dataorarispostaField;
        
        private string firmamacField;
        
        private xmlanswerDati datiField;
        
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
        public string numrighe {
            get {
                return this.numrigheField;
            }
            set {
                this.numrigheField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("dati", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerDati dati {
            get {
                return this.datiField;
            }
            set {
                this.datiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerDati {
        
        private string n_sistemiField;
        
        private xmlanswerMovimento[] movimentoField;
        
        private xmlanswerSistema[] sistemaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_sistemi {
            get {
                return this.n_sistemiField;
            }
            set {
                this.n_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("movimento", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerMovimento[] movimento {
            get {
                return this.movimentoField;
            }
            set {
                this.movimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sistema", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public xmlanswerSistema[] sistema {
            get {
                return this.sistemaField;
            }
            set {
                this.sistemaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerSistema {
        
        private string cod_sistemaField;
        
        private string impo_sistemaField;
        
        private string n_multiple_sisField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_sistema {
            get {
                return this.cod_sistemaField;
            }
            set {
                this.cod_sistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_sistema {
            get {
                return this.impo_sistemaField;
            }
            set {
                this.impo_sistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_multiple_sis {
            get {
                return this.n_multiple_sisField;
            }
            set {
                this.n_multiple_sisField = value;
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
    public class xmlanswerMovimento {
        
        private string cod_programmaField;
        
        private string des_programmaField;
        
        private string num_avvenimentoField;
        
        private string des_avvenimentoField;
        
        private string des_sportField;
        
        private string sigla_sportField;
        
        private string descrizioneField;
        
        private string data_ora_avvField;
        
        private string diff_data_avvField;
        
        private string cod_tipo_scoField;
        
        private string des_tipo_scoField;
        
        private string num_eventoField;
        
        private string des_eventoField;
        
        private string quota_eventoField;
        
        private string valore_handicapField;
        
        private string impo_eventoField;
        
        private string statoField;
        
        private string n_sistemiField;
        
        private string cod_sistemiField;
        
        private string impo_sistemiField;

        private string n_multiple_sistemiField;
        
        private string fissaField;
        
        private string data_avvenimentoField;
        
        private string br_match_idField;
        
        private string info_agg_chiaviField;
        
        private string info_agg_valoriField;
        
        private string cod_disciplinaField;
        
        private string info_aggField;
        
        private string tipo_info_aggField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_programma {
            get {
                return this.cod_programmaField;
            }
            set {
                this.cod_programmaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_programma {
            get {
                return this.des_programmaField;
            }
            set {
                this.des_programmaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avvenimento {
            get {
                return this.num_avvenimentoField;
            }
            set {
                this.num_avvenimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_avvenimento {
            get {
                return this.des_avvenimentoField;
            }
            set {
                this.des_avvenimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_sport {
            get {
                return this.des_sportField;
            }
            set {
                this.des_sportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sigla_sport {
            get {
                return this.sigla_sportField;
            }
            set {
                this.sigla_sportField = value;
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
        public string data_ora_avv {
            get {
                return this.data_ora_avvField;
            }
            set {
                this.data_ora_avvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string diff_data_avv {
            get {
                return this.diff_data_avvField;
            }
            set {
                this.diff_data_avvField = value;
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
        public string des_tipo_sco {
            get {
                return this.des_tipo_scoField;
            }
            set {
                this.des_tipo_scoField = value;
            }
        }
        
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
        public string des_evento {
            get {
                return this.des_eventoField;
            }
            set {
                this.des_eventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quota_evento {
            get {
                return this.quota_eventoField;
            }
            set {
                this.quota_eventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valore_handicap {
            get {
                return this.valore_handicapField;
            }
            set {
                this.valore_handicapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_evento {
            get {
                return this.impo_eventoField;
            }
            set {
                this.impo_eventoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stato {
            get {
                return this.statoField;
            }
            set {
                this.statoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_sistemi {
            get {
                return this.n_sistemiField;
            }
            set {
                this.n_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_sistemi {
            get {
                return this.cod_sistemiField;
            }
            set {
                this.cod_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_sistemi {
            get {
                return this.impo_sistemiField;
            }
            set {
                this.impo_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_multiple_sistemi {
            get {
                return this.n_multiple_sistemiField;
            }
            set {
                this.n_multiple_sistemiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fissa {
            get {
                return this.fissaField;
            }
            set {
                this.fissaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_avvenimento {
            get {
                return this.data_avvenimentoField;
            }
            set {
                this.data_avvenimentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string br_match_id {
            get {
                return this.br_match_idField;
            }
            set {
                this.br_match_idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info_agg_chiavi {
            get {
                return this.info_agg_chiaviField;
            }
            set {
                this.info_agg_chiaviField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info_agg_valori {
            get {
                return this.info_agg_valoriField;
            }
            set {
                this.info_agg_valoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_disciplina {
            get {
                return this.cod_disciplinaField;
            }
            set {
                this.cod_disciplinaField = value;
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
        public string tipo_info_agg {
            get {
                return this.tipo_info_aggField;
            }
            set {
                this.tipo_info_aggField = value;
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
    public class NewDataSet {
        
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
