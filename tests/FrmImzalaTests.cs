/*
 * These tests drive the FrmImzala signing dialog as a doctor would, picking the card holder's
 * certificate and pressing a button. Belge writes the input document into a fresh temp folder, and
 * Tikla hooks the dialog's Shown event before IslemYap opens it. The OK path must produce a valid
 * XML signature that leaves the document's fields intact. The Cancel path must leave no file
 * behind.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using EReceteDeneme.EImza.Forms;
using Xunit;

namespace draleVio.Tests
{
	/// <summary>
	/// Runs under Xvfb, with the card's stand-in certificate from stubs/eimza-kart.sh.
	/// </summary>
	public class FrmImzalaTests
	{
		const string KartSahibi = "TEST HEKIM 99999999990";

		static string Belge()
		{
			// Each document gets its own random folder, so IptalImzasizBirakir can treat any extra
			// file in it as output from the dialog.
			string klasor = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(klasor);
			string dosya = Path.Combine(klasor, "belge.tmp");
			File.WriteAllText(dosya, "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><imzaliEreceteSilBilgisi>\r\n<tesisKodu>11069904</tesisKodu>\r\n<ereceteNo>63R</ereceteNo>\r\n</imzaliEreceteSilBilgisi>");
			return dosya;
		}

		/// <summary>
		/// Once the dialog is up, chooses the card's certificate and clicks the named button, as
		/// the doctor would.
		/// </summary>
		static DialogResult Tikla(FrmImzala form, string dugme)
		{
			// Shown fires only after IslemYap has displayed the dialog, so the controls exist when
			// the certificate is chosen; First throws if no certificate's subject contains
			// KartSahibi.
			form.Shown += (s, e) =>
			{
				ComboBox sertifikalar = (ComboBox)form.Controls.Find("cmbSertifika", true)[0];
				sertifikalar.SelectedItem = sertifikalar.Items.Cast<X509Certificate2>().First(c => c.Subject.Contains(KartSahibi));
				((Button)form.Controls.Find(dugme, true)[0]).PerformClick();
			};
			return form.IslemYap();
		}

		[Fact]
		public void ImzalaKartinSertifikasiylaImzalar()
		{
			FrmImzala form = new FrmImzala(Belge());
			Assert.Equal(DialogResult.OK, Tikla(form, "btnImzala"));

			// The document keeps its CRLF line breaks, so whitespace must be kept as it is or the
			// signature check would fail.
			XmlDocument imzali = new XmlDocument { PreserveWhitespace = true };
			imzali.Load(form.SignResult.msj);
			SignedXml signedXml = new SignedXml(imzali);
			signedXml.LoadXml((XmlElement)imzali.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
			Assert.True(signedXml.CheckSignature());
			Assert.Equal("11069904", imzali.DocumentElement["tesisKodu"].InnerText);
			Assert.Equal("63R", imzali.DocumentElement["ereceteNo"].InnerText);
		}

		[Fact]
		public void IptalImzasizBirakir()
		{
			string belge = Belge();
			Assert.Equal(DialogResult.Cancel, Tikla(new FrmImzala(belge), "btnIptal"));
			// Expecting exactly the input file shows that cancelling wrote no signed output next
			// to it.
			Assert.Equal(new[] { belge }, Directory.GetFiles(Path.GetDirectoryName(belge)));
		}
	}
}
