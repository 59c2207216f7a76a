namespace EReceteDeneme.Model
{
	/// <summary>
	/// The prescription that ERECETEGONDER and IMZALIERECETEGONDER read from line 4 onward. Each
	/// member is typed as the ereceteDVO member it is copied to; the XML names are the defaults.
	/// </summary>
	public class EReceteBilgisi
	{
		public int TesisKodu { get; set; }
		public int DoktorBransKodu { get; set; }
		public int DoktorSertifikaKodu { get; set; }
		public long TcKimlikNo { get; set; }
		public long DoktorTcKimlikNo { get; set; }
		public string EReceteNo { get; set; }
		public string ProtokolNo { get; set; }
		public int ProvizyonTipi { get; set; }
		public string ReceteTarihi { get; set; }
		public int ReceteAltTuru { get; set; }
		public int ReceteTuru { get; set; }
		public string TakipNo { get; set; }
		public string DoktorAdi { get; set; }
		public string DoktorSoyadi { get; set; }
		public string SeriNo { get; set; }
		public EReceteIlacBilgisi[] EReceteIlacBilgisi { get; set; }
		public EReceteTaniBilgisi[] EReceteTaniBilgisi { get; set; }
		public EReceteAciklamaBilgisi[] EReceteAciklamaBilgisi { get; set; }
	}

	/// <summary>
	/// One drug of the prescription, copied to ereceteIlacDVO.
	/// </summary>
	public class EReceteIlacBilgisi
	{
		public long Barkod { get; set; }
		public string IlacAdi { get; set; }
		public int Adet { get; set; }
		public int GeriOdemeKapsaminda { get; set; }
		public int Doz1 { get; set; }
		public double Doz2 { get; set; }
		public int Periyodu { get; set; }
		public int PeriyotBirimi { get; set; }
		public int KullanimSekli { get; set; }
		public EReceteAciklamaBilgisi[] Aciklama { get; set; }
	}

	/// <summary>
	/// One diagnosis of the prescription, copied to ereceteTaniDVO.
	/// </summary>
	public class EReceteTaniBilgisi
	{
		public string Kodu { get; set; }
		public string Adi { get; set; }
	}

	/// <summary>
	/// One note, of the prescription or of a drug.
	/// </summary>
	public class EReceteAciklamaBilgisi
	{
		public int Turu { get; set; }
		public string Aciklama { get; set; }
	}
}
