using System;
using System.Xml.Serialization;

namespace SharedLayer.Xml.Movimento.Dettaglio
{
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class xmlanswer {
		
		private string esitoField;
		
		private string descrizioneField;
		
		private string numerorigheField;
		
		private string dataorarispostaField;
		
		private string tipobigliettoField;
		
		private string n_sistemiField;
		
		private string firmamacField;
		
		private xmlanswerScommesse[] scommesseField;
		
		private xmlanswerSistema[] sistemaField;
		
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
		public string numerorighe {
			get {
				return this.numerorigheField;
			}
			set {
				this.numerorigheField = value;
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
		public string tipobiglietto {
			get {
				return this.tipobigliettoField;
			}
			set {
				this.tipobigliettoField = value;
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
		public string firmamac {
			get {
				return this.firmamacField;
			}
			set {
				this.firmamacField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("scommesse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public xmlanswerScommesse[] scommesse {
			get {
				return this.scommesseField;
			}
			set {
				this.scommesseField = value;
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
	public partial class xmlanswerScommesse {
		
		private string palinsestoField;
		
		private string sportField;
		
		private string avvenimentoField;
		
		private string data_avvenimentoField;
		
		private string tiposcommessaField;
		
		private string eventoField;
		
		private string quotaField;
		
		private string statoField;
		
		private string fissaField;
		
		private string br_match_idField;
		
		private string info_agg_chiaviField;
		
		private string info_agg_valoriField;
		
		private string cod_disciplinaField;
		
		private string info_aggField;
		
		private string tipo_info_aggField;
		
		private string idField;
		
		private string id_avvField;
		
		private string id_scomField;
		
		private string id_oddField;
		
		private string desc_manField;
		
		private string sigla_sportField;
		
		private string cod_programmaField;
		
		private string des_avvenimentoField;
		
		private string des_tipo_scoField;
		
		private string scommessa_ttcField;
		
		private string data_ora_avvField;
		
		private string cod_sistemaField;
		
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
		public string data_ora_avv {
			get {
				return this.data_ora_avvField;
			}
			set {
				this.data_ora_avvField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string scommessa_ttc {
			get {
				return this.scommessa_ttcField;
			}
			set {
				this.scommessa_ttcField = value;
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
		public string des_avvenimento {
			get {
				return this.des_avvenimentoField;
			}
			set {
				this.des_avvenimentoField = value;
			}
		}
		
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
		public string sigla_sport {
			get {
				return this.sigla_sportField;
			}
			set {
				this.sigla_sportField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string desc_man {
			get {
				return this.desc_manField;
			}
			set {
				this.desc_manField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id_odd {
			get {
				return this.id_oddField;
			}
			set {
				this.id_oddField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id_scom {
			get {
				return this.id_scomField;
			}
			set {
				this.id_scomField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id_avv {
			get {
				return this.id_avvField;
			}
			set {
				this.id_avvField = value;
			}
		}
		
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
		public string sport {
			get {
				return this.sportField;
			}
			set {
				this.sportField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string avvenimento {
			get {
				return this.avvenimentoField;
			}
			set {
				this.avvenimentoField = value;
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
		public string tiposcommessa {
			get {
				return this.tiposcommessaField;
			}
			set {
				this.tiposcommessaField = value;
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
		public string fissa {
			get {
				return this.fissaField;
			}
			set {
				this.fissaField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class xmlanswerSistema
    {

        private string cod_sistemaField;

        private string impo_sistemaField;

        private string n_multiple_sisField;

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cod_sistema
        {
            get
            {
                return this.cod_sistemaField;
            }
            set
            {
                this.cod_sistemaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string impo_sistema
        {
            get
            {
                return this.impo_sistemaField;
            }
            set
            {
                this.impo_sistemaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string n_multiple_sis
        {
            get
            {
                return this.n_multiple_sisField;
            }
            set
            {
                this.n_multiple_sisField = value;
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
