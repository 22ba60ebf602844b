/*
 * Maps the xmlanswer root element of the CashoutRealtime exchange for XmlSerializer, with the same
 * element layout as the Cashout answer: csmfcod, time_stamp, AeIdNorlerexBigl, tag_mov, tag_cassa,
 * esito, descrizione, dataorarisposta and firmamac. The aliases bind AeIdNorlerexBigl and
 * tag_cassa to the PSQF3 types that the other answers also use. xmlanswerTime_stamp and
 * xmlanswerTag_mov are declared again here, so they are CLR types distinct from the Cashout ones,
 * and values move between the two only by copying member by member. Every leaf value is a string.
 */
using xmlanswerAeIdNorlerexBigl = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerAeIdNorlerexBigl;
using xmlanswerTag_cassa = SharedLayer.Xml.Scommessa.Sport.Multipla.PSQF3.xmlanswerTag_cassa;
namespace SharedLayer.Xml.CashoutRealtime {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The root element is named xmlanswer after the class, in no namespace. An XmlSerializer built
    /// for this type produces CashoutRealtime instances even from XML that would also fit the
    /// Cashout answer.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class xmlanswer {
        
        private string csmfcodField;
        
        /// <summary>
        /// Null when the answer has no time_stamp child; on output the element is omitted while it
        /// is null.
        /// </summary>
        private xmlanswerTime_stamp time_stampField;
        
        /// <summary>
        /// The nested types xmlanswerAeIdNorlerexBigl and xmlanswerTag_cassa are not declared in this
        /// file, so they have to come from elsewhere in this namespace for the file to compile.
        /// </summary>
        private xmlanswerAeIdNorlerexBigl aeIdNorlerexBiglField;
        
        /// <summary>
        /// tag_mov and tag_cassa follow AeIdNorlerexBigl in property order, and tag_cassa uses the
        /// aliased PSQF3 type.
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
        /// The property name starts with a capital letter, so the element is expected as
        /// AeIdNorlerexBigl. The other elements in this answer are lowercase.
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
        /// esito is raw text; nothing in this class interprets it.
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
        /// dataorarisposta and firmamac are declared last, so they are the final elements written.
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
    /// Same six string parts as the Cashout time stamp, with no conversion to DateTime. Callers
    /// parse and validate anno, mese, giorno, ora, minuti and secondi themselves, including empty
    /// or missing parts.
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
    /// Same members as the Cashout tag_mov but a separate type in this namespace, so only this one
    /// can be assigned to the CashoutRealtime xmlanswer's tag_mov.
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
        
        /// <summary>
        /// imp stays text and is not parsed here.
        /// </summary>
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
