namespace SharedLayer.Xml.Cashout {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// This type has no XmlRoot, so it serializes only as the carta child of xmldata. Its inner
    /// elements come out as carta then issnai, following property order.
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
