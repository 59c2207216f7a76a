//------------------------------------------------------------------------------
// The client of the SGK Medula e-prescription service (saglikTesisiReceteIslemleriWS), as "Add
// Service Reference" generates it, cut down to the operations and members that Process.cs uses.
//------------------------------------------------------------------------------
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace draleVio.ERecete.ReceteServis
{
	/// <summary>
	/// Document/literal operations: each takes one unqualified part "arg0" and answers with one
	/// unqualified part "return".
	/// </summary>
	[ServiceContract(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", ConfigurationName = "ReceteServis.SaglikTesisiReceteIslemleri")]
	[XmlSerializerFormat]
	public interface SaglikTesisiReceteIslemleri
	{
		/// <summary>
		/// Action "" sends an empty SOAPAction and ReplyAction "*" accepts a reply with any action,
		/// so operations are told apart only by the element in the body. Every operation of this
		/// contract uses the same pair.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteGirisCevapDVO ereceteGiris([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteGirisIstekDVO arg0);

		/// <summary>
		/// Deletes by ereceteNo; the reply carries only sonucKodu and sonucMesaji and no
		/// prescription, so a caller that needs the deleted prescription must query it first.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteSilCevapDVO ereceteSil([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteSilIstekDVO arg0);

		/// <summary>
		/// Unlike ereceteSil, the identifiers travel as strings beside a signed document in
		/// imzaliEreceteSil, which XmlSerializer writes as base64 text.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		imzaliEreceteSilCevapDVO imzaliEreceteSil([XmlElement(Form = XmlSchemaForm.Unqualified)] imzaliEreceteSilIstekDVO arg0);

		/// <summary>
		/// Adds one note per call: the request holds a single ereceteAciklamaDVO, not an array, so
		/// several notes need several calls.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteAciklamaEkleCevapDVO ereceteAciklamaEkle([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteAciklamaEkleIstekDVO arg0);

		/// <summary>
		/// The drug is picked by barkod inside the prescription named by ereceteNo, and the note is
		/// attached to that drug only.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteIlacAciklamaEkleCevapDVO ereceteIlacAciklamaEkle([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteIlacAciklamaEkleIstekDVO arg0);

		/// <summary>
		/// Lists by patient ID (hastaTcKimlikNo) rather than by prescription number, and the reply
		/// can hold several ereceteDVO.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteListeSorguCevapDVO ereceteListeSorgu([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteListeSorguIstekDVO arg0);

		/// <summary>
		/// No OperationContract here sets Name, so the body element takes the method name; renaming
		/// ereceteSorgula to match its request type ereceteSorguIstekDVO would change what is sent.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteSorguCevapDVO ereceteSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteSorguIstekDVO arg0);

		/// <summary>
		/// Adds one diagnosis per call, the same pattern as the note operations above.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ereceteTaniEkleCevapDVO ereceteTaniEkle([XmlElement(Form = XmlSchemaForm.Unqualified)] ereceteTaniEkleIstekDVO arg0);

		/// <summary>
		/// The reply returns a whole ereceteDVO, as ereceteGiris does, so a signed entry and an
		/// unsigned one can be read by the same code.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		imzaliEreceteGirisCevapDVO imzaliEreceteGiris([XmlElement(Form = XmlSchemaForm.Unqualified)] imzaliEreceteGirisIstekDVO arg0);
	}

	public partial class SaglikTesisiReceteIslemleriClient : ClientBase<SaglikTesisiReceteIslemleri>, SaglikTesisiReceteIslemleri
	{
		/// <summary>
		/// The binding and address come from the caller, so this constructor does not look up an
		/// endpoint in the configuration file by ConfigurationName.
		/// </summary>
		public SaglikTesisiReceteIslemleriClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		/// <summary>
		/// Each method only forwards to Channel, the proxy that ClientBase builds. A SOAP fault or
		/// a transport failure comes back as an exception thrown from the call, not as a reply
		/// object.
		/// </summary>
		public ereceteGirisCevapDVO ereceteGiris(ereceteGirisIstekDVO arg0) { return Channel.ereceteGiris(arg0); }
		public ereceteSilCevapDVO ereceteSil(ereceteSilIstekDVO arg0) { return Channel.ereceteSil(arg0); }
		public imzaliEreceteSilCevapDVO imzaliEreceteSil(imzaliEreceteSilIstekDVO arg0) { return Channel.imzaliEreceteSil(arg0); }
		public ereceteAciklamaEkleCevapDVO ereceteAciklamaEkle(ereceteAciklamaEkleIstekDVO arg0) { return Channel.ereceteAciklamaEkle(arg0); }
		public ereceteIlacAciklamaEkleCevapDVO ereceteIlacAciklamaEkle(ereceteIlacAciklamaEkleIstekDVO arg0) { return Channel.ereceteIlacAciklamaEkle(arg0); }
		public ereceteListeSorguCevapDVO ereceteListeSorgu(ereceteListeSorguIstekDVO arg0) { return Channel.ereceteListeSorgu(arg0); }
		public ereceteSorguCevapDVO ereceteSorgula(ereceteSorguIstekDVO arg0) { return Channel.ereceteSorgula(arg0); }
		public ereceteTaniEkleCevapDVO ereceteTaniEkle(ereceteTaniEkleIstekDVO arg0) { return Channel.ereceteTaniEkle(arg0); }
		public imzaliEreceteGirisCevapDVO imzaliEreceteGiris(imzaliEreceteGirisIstekDVO arg0) { return Channel.imzaliEreceteGiris(arg0); }
	}

	// The DVOs' child elements are unqualified, so their types are in no namespace.

	[XmlType(Namespace = "")]
	public partial class ereceteDVO
	{
		/// <summary>
		/// XmlSerializer writes these properties in declaration order, so moving one changes the
		/// order of the elements in the request.
		/// </summary>
		public string ereceteNo { get; set; }
		/// <summary>
		/// Value-type members have no matching Specified flag, so they are always written; one left
		/// unset goes out as 0.
		/// </summary>
		public int tesisKodu { get; set; }
		public long tcKimlikNo { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string doktorAdi { get; set; }
		public string doktorSoyadi { get; set; }
		public int doktorBransKodu { get; set; }
		public int doktorSertifikaKodu { get; set; }
		public string protokolNo { get; set; }
		public string takipNo { get; set; }
		public string seriNo { get; set; }
		public int provizyonTipi { get; set; }
		/// <summary>
		/// Dates are plain strings and are sent as given; nothing here checks or converts their
		/// format.
		/// </summary>
		public string receteTarihi { get; set; }
		public int receteTuru { get; set; }
		public int receteAltTuru { get; set; }
		/// <summary>
		/// XmlElement on an array writes each item as a repeated ereceteIlacListesi element with no
		/// wrapper around them; a null or empty array writes nothing.
		/// </summary>
		[XmlElement("ereceteIlacListesi")]
		public ereceteIlacDVO[] ereceteIlacListesi { get; set; }
		/// <summary>
		/// Diagnoses and then notes follow the drugs in the same flattened form, in this
		/// declaration order.
		/// </summary>
		[XmlElement("ereceteTaniListesi")]
		public ereceteTaniDVO[] ereceteTaniListesi { get; set; }
		[XmlElement("ereceteAciklamaListesi")]
		public ereceteAciklamaDVO[] ereceteAciklamaListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteIlacDVO
	{
		public long barkod { get; set; }
		public string ilacAdi { get; set; }
		public int adet { get; set; }
		public int geriOdemeKapsaminda { get; set; }
		public int kullanimDoz1 { get; set; }
		/// <summary>
		/// The only fractional field. XmlSerializer writes it in invariant form, so a dose of 0.5
		/// goes out as 0.5 whatever the machine's culture.
		/// </summary>
		public double kullanimDoz2 { get; set; }
		public int kullanimPeriyot { get; set; }
		public int kullanimPeriyotBirimi { get; set; }
		public int kullanimSekli { get; set; }
		/// <summary>
		/// Each drug's notes are nested inside that drug's element, flattened the same way.
		/// </summary>
		[XmlElement("ereceteIlacAciklamaListesi")]
		public ereceteIlacAciklamaDVO[] ereceteIlacAciklamaListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteIlacAciklamaDVO
	{
		/// <summary>
		/// Has the same members as ereceteAciklamaDVO but is a separate type, so one cannot be
		/// passed where the other is expected.
		/// </summary>
		public int aciklamaTuru { get; set; }
		public string aciklama { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteTaniDVO
	{
		public string taniKodu { get; set; }
		public string taniAdi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteAciklamaDVO
	{
		public int aciklamaTuru { get; set; }
		public string aciklama { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteGirisIstekDVO
	{
		/// <summary>
		/// tesisKodu and doktorTcKimlikNo appear both here and inside ereceteDVO; nothing in these
		/// classes keeps the two copies equal.
		/// </summary>
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public ereceteDVO ereceteDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteGirisCevapDVO
	{
		/// <summary>
		/// sonucKodu is a string, so result codes have to be compared as text.
		/// </summary>
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// The prescription as returned by the service, read into the same ereceteDVO type that was
		/// sent.
		/// </summary>
		public ereceteDVO ereceteDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteSilIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string ereceteNo { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteSilCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class imzaliEreceteSilIstekDVO
	{
		/// <summary>
		/// Typed string, unlike the int tesisKodu of the unsigned requests, and sent exactly as
		/// written.
		/// </summary>
		public string tesisKodu { get; set; }
		public string doktorTcKimlikNo { get; set; }
		public string surumNumarasi { get; set; }
		/// <summary>
		/// A null array writes no element.
		/// </summary>
		public byte[] imzaliEreceteSil { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class imzaliEreceteSilCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteAciklamaEkleIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string ereceteNo { get; set; }
		/// <summary>
		/// A single note, of the same type as the items of ereceteDVO.ereceteAciklamaListesi.
		/// </summary>
		public ereceteAciklamaDVO ereceteAciklamaDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteAciklamaEkleCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteIlacAciklamaEkleIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string ereceteNo { get; set; }
		/// <summary>
		/// Typed long, as ereceteIlacDVO.barkod is, so a barcode read from a listed drug can be
		/// passed straight through.
		/// </summary>
		public long barkod { get; set; }
		public ereceteIlacAciklamaDVO ereceteIlacAciklamaDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteIlacAciklamaEkleCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteListeSorguIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public long hastaTcKimlikNo { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteListeSorguCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Each returned prescription arrives as a repeated ereceteListesi element, read into this
		/// array in order.
		/// </summary>
		[XmlElement("ereceteListesi")]
		public ereceteDVO[] ereceteListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteSorguIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string ereceteNo { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteSorguCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Holds the one prescription asked for by ereceteNo.
		/// </summary>
		public ereceteDVO ereceteDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteTaniEkleIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		public string ereceteNo { get; set; }
		/// <summary>
		/// A single diagnosis, of the same type as the items of ereceteDVO.ereceteTaniListesi.
		/// </summary>
		public ereceteTaniDVO ereceteTaniDVO { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ereceteTaniEkleCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class imzaliEreceteGirisIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		/// <summary>
		/// An int here, while imzaliEreceteSilIstekDVO carries its surumNumarasi as a string.
		/// </summary>
		public int surumNumarasi { get; set; }
		/// <summary>
		/// The signed document as bytes, written as base64; a null array writes no element.
		/// </summary>
		public byte[] imzaliErecete { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class imzaliEreceteGirisCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Same shape as ereceteGirisCevapDVO.
		/// </summary>
		public ereceteDVO ereceteDVO { get; set; }
	}
}
