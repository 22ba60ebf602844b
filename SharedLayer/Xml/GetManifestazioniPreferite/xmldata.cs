using System;

namespace SharedLayer.Xml.GetManifestazioniPreferite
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
		
		private string num_cartaField;
		
		private string cartaField;
		
		private string tokenField;
		
		private string cod_disciplinaField;
		
		private string firmamacField;
		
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
		public string num_carta {
			get {
				return this.num_cartaField;
			}
			set {
				this.num_cartaField = value;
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
		public string token {
			get {
				return this.tokenField;
			}
			set {
				this.tokenField = value;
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
		public string firmamac {
			get {
				return this.firmamacField;
			}
			set {
				this.firmamacField = value;
			}
		}
	}
}
