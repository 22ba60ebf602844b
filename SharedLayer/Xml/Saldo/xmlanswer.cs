/*
 * Reads an answer whose saldo elements come in two shapes, plain text or an element with an id
 * attribute and child fields. Both shapes are captured raw, then two computed properties sort
 * them: one returns the first text-only value, the other deserializes each id-bearing element.
 */
using System.Linq;
using System.Xml.Serialization;
using System.Xml;

namespace SharedLayer.Xml.Saldo
{
    [XmlRoot("xmlanswer")]
    public class xmlanswer
    {
		[XmlElement("esito")]
		public string esito { get; set; }

		[XmlElement("righe_saldo")]
		public string RigheSaldo { get; set; }

		[XmlElement("firmamac")]
		public string firmaMac { get; set; }

		[XmlElement("descrizione")]
		public string descrizione { get; set; }

		/// <summary>
		/// Collects every saldo element unparsed so both shapes survive deserialization.
		/// </summary>
		[XmlAnyElement("saldo")]
		public XmlElement[] SaldoElements { get; set; }

		/// <summary>
		/// Takes the first saldo whose only child is text, so &lt;saldo&gt;12,50&lt;/saldo&gt;
		/// gives "12,50". Elements with nested children are skipped.
		/// </summary>
		[XmlIgnore]
		public string SaldoSingolo =>
			SaldoElements?
				.Where(e => e.ChildNodes.Count == 1 && e.FirstChild is XmlText)
				.Select(e => e.InnerText)
				.FirstOrDefault();


		[XmlIgnore]
		public DettaglioSaldo[] SaldiDettagliati =>
			SaldoElements?
				.Where(e => e.HasAttribute("id"))
				.Select(e =>
				{
					// XmlRoot("saldo") on DettaglioSaldo lets each element's OuterXml deserialize
					// directly.
					var serializer = new XmlSerializer(typeof(DettaglioSaldo));
					using var reader = new System.IO.StringReader(e.OuterXml);
					return (DettaglioSaldo)serializer.Deserialize(reader);
				})
				.ToArray();
	}

	[XmlRoot("saldo")]
	public class DettaglioSaldo
	{
		[XmlAttribute("id")]
		public int Id { get; set; }

		[XmlElement("num_carta")]
		public string NumCarta { get; set; }

		[XmlElement("des_saldo")]
		public string DesSaldo { get; set; }

		[XmlElement("flg_prelevabile")]
		public string FlgPrelevabile { get; set; }

		[XmlElement("cod_tipo_conc")]
		public string CodTipoConc { get; set; }

		[XmlElement("saldo")]
		public string Saldo { get; set; }

		[XmlElement("num_mov_carta")]
		public string NumMovCarta { get; set; }

		[XmlElement("cod_tipo_gioco")]
		public string CodTipoGioco { get; set; }

		[XmlElement("bonus_fam_gioco")]
		public string BonusFamGioco { get; set; }

		[XmlElement("bonus_tipo_gioco")]
		public string BonusTipoGioco { get; set; }
	}

}
