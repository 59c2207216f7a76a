/*
 * These tests feed request files to Process.Start and look for a response under the sibling Cevap
 * folder. A three-line request and an unknown operation code both leave the request in place with
 * no response. A known code whose request has too few lines gets a response starting with [HATA],
 * and the request file is removed.
 */
using System.IO;
using EReceteDeneme.Business;
using Xunit;

namespace draleVio.Tests
{
	/// <summary>
	/// Request files go through Process.Start as Program hands them on. The paths keep the
	/// backslashes before Sorgu, as on Windows; MONO_IOMAP=all maps them to real folders.
	/// </summary>
	public class ProcessTests
	{
		static string Istek(params string[] satirlar)
		{
			string kok = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(kok, "Sorgu"));
			Directory.CreateDirectory(Path.Combine(kok, "Cevap"));
			// The path is built with backslashes rather than Path.Combine so it keeps the Windows
			// form that Cevap rewrites.
			string dosya = kok + @"\Sorgu\a.srg";
			File.WriteAllText(dosya, string.Join("\r\n", satirlar));
			return dosya;
		}

		static string Cevap(string istek)
		{
			return istek.Replace(@"\Sorgu\", @"\Cevap\").Replace(".srg", ".cvp");
		}

		[Fact]
		public void UcSatirlikIstekCevapsizKalir()
		{
			string istek = Istek("[AKTIFILACLISTESI]", "[kullanici]", "[sifre]");
			new Process().Start(istek);
			Assert.True(File.Exists(istek));
			Assert.False(File.Exists(Cevap(istek)));
		}

		[Fact]
		public void BilinmeyenIslemKoduCevapsizKalir()
		{
			// Six lines are given so that only the unknown code, not the line count, can explain
			// the missing response.
			string istek = Istek("[BILINMEYENISLEM]", "[kullanici]", "[sifre]", "[11069904]", "[01.12.2026]", "[99999999990]");
			new Process().Start(istek);
			Assert.True(File.Exists(istek));
			Assert.False(File.Exists(Cevap(istek)));
		}

		[Fact]
		public void EksikSatirliIstekHataCevabiAlir()
		{
			string istek = Istek("[AKTIFILACLISTESI]", "[kullanici]", "[sifre]", "[11069904]");
			new Process().Start(istek);
			Assert.StartsWith("[HATA]", File.ReadAllText(Cevap(istek)));
			// Unlike the silent cases above, an error response goes with deleting the request
			// file.
			Assert.False(File.Exists(istek));
		}
	}
}
