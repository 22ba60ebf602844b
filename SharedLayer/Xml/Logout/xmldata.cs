using System;

namespace SharedLayer.Xml.Logout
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
		
		private string ip_address_userField;
		
		private string cartaField;

		private string firmamacField;
		
		private string tokenField;

		public string funzione {
			get {
				return this.funzioneField;
			}
			set {
				this.funzioneField = value;
			}
		}
		
		public string tipo_frontend {
			get {
				return this.tipo_frontendField;
			}
			set {
				this.tipo_frontendField = value;
			}
		}
		
		public string ip_address_user {
			get {
				return this.ip_address_userField;
			}
			set {
				this.ip_address_userField = value;
			}
		}

		public string token {
			get {
				return this.tokenField;
			}
			set {
				this.tokenField = value;
			}
		}

		public string carta {
			get {
				return this.cartaField;
			}
			set {
				this.cartaField = value;
			}
		}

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
