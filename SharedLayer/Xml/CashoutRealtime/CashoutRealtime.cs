/*
 * Maps a request document for XmlSerializer. The root is an xmldata element with no namespace. Its
 * child elements are all plain strings except carta, which nests an xmldataCarta with its own
 * carta and issnai elements. Properties only store their fields, so no value is checked or
 * converted, and prezzo_cashout carries exactly the text it was given. A null property is left out
 * on output, and an element missing from the input comes back as null.
 */
using System.Xml.Serialization;

namespace SharedLayer.Xml.CashoutRealtime
{
    /// <summary>
    /// The empty namespace writes the root as a bare xmldata element with no xmlns. CheckToken has
    /// a class with the same name that maps a different set of elements, so each class needs its
    /// own serializer.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class xmldata
    {

        /// <summary>
        /// The fields are declared in a different order from their properties. XmlSerializer reads
        /// only the public properties, so the order of these private fields does not affect the
        /// XML.
        /// </summary>
        private string ip_address_userField;

        private string istanza_countryField;

        private string languageField;

        private string funzioneField;

        private string tipo_frontendField;

        private string firmamacField;

        private xmldataCarta cartaField;

        private string id_ticketField;

        private string prezzo_cashoutField;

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

        /// <summary>
        /// Written as a carta element that holds child elements rather than text. When it is null,
        /// the whole carta block is omitted.
        /// </summary>
        public xmldataCarta carta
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

        public string id_ticket
        {
            get
            {
                return this.id_ticketField;
            }
            set
            {
                this.id_ticketField = value;
            }
        }

        public string prezzo_cashout
        {
            get
            {
                return this.prezzo_cashoutField;
            }
            set
            {
                this.prezzo_cashoutField = value;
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
    }

    /// <summary>
    /// There is no XmlRoot here, so the element name comes from the property that holds this object
    /// (carta), not from the class name.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class xmldataCarta
    {

        private string cartaField;

        private string issnaiField;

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

        public string issnai
        {
            get
            {
                return this.issnaiField;
            }
            set
            {
                this.issnaiField = value;
            }
        }
    }
}
