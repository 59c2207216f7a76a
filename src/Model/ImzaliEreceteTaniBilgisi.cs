using System.Xml.Serialization;

namespace draleVio.Model
{
	/// <summary>
	/// The document that IMZALIERECETETANIEKLE signs, named like the signed-delete document.
	/// </summary>
	[XmlRoot("imzaliEreceteTaniBilgisi")]
	public class ImzaliEreceteTaniBilgisi
	{
		[XmlElement("tesisKodu")]
		public string TesisKodu { get; set; }
		[XmlElement("doktorTcKimlikNo")]
		public string DoktorTcKimlikNo { get; set; }
		[XmlElement("ereceteNo")]
		public string EReceteNo { get; set; }
		[XmlElement("ereceteTaniBilgisi")]
		public EreceteTaniBilgisi[] EreceteTaniBilgisi { get; set; }
	}

	/// <summary>
	/// One diagnosis of the signed document.
	/// </summary>
	public class EreceteTaniBilgisi
	{
		[XmlElement("taniKodu")]
		public string TaniKodu { get; set; }
		[XmlElement("taniAdi")]
		public string TaniAdi { get; set; }
	}
}
