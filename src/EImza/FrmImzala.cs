using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;

namespace EReceteDeneme.EImza.Forms
{
	/// <summary>
	/// Signs one XML file with a certificate of the e-signature card, chosen by the doctor. The
	/// card's middleware puts its certificates in the current user's personal store.
	/// </summary>
	public partial class FrmImzala : Form
	{
		/// <summary>
		/// The XML file to sign.
		/// </summary>
		string dosyaAdi;

		public SignResult SignResult { get; private set; }

		public FrmImzala(string dosyaAdi)
		{
			InitializeComponent();
			this.dosyaAdi = dosyaAdi;
		}

		/// <summary>
		/// Lists the certificates that have a private key and shows the form as a dialog. With no
		/// such certificate nothing is shown, and the result is Abort.
		/// </summary>
		public DialogResult IslemYap()
		{
			X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			foreach (X509Certificate2 sertifika in store.Certificates)
			{
				if (sertifika.HasPrivateKey)
				{
					cmbSertifika.Items.Add(sertifika);
				}
			}
			store.Close();

			if (cmbSertifika.Items.Count == 0)
			{
				SignResult = new SignResult { msj = "E-İmza sertifikası bulunamadı !" };
				return DialogResult.Abort;
			}

			cmbSertifika.SelectedIndex = 0;
			return ShowDialog();
		}

		/// <summary>
		/// Writes an enveloped RSA-SHA256 signature, with the certificate in KeyInfo, into a new
		/// file beside the input ("x.tmp" gives "x.tmp.imzali"). The file is read and written as
		/// text, so the encoding that its declaration names does not matter.
		/// </summary>
		private void btnImzala_Click(object sender, EventArgs e)
		{
			try
			{
				X509Certificate2 sertifika = (X509Certificate2)cmbSertifika.SelectedItem;
				XmlDocument belge = new XmlDocument { PreserveWhitespace = true };
				belge.LoadXml(File.ReadAllText(dosyaAdi));

				SignedXml signedXml = new SignedXml(belge) { SigningKey = sertifika.GetRSAPrivateKey() };
				signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
				Reference reference = new Reference("") { DigestMethod = SignedXml.XmlDsigSHA256Url };
				reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
				signedXml.AddReference(reference);
				signedXml.KeyInfo.AddClause(new KeyInfoX509Data(sertifika));
				signedXml.ComputeSignature();
				belge.DocumentElement.AppendChild(belge.ImportNode(signedXml.GetXml(), true));

				string imzaliDosyaAdi = dosyaAdi + ".imzali";
				File.WriteAllText(imzaliDosyaAdi, belge.OuterXml);
				SignResult = new SignResult { msj = imzaliDosyaAdi };
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				SignResult = new SignResult { msj = ex.Message };
				DialogResult = DialogResult.Abort;
			}
		}
	}
}
