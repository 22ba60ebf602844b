/*
 * Maps the xmlanswer root element of the Cashout exchange for XmlSerializer, with nested
 * time_stamp, AeIdNorlerexBigl, tag_mov and tag_cassa elements beside flat strings such as
 * csmfcod, esito and firmamac. The aliases at the top bind AeIdNorlerexBigl and tag_cassa to PSQF3
 * types, while xmlanswerTime_stamp and xmlanswerTag_mov are declared in this file. CashoutRealtime
 * declares its own classes with those two names and the same members, and they remain separate
 * types. All leaf values are strings, so time parts and amounts reach callers unparsed.
 */
using xmlanswerAeIdNorlerexBigl = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerAeIdNorlerexBigl;
using xmlanswerTag_cassa = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerTag_cassa;
namespace SharedLayer.Xml.Cashout {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The root element is named xmlanswer after the class, in no namespace. It shares that name
    /// with the CashingOut and CashoutRealtime answers, so the class chosen for the XmlSerializer
    /// decides which shape is read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmlanswer {
        
        private string csmfcodField;
        
        /// <summary>
        /// Set from the time_stamp child; null when the answer has none, so read it with a null
        /// check.
        /// </summary>
        private xmlanswerTime_stamp time_stampField;
        
        /// <summary>
        /// xmlanswerAeIdNorlerexBigl and xmlanswerTag_cassa have to be declared elsewhere in this
        /// namespace, because the realtime versions are different types.
        /// </summary>
        private xmlanswerAeIdNorlerexBigl aeIdNorlerexBiglField;
        
        /// <summary>
        /// tag_mov uses the xmlanswerTag_mov declared below in this namespace, not the
        /// CashoutRealtime class of the same name.
        /// </summary>
        private xmlanswerTag_mov tag_movField;
        
        private xmlanswerTag_cassa tag_cassaField;
        
        private string esitoField;
        
        private string dataorarispostaField;
        
        private string firmamacField;
        
        private string descrizioneField;
        
        public string csmfcod {
            get {
                return this.csmfcodField;
            }
            set {
                this.csmfcodField = value;
            }
        }
        
        public xmlanswerTime_stamp time_stamp {
            get {
                return this.time_stampField;
            }
            set {
                this.time_stampField = value;
            }
        }
        
        /// <summary>
        /// The capitalised element name AeIdNorlerexBigl must match the incoming XML exactly, since
        /// XmlSerializer is case-sensitive.
        /// </summary>
        public xmlanswerAeIdNorlerexBigl AeIdNorlerexBigl {
            get {
                return this.aeIdNorlerexBiglField;
            }
            set {
                this.aeIdNorlerexBiglField = value;
            }
        }
        
        public xmlanswerTag_mov tag_mov {
            get {
                return this.tag_movField;
            }
            set {
                this.tag_movField = value;
            }
        }
        
        public xmlanswerTag_cassa tag_cassa {
            get {
                return this.tag_cassaField;
            }
            set {
                this.tag_cassaField = value;
            }
        }
        
        /// <summary>
        /// esito and descrizione are kept as raw text; nothing in this class interprets them.
        /// </summary>
        public string esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
            }
        }
        
        /// <summary>
        /// Unqualified form keeps descrizione without a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
            }
        }
        
        /// <summary>
        /// dataorarisposta and firmamac come after descrizione in property order, so they are the
        /// last elements written.
        /// </summary>
        public string dataorarisposta {
            get {
                return this.dataorarispostaField;
            }
            set {
                this.dataorarispostaField = value;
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
    
    /// <summary>
    /// Keeps the six time parts as separate strings with no conversion, so a caller builds the date
    /// itself and must handle missing or non-numeric parts. Being a distinct type from the
    /// CashoutRealtime xmlanswerTime_stamp, it cannot be assigned to that answer's property without
    /// copying.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerTime_stamp {
        
        private string annoField;
        
        private string meseField;
        
        private string giornoField;
        
        private string oraField;
        
        private string minutiField;
        
        private string secondiField;
        
        public string anno {
            get {
                return this.annoField;
            }
            set {
                this.annoField = value;
            }
        }
        
        public string mese {
            get {
                return this.meseField;
            }
            set {
                this.meseField = value;
            }
        }
        
        public string giorno {
            get {
                return this.giornoField;
            }
            set {
                this.giornoField = value;
            }
        }
        
        public string ora {
            get {
                return this.oraField;
            }
            set {
                this.oraField = value;
            }
        }
        
        public string minuti {
            get {
                return this.minutiField;
            }
            set {
                this.minutiField = value;
            }
        }
        
        public string secondi {
            get {
                return this.secondiField;
            }
            set {
                this.secondiField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the id_tkt, t_gio, caus and imp children as strings, and imp is not parsed here. It is
    /// distinct from the CashoutRealtime type with the same name and members.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class xmlanswerTag_mov {
        
        private string id_tktField;
        
        private string t_gioField;
        
        private string causField;
        
        private string impField;
        
        public string id_tkt {
            get {
                return this.id_tktField;
            }
            set {
                this.id_tktField = value;
            }
        }
        
        public string t_gio {
            get {
                return this.t_gioField;
            }
            set {
                this.t_gioField = value;
            }
        }
        
        public string caus {
            get {
                return this.causField;
            }
            set {
                this.causField = value;
            }
        }
        
        public string imp {
            get {
                return this.impField;
            }
            set {
                this.impField = value;
            }
        }
    }
}
