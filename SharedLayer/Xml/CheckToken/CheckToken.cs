/*
 * Gives XmlSerializer two separate root shapes, xmldata and xmlanswer, both with no namespace, and
 * each needs its own serializer instance. Every member is a string, including carta, which here is
 * flat text instead of the nested object used by the cashout request. Code that moves values
 * between the two therefore has to convert them. Properties only wrap their fields, so callers
 * must parse and check values such as esito and dataorarisposta.
 */
using System;
using System.Xml.Serialization;

namespace SharedLayer.Xml.CheckToken 
{

    /// <summary>
    /// Element order on output follows the property order: istanza_country, language, funzione,
    /// tipo_frontend, ip_address_user, token, carta, firmamac. The field order does not matter.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class xmldata
    {

        private string istanza_countryField;

        private string languageField;

        private string funzioneField;

        private string tipo_frontendField;

        private string ip_address_userField;

        private string cartaField;

        private string firmamacField;

        private string tokenField;

        public string istanza_country
        {
            get
            {
                return this.istanza_countryField;
            }
            set
            {
                this.istanza_countryField = value;
            }
        }

        public string language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public string funzione
        {
            get
            {
                return this.funzioneField;
            }
            set
            {
                this.funzioneField = value;
            }
        }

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

        public string ip_address_user
        {
            get
            {
                return this.ip_address_userField;
            }
            set
            {
                this.ip_address_userField = value;
            }
        }

        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        /// <summary>
        /// Plain text here, unlike the xmldataCarta object behind carta in the cashout request.
        /// </summary>
        public string carta
        {
            get
            {
                return this.cartaField;
            }
            set
            {
                this.cartaField = value;
            }
        }

        public string firmamac
        {
            get
            {
                return this.firmamacField;
            }
            set
            {
                this.firmamacField = value;
            }
        }
    }

    /// <summary>
    /// A separate root named xmlanswer, so a document rooted at xmldata cannot be read into it. Any
    /// element missing from the input, such as descrizione, comes back as null.
    /// </summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class xmlanswer
    {

        private string esitoField;

        private string dataorarispostaField;

        private string firmamacField;

        private string descrizioneField;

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

        /// <summary>
        /// Unqualified form puts descrizione in no namespace. Because the root namespace is already
        /// empty, this produces the same element as its unmarked siblings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descrizione
        {
            get
            {
                return this.descrizioneField;
            }
            set
            {
                this.descrizioneField = value;
            }
        }

        public string dataorarisposta
        {
            get
            {
                return this.dataorarispostaField;
            }
            set
            {
                this.dataorarispostaField = value;
            }
        }

        public string firmamac
        {
            get
            {
                return this.firmamacField;
            }
            set
            {
                this.firmamacField = value;
            }
        }
    }
}
