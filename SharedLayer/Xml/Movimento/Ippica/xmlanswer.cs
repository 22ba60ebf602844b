using System;

namespace SharedLayer.Xml.Movimento.Ippica
{
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public partial class xmlanswer {
		
		private string esitoField;
		
		private string dataorarispostaField;
		
		private string numerorigheField;
		
		private string firmamacField;
		
		private xmlanswerMovimento[] movimentoField;
		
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
		public string dataorarisposta {
			get {
				return this.dataorarispostaField;
			}
			set {
				this.dataorarispostaField = value;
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
		public string firmamac {
			get {
				return this.firmamacField;
			}
			set {
				this.firmamacField = value;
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
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public partial class xmlanswerMovimento {
		
		private string importoField;
		
		private string pagabileField;
		
		private string idticketField;
		
		private string statoField;
		
		private string datamovimentoField;
		
		private string cod_tipo_giocoField;
		
		private xmlanswerMovimentoScommesse[] scommesseField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string importo {
			get {
				return this.importoField;
			}
			set {
				this.importoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string pagabile {
			get {
				return this.pagabileField;
			}
			set {
				this.pagabileField = value;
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
		public string stato {
			get {
				return this.statoField;
			}
			set {
				this.statoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string datamovimento {
			get {
				return this.datamovimentoField;
			}
			set {
				this.datamovimentoField = value;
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
		
		[System.Xml.Serialization.XmlElementAttribute("scommesse", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public xmlanswerMovimentoScommesse[] scommesse {
			get {
				return this.scommesseField;
			}
			set {
				this.scommesseField = value;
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
	public partial class xmlanswerMovimentoScommesse {
		
		private string cod_programmaField;
		
		private string des_programmaField;
		
		private string num_avvenimentoField;
		
		private string des_avvenimentoField;
		
		private string data_ora_avvField;
		
		private string cod_tipo_scoField;
		
		private string des_tipo_scoField;
		
		private string scommessaField;
		
		private string des_eventoField;
		
		private string cod_riunioneField;
		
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
		public string data_ora_avv {
			get {
				return this.data_ora_avvField;
			}
			set {
				this.data_ora_avvField = value;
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
		public string scommessa {
			get {
				return this.scommessaField;
			}
			set {
				this.scommessaField = value;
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
		public string cod_riunione {
			get {
				return this.cod_riunioneField;
			}
			set {
				this.cod_riunioneField = value;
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
}
