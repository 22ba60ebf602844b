namespace SharedLayer.Xml.TicketOpenResponse
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class xmlanswerMovimento
    {

        private string esitoField;

        private string num_cartaField;

        private string cod_tipo_giocoField;

        private string impo_emessoField;

        private string quotaField;

        private string molteplicitaField;

        private string sistemaField;

        private string vincita_potenzialeField;

        private string accreditoField;

        private string data_min_avvField;

        private string data_emissioneField;

        private string data_modificaField;

        private string id_bigliettoField;

        private string cod_programmaField;

        private string num_avvenimentoField;

        private string cod_tipo_scoField;

        private string info_aggField;

        private string num_eventoField;

        private string data_ora_avvField;

        private string ordineField;

        private string play_phaseField;

        private string tipo_bonusField;

        private string fissaField;

        private string to_reviewField;

        private string n_sistemiField;

        private string cod_sistemiField;

        private string n_multiple_sistemiField;

        private string min_pag_sistField;

        private string max_pag_sistField;

        private string tipo_frontendField;

        private string imposistemiField;

        private string des_manifField;

        private string sigla_sportField;

        private string des_tipo_scoField;

        private string des_eventoField;

        private string des_avvenimentoField;

        private string quota_eventoField;

        private string data_avvenimentoField;

        private string br_match_idField;

        private string statoField;

        private string flg_cashoutField;

        private string idField;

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
        public string num_carta
        {
            get
            {
                return this.num_cartaField;
            }
            set
            {
                this.num_cartaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_gioco
        {
            get
            {
                return this.cod_tipo_giocoField;
            }
            set
            {
                this.cod_tipo_giocoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quota
        {
            get
            {
                return this.quotaField;
            }
            set
            {
                this.quotaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string molteplicita
        {
            get
            {
                return this.molteplicitaField;
            }
            set
            {
                this.molteplicitaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id_biglietto
        {
            get
            {
                return this.id_bigliettoField;
            }
            set
            {
                this.id_bigliettoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_programma
        {
            get
            {
                return this.cod_programmaField;
            }
            set
            {
                this.cod_programmaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_avvenimento
        {
            get
            {
                return this.num_avvenimentoField;
            }
            set
            {
                this.num_avvenimentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_tipo_sco
        {
            get
            {
                return this.cod_tipo_scoField;
            }
            set
            {
                this.cod_tipo_scoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string info_agg
        {
            get
            {
                return this.info_aggField;
            }
            set
            {
                this.info_aggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string num_evento
        {
            get
            {
                return this.num_eventoField;
            }
            set
            {
                this.num_eventoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_ora_avv
        {
            get
            {
                return this.data_ora_avvField;
            }
            set
            {
                this.data_ora_avvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ordine
        {
            get
            {
                return this.ordineField;
            }
            set
            {
                this.ordineField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string play_phase
        {
            get
            {
                return this.play_phaseField;
            }
            set
            {
                this.play_phaseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_bonus
        {
            get
            {
                return this.tipo_bonusField;
            }
            set
            {
                this.tipo_bonusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fissa
        {
            get
            {
                return this.fissaField;
            }
            set
            {
                this.fissaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string to_review
        {
            get
            {
                return this.to_reviewField;
            }
            set
            {
                this.to_reviewField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_sistemi
        {
            get
            {
                return this.n_sistemiField;
            }
            set
            {
                this.n_sistemiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_sistemi
        {
            get
            {
                return this.cod_sistemiField;
            }
            set
            {
                this.cod_sistemiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_multiple_sistemi
        {
            get
            {
                return this.n_multiple_sistemiField;
            }
            set
            {
                this.n_multiple_sistemiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string min_pag_sist
        {
            get
            {
                return this.min_pag_sistField;
            }
            set
            {
                this.min_pag_sistField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string max_pag_sist
        {
            get
            {
                return this.max_pag_sistField;
            }
            set
            {
                this.max_pag_sistField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipo_frontend
        {
            get
            {
                return this.tipo_frontendField;
            }
            set
            {
                this.tipo_frontendField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string imposistemi
        {
            get
            {
                return this.imposistemiField;
            }
            set
            {
                this.imposistemiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_manif
        {
            get
            {
                return this.des_manifField;
            }
            set
            {
                this.des_manifField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sigla_sport
        {
            get
            {
                return this.sigla_sportField;
            }
            set
            {
                this.sigla_sportField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_tipo_sco
        {
            get
            {
                return this.des_tipo_scoField;
            }
            set
            {
                this.des_tipo_scoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_evento
        {
            get
            {
                return this.des_eventoField;
            }
            set
            {
                this.des_eventoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string des_avvenimento
        {
            get
            {
                return this.des_avvenimentoField;
            }
            set
            {
                this.des_avvenimentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quota_evento
        {
            get
            {
                return this.quota_eventoField;
            }
            set
            {
                this.quota_eventoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_avvenimento
        {
            get
            {
                return this.data_avvenimentoField;
            }
            set
            {
                this.data_avvenimentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string br_match_id
        {
            get
            {
                return this.br_match_idField;
            }
            set
            {
                this.br_match_idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string flg_cashout
        {
            get
            {
                return this.flg_cashoutField;
            }
            set
            {
                this.flg_cashoutField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sistema
        {
            get
            {
                return this.sistemaField;
            }
            set
            {
                this.sistemaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vincita_potenziale
        {
            get
            {
                return this.vincita_potenzialeField;
            }
            set
            {
                this.vincita_potenzialeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accredito
        {
            get
            {
                return this.accreditoField;
            }
            set
            {
                this.accreditoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_emesso
        {
            get
            {
                return this.impo_emessoField;
            }
            set
            {
                this.impo_emessoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string stato
        {
            get
            {
                return this.statoField;
            }
            set
            {
                this.statoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_min_avv
        {
            get
            {
                return this.data_min_avvField;
            }
            set
            {
                this.data_min_avvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_emissione
        {
            get
            {
                return this.data_emissioneField;
            }
            set
            {
                this.data_emissioneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data_modifica
        {
            get
            {
                return this.data_modificaField;
            }
            set
            {
                this.data_modificaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
