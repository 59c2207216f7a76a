//------------------------------------------------------------------------------
// The client of the SGK Medula helper service (saglikTesisiYardimciIslemleriWS), as "Add Service
// Reference" generates it, cut down to the operations and members that Process.cs uses.
//------------------------------------------------------------------------------
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace draleVio.ERecete.YardimciServis
{
	/// <summary>
	/// Document/literal operations: each takes one unqualified part "arg0" and answers with one
	/// unqualified part "return".
	/// </summary>
	[ServiceContract(Namespace = "http://servisler.ws.eczane.gss.sgk.gov.tr", ConfigurationName = "YardimciServis.SaglikTesisiYardimciIslemleri")]
	[XmlSerializerFormat]
	public interface SaglikTesisiYardimciIslemleri
	{
		/// <summary>
		/// The thirteen drug-list operations, from here down to pasifYurtdisiIlacListesiSorgula,
		/// all share ilacListesiSorguIstekDVO and ilacListesiSorguCevapDVO. The request names no
		/// list, so which list comes back depends only on which operation is called. Action "" and
		/// ReplyAction "*" leave the body element as the only thing that tells them apart.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO aktifIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		/// <summary>
		/// Each Yurtdisi operation is paired with the one before it and takes the same request.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO aktifYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO kirmiziReceteIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO kirmiziReceteYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO turuncuReceteIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO turuncuReceteYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		/// <summary>
		/// No OperationContract here sets Name, so renaming a method renames the body element that
		/// is sent.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO normalReceteIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO normalReceteYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO morReceteIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO morReceteYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		/// <summary>
		/// yesilReceteIlacListesiSorgula has no Yurtdisi counterpart among these operations.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO yesilReceteIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		/// <summary>
		/// The pasif lists take the same request, with islemTarihi, as the active lists.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO pasifIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		ilacListesiSorguCevapDVO pasifYurtdisiIlacListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] ilacListesiSorguIstekDVO arg0);

		/// <summary>
		/// The request holds only the facility and the doctor; no date or filter narrows this list.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		raporTeshisListesiSorguCevapDVO raporTeshisListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] raporTeshisListesiSorguIstekDVO arg0);

		/// <summary>
		/// Has the same request shape as raporTeshisListesiSorgula, but the request is a separate
		/// type.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		etkinMaddeListesiSorguCevapDVO etkinMaddeListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] etkinMaddeListesiSorguIstekDVO arg0);

		/// <summary>
		/// Narrowed by etkinMaddeKodu and raporTarihi. The reply reuses etkinMaddeDVO and the
		/// element name etkinMaddeListesi of etkinMaddeListesiSorgula, so both replies can be read
		/// by the same code.
		/// </summary>
		[OperationContract(Action = "", ReplyAction = "*")]
		[return: MessageParameter(Name = "return")]
		[return: XmlElement(Form = XmlSchemaForm.Unqualified)]
		etkinMaddeSutListesiSorguCevapDVO etkinMaddeSutListesiSorgula([XmlElement(Form = XmlSchemaForm.Unqualified)] etkinMaddeSutListesiSorguIstekDVO arg0);
	}

	public partial class SaglikTesisiYardimciIslemleriClient : ClientBase<SaglikTesisiYardimciIslemleri>, SaglikTesisiYardimciIslemleri
	{
		/// <summary>
		/// The binding and address come from the caller, so this constructor does not look up an
		/// endpoint in the configuration file by ConfigurationName.
		/// </summary>
		public SaglikTesisiYardimciIslemleriClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
		{
		}

		/// <summary>
		/// Each method only forwards to Channel, the proxy that ClientBase builds. A SOAP fault or
		/// a transport failure comes back as an exception thrown from the call, not as a reply
		/// object.
		/// </summary>
		public ilacListesiSorguCevapDVO aktifIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.aktifIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO aktifYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.aktifYurtdisiIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO kirmiziReceteIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.kirmiziReceteIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO kirmiziReceteYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.kirmiziReceteYurtdisiIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO turuncuReceteIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.turuncuReceteIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO turuncuReceteYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.turuncuReceteYurtdisiIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO normalReceteIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.normalReceteIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO normalReceteYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.normalReceteYurtdisiIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO morReceteIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.morReceteIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO morReceteYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.morReceteYurtdisiIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO yesilReceteIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.yesilReceteIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO pasifIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.pasifIlacListesiSorgula(arg0); }
		public ilacListesiSorguCevapDVO pasifYurtdisiIlacListesiSorgula(ilacListesiSorguIstekDVO arg0) { return Channel.pasifYurtdisiIlacListesiSorgula(arg0); }
		/// <summary>
		/// Each of the last three operations has its own request and reply types, unlike the drug
		/// lists above.
		/// </summary>
		public raporTeshisListesiSorguCevapDVO raporTeshisListesiSorgula(raporTeshisListesiSorguIstekDVO arg0) { return Channel.raporTeshisListesiSorgula(arg0); }
		public etkinMaddeListesiSorguCevapDVO etkinMaddeListesiSorgula(etkinMaddeListesiSorguIstekDVO arg0) { return Channel.etkinMaddeListesiSorgula(arg0); }
		public etkinMaddeSutListesiSorguCevapDVO etkinMaddeSutListesiSorgula(etkinMaddeSutListesiSorguIstekDVO arg0) { return Channel.etkinMaddeSutListesiSorgula(arg0); }
	}

	// The DVOs' child elements are unqualified, so their types are in no namespace.

	[XmlType(Namespace = "")]
	public partial class ilacListesiSorguIstekDVO
	{
		/// <summary>
		/// Value-type members have no Specified flag, so they are always written; one left unset
		/// goes out as 0.
		/// </summary>
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		/// <summary>
		/// A string date, sent as given; no format is checked or converted here.
		/// </summary>
		public string islemTarihi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ilacListesiSorguCevapDVO
	{
		/// <summary>
		/// sonucKodu is a string, so result codes have to be compared as text.
		/// </summary>
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Each drug arrives as a repeated ilacListesi element with no wrapper, read into this
		/// array in order.
		/// </summary>
		[XmlElement("ilacListesi")]
		public ilacDVO[] ilacListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class ilacDVO
	{
		/// <summary>
		/// Typed long, as ereceteIlacDVO.barkod is in the prescription client, so a listed barcode
		/// can be copied across without conversion.
		/// </summary>
		public long barkod { get; set; }
		public string ilacAdi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class raporTeshisListesiSorguIstekDVO
	{
		/// <summary>
		/// Only the facility and the doctor are sent; the class holds no other member.
		/// </summary>
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class raporTeshisListesiSorguCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Each diagnosis arrives as a repeated raporTeshisListesi element, read into this array.
		/// </summary>
		[XmlElement("raporTeshisListesi")]
		public raporTeshisDVO[] raporTeshisListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class raporTeshisDVO
	{
		/// <summary>
		/// Has the same members as etkinMaddeDVO, yet it is a separate type, so one cannot be
		/// assigned to the other.
		/// </summary>
		public string kodu { get; set; }
		public string adi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class etkinMaddeListesiSorguIstekDVO
	{
		/// <summary>
		/// Has the same members as raporTeshisListesiSorguIstekDVO.
		/// </summary>
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class etkinMaddeListesiSorguCevapDVO
	{
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Active substances arrive as repeated etkinMaddeListesi elements, one per item.
		/// </summary>
		[XmlElement("etkinMaddeListesi")]
		public etkinMaddeDVO[] etkinMaddeListesi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class etkinMaddeDVO
	{
		public string kodu { get; set; }
		public string adi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class etkinMaddeSutListesiSorguIstekDVO
	{
		public int tesisKodu { get; set; }
		public long doktorTcKimlikNo { get; set; }
		/// <summary>
		/// Sent as text, so a code keeps any leading zeros or letters it has.
		/// </summary>
		public string etkinMaddeKodu { get; set; }
		/// <summary>
		/// A string date, like islemTarihi, sent without conversion.
		/// </summary>
		public string raporTarihi { get; set; }
	}

	[XmlType(Namespace = "")]
	public partial class etkinMaddeSutListesiSorguCevapDVO
	{
		/// <summary>
		/// The result fields have the same names and types as in every other reply here.
		/// </summary>
		public string sonucKodu { get; set; }
		public string sonucMesaji { get; set; }
		/// <summary>
		/// Has the same element name and item type as
		/// etkinMaddeListesiSorguCevapDVO.etkinMaddeListesi.
		/// </summary>
		[XmlElement("etkinMaddeListesi")]
		public etkinMaddeDVO[] etkinMaddeListesi { get; set; }
	}
}
