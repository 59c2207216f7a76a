/*
 * Turns request files into calls to two SOAP services for prescriptions, and writes each outcome
 * as an answer file derived from the request path. Start reads a bracketed, line-per-field request
 * and picks a handler from the operation code on its first line. The handler parses its fields,
 * lazily builds both service clients through GenerateService, calls one operation and hands the
 * result to ProcessResponse. The clients, their credentials and the test-endpoint choice live in
 * instance fields and are fixed by the first successful build, so later requests on the same
 * instance reuse them. Signed operations write an XML file, let a signing form produce a signed
 * file, and send its bytes; Start turns any exception from a handler into a [HATA] answer when it
 * can write one.
 */
using EReceteDeneme.Model;
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Text;
using System.Xml.Serialization;
using draleVio.ERecete.ReceteServis;
using draleVio.ERecete.YardimciServis;
using System.Configuration;
using System.Net;

namespace EReceteDeneme.Business
{
	public class Process
	{
		/// <summary>
		/// Set by Start for each request file from whether the bracketed test token appears in it.
		/// GenerateService reads it only while building the clients, so it decides the endpoints
		/// only for the request that performs the first successful build.
		/// </summary>
		bool Test = false;

		/// <summary>
		/// Becomes true only after both clients have opened. If building or opening throws, it
		/// stays false and the next request tries again with its own credentials.
		/// </summary>
		bool _generated = false;
		/// <summary>
		/// Client for the drug list, diagnosis and active substance operations; null until
		/// GenerateService succeeds.
		/// </summary>
		draleVio.ERecete.YardimciServis.SaglikTesisiYardimciIslemleriClient servis = null;
		/// <summary>
		/// Client for prescription entry, query, delete, note, diagnosis and signed operations;
		/// built on the same binding as servis.
		/// </summary>
		draleVio.ERecete.ReceteServis.SaglikTesisiReceteIslemleriClient servisRecete = null;
		/// <summary>
		/// Builds and opens both clients at most once per successful build. The user name and
		/// password from the first successful call stay in use for every later request, because the
		/// guard skips the whole body; the facility code parameter takes no part in the build.
		/// </summary>
		private void GenerateService(string kullaniciAdi, string kullaniciSifre, string tesisKodu)
		{
			if (!_generated)
			{
				// This setting applies to every HTTPS connection the process makes through
				// ServicePointManager, not only to these two clients.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				// Elements are added in the order security, message encoding, transport; a custom
				// binding needs its transport element last and the encoding just before it.
				CustomBinding binding = new CustomBinding();
				// Open, close, send and receive each time out after 30 seconds.
				binding.CloseTimeout = new TimeSpan(0, 0, 30);
				binding.OpenTimeout = new TimeSpan(0, 0, 30);
				binding.ReceiveTimeout = new TimeSpan(0, 0, 30);
				binding.SendTimeout = new TimeSpan(0, 0, 30);

				// User name and password travel in the SOAP security header over the HTTPS
				// transport. The settings below accept responses that carry no security header,
				// accept the header elements in any order, send no timestamp, and use the
				// WS-Security 1.0 message format with the Basic Security Profile.
				TransportSecurityBindingElement transportSecurityElement = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
				transportSecurityElement.EnableUnsecuredResponse = true;
				transportSecurityElement.SecurityHeaderLayout = SecurityHeaderLayout.Lax;
				transportSecurityElement.IncludeTimestamp = false;
				transportSecurityElement.AllowInsecureTransport = true;
				transportSecurityElement.KeyEntropyMode = SecurityKeyEntropyMode.CombinedEntropy;
				transportSecurityElement.MessageSecurityVersion = MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10;

				binding.Elements.Add(transportSecurityElement);

				// Messages are SOAP 1.1 with WS-Addressing 1.0 headers, written as UTF-8.
				TextMessageEncodingBindingElement bindingElement = new TextMessageEncodingBindingElement();
				bindingElement.MaxReadPoolSize = 64;
				bindingElement.MaxWritePoolSize = 16;
				bindingElement.MessageVersion = MessageVersion.Soap11WSAddressing10;
				bindingElement.WriteEncoding = Encoding.UTF8;

				// Replaces the default quotas. String content is unlimited, while array length,
				// bytes per read, name table size and nesting depth (32) keep fixed caps that a
				// deeper or larger answer would exceed.
				bindingElement.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
				bindingElement.ReaderQuotas.MaxStringContentLength = int.MaxValue;
				bindingElement.ReaderQuotas.MaxArrayLength = 16384;
				bindingElement.ReaderQuotas.MaxBytesPerRead = 20480;
				bindingElement.ReaderQuotas.MaxNameTableCharCount = 16384;
				bindingElement.ReaderQuotas.MaxDepth = 32;

				binding.Elements.Add(bindingElement);

				HttpsTransportBindingElement httpsBindingElement = new HttpsTransportBindingElement();
				// Accepts answers up to 999,999,999 bytes (about 953 MB), accepts compressed
				// responses and keeps cookies between calls.
				httpsBindingElement.MaxReceivedMessageSize = 999999999;
				httpsBindingElement.AllowCookies = true;
				httpsBindingElement.DecompressionEnabled = true;
				// When the Customer app setting contains "RALDALIX" (the comparison ignores case),
				// the transport element is replaced by one that sends through a fixed proxy
				// instead of the system default proxy. The earlier settings are repeated because
				// this is a fresh object.
				if (ConfigurationManager.AppSettings["Customer"]?.ToUpperInvariant().Contains("RALDALIX") == true)
				{
					httpsBindingElement = new HttpsTransportBindingElement();
					httpsBindingElement.MaxReceivedMessageSize = 999999999;
					httpsBindingElement.AllowCookies = true;
					httpsBindingElement.DecompressionEnabled = true;
					httpsBindingElement.UseDefaultWebProxy = false; // önemli
					httpsBindingElement.BypassProxyOnLocal = false;
					httpsBindingElement.ProxyAddress = new Uri("http://10.126.254.3:8000/"); // proxy adresiniz
					httpsBindingElement.KeepAliveEnabled = true;
				}

				// Whichever transport element was chosen above becomes the last element of the
				// binding.
				binding.Elements.Add(httpsBindingElement);

				// An app setting replaces each default endpoint when the key is present. An empty
				// value is passed on as it is, and the Uri constructor then throws.
				string URLYardimici = ConfigurationManager.AppSettings["URLYardimici"] == null ? "https://medeczane.sgk.gov.tr/medula/eczane/saglikTesisiYardimciIslemleriWS" : ConfigurationManager.AppSettings["URLYardimici"];
				string URLRecete = ConfigurationManager.AppSettings["URLRecete"] == null ? "https://medeczane.sgk.gov.tr/medula/eczane/saglikTesisiReceteIslemleriWS" : ConfigurationManager.AppSettings["URLRecete"];
				// The test flag overrides both the app settings and the defaults.
				if (Test)
				{
					URLYardimici = "https://sgkt.sgk.gov.tr/medula/eczane/saglikTesisiYardimciIslemleriWS";
					URLRecete = "https://sgkt.sgk.gov.tr/medula/eczane/saglikTesisiReceteIslemleriWS";
				}

				// Open is called here, before _generated is set, so a channel failure surfaces
				// during the build and the build is retried on the next request.
				servis = new draleVio.ERecete.YardimciServis.SaglikTesisiYardimciIslemleriClient(binding, new System.ServiceModel.EndpointAddress(new Uri(URLYardimici)));
				servis.ClientCredentials.UserName.UserName = kullaniciAdi;
				servis.ClientCredentials.UserName.Password = kullaniciSifre;
				servis.Open();

				// The prescription client opens second. If its Open fails after the first client
				// opened, the next build creates fresh clients for both.
				servisRecete = new draleVio.ERecete.ReceteServis.SaglikTesisiReceteIslemleriClient(binding, new System.ServiceModel.EndpointAddress(new Uri(URLRecete)));
				servisRecete.ClientCredentials.UserName.UserName = kullaniciAdi;
				servisRecete.ClientCredentials.UserName.Password = kullaniciSifre;
				servisRecete.Open();

				_generated = true;
			}
		}

		/// <summary>
		/// Writes a successful result as an answer file. Example: C:\X\Sorgu\a.srg maps to
		/// C:\X\Cevap\a.tmp, which is written and then renamed to C:\X\Cevap\a.cvp, so the answer
		/// appears under its final name only once it is complete.
		/// </summary>
		private void ProcessResponse<T>(string queryfile, T nesne)
		{
			string path = queryfile.Replace(".srg", ".tmp").Replace(@"\Sorgu\", @"\Cevap\");
			// Stale files from an earlier run are removed first, because File.Move throws when the
			// target name already exists.
			if (File.Exists(path))
			{
				File.Delete(path);
			}

			if (File.Exists(path.Replace(".tmp", ".cvp")))
			{
				File.Delete(path.Replace(".tmp", ".cvp"));
			}

			// The answer body is a [OK] marker line followed by the XML serialization of the
			// service response type T.
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			TextWriter textWriter = new StreamWriter(path);
			textWriter.WriteLine("[OK]");
			serializer.Serialize(textWriter, nesne);
			textWriter.Close();

			// Renaming is the last write step, so a reader watching for .cvp files never sees a
			// partial answer.
			File.Move(path, path.Replace(".tmp", ".cvp"));
			// The request file is removed only after the answer exists. A failed delete is
			// ignored, so the answer still stands.
			if (File.Exists(queryfile))
			{
				try
				{
					File.Delete(queryfile);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}
		/// <summary>
		/// Uses the same .tmp-then-.cvp sequence as the generic overload, but the body is a [HATA]
		/// marker line followed by the given message.
		/// </summary>
		private void ProcessResponse(string queryfile, string hataMesaji)
		{
			string path = queryfile.Replace(".srg", ".tmp").Replace(@"\Sorgu\", @"\Cevap\");
			if (File.Exists(path))
			{
				File.Delete(path);
			}

			if (File.Exists(path.Replace(".tmp", ".cvp")))
			{
				File.Delete(path.Replace(".tmp", ".cvp"));
			}

			TextWriter textWriter = new StreamWriter(path);
			textWriter.WriteLine("[HATA]");
			textWriter.WriteLine(hataMesaji);
			textWriter.Close();

			File.Move(path, path.Replace(".tmp", ".cvp"));
			if (File.Exists(queryfile))
			{
				try
				{
					File.Delete(queryfile);
				}
				catch (Exception)
				{
					// ignored
				}
			}
		}

		/// <summary>
		/// Handles one request file: it reads the file, sets the test flag and dispatches on the
		/// operation code. Nothing is written when the file has four lines or fewer, or when the
		/// code matches no case; the request file then stays where it is.
		/// </summary>
		public void Start(string file)
		{
			try
			{
				// Tabs and line feeds are dropped and lines are split on carriage returns, so CR
				// LF and CR line ends both work. Example: [A] CR LF [B] becomes [A] CR [B] and
				// splits into [A] and [B]. A file with only LF line ends collapses to one line and
				// is ignored.
				string srgData = File.ReadAllText(file).Replace("\t", "").Replace("\n", "");
				string[] srgPart = srgData.Split('\r');
				if (srgPart.Length > 3)
				{
					// The token counts wherever it appears in the file, not only on a particular
					// line.
					Test = srgData.Contains("[99999999990]");

					// Spaces and brackets are stripped from the first line, so [ AKTIFILACLISTESI
					// ] still matches. The comparison is case-sensitive.
					string islemKodu = srgPart[0].Replace(" ", "").Replace("\r", "").Replace("[", "").Replace("]", "").Trim();
					switch (islemKodu)
					{
						case "AKTIFILACLISTESI":
							AktifIlacListesi(file);
							break;
						case "YURTDISIILACLISTESISORGULA":
							YurtdisiIlacListesiSorgula(file);
							break;
						case "KIRMIZIRECETEILACLISTESISORGULA":
							KirmiziReceteIlacListesiSorgula(file);
							break;
						case "KIRMIZIRECETEYURTDISIILACLISTESISORGULA":
							KirmiziReceteYurtdisiIlacListesiSorgula(file);
							break;
						case "TURUNCURECETEILACLISTESISORGULA":
							TuruncuReceteIlacListesiSorgula(file);
							break;
						case "TURUNCURECETEYURTDISIILACLISTESISORGULA":
							TuruncuReceteYurtdisiIlacListesiSorgula(file);
							break;
						case "NORMALRECETEILACSORGULA":
							NormalReceteIlacSorgula(file);
							break;
						case "NORMALRECETEYURTDISIILACLISTESISORGULA":
							NormalReceteYurtdisiIlacListesiSorgula(file);
							break;
						case "RAPORTESHISSORGULA":
							RaporTeshisSorgula(file);
							break;
						case "ETKINMADDELISTESISORGULA":
							EtkinMaddeListesiSorgula(file);
							break;
						case "ETKINMADDESUTLISTESISORGULA":
							EtkinMaddeSutListesiSorgula(file);
							break;
						case "MORRECETEILACLISTESISORGULA":
							MorReceteIlacListesiSorgula(file);
							break;
						case "MORRECETEYURTDISIILACSORGULA":
							MorReceteYurtdisiIlacSorgula(file);
							break;
						case "YESILRECETEILACLISTESISORGULA":
							YesilReceteIlacListesiSorgula(file);
							break;
						case "PASIFILACLISTESISORGULA":
							PasifIlacListesiSorgula(file);
							break;
						case "PASIFYURTDISIILACLISTESISORGULA":
							PasifYurtdisiIlacListesiSorgula(file);
							break;
						case "ILACETKINMADDESORGULA":
							IlacEtkinMaddeSorgula(file);
							break;
						case "ERECETEGONDER":
							EReceteGonder(file);
							break;
						// Both ERECETESIL and IMZALIERECETESIL go to the signed delete.
						case "ERECETESIL":
							ImzaliEReceteSil(file);
							break;
						case "ERECETEACIKLAMAEKLE":
							EReceteAciklamaEkle(file);
							break;
						case "ERECETEILACACIKLAMAEKLE":
							EReceteIlacAciklamaEkle(file);
							break;
						case "ERECETELISTESORGU":
							EReceteListeSorgu(file);
							break;
						case "ERECETESORGULA":
							EReceteSorgula(file);
							break;
						case "ERECETETANIEKLE":
							EReceteTaniEkle(file);
							break;
						case "IMZALIERECETEGONDER":
							ImzaliEReceteGonder(file);
							break;
						case "IMZALIERECETESIL":
							ImzaliEReceteSil(file);
							break;
						case "IMZALIERECETETANIEKLE":
							ImzaliEReceteTaniEkle(file);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Builds a [HATA] answer from the exception: its message and stack trace, then the
				// inner exception's message and, when there is a second level, that level's
				// message plus the first inner exception's stack trace.
				try
				{
					StringBuilder sb = new StringBuilder();
					sb.AppendLine("[HATA]");
					sb.AppendLine("İşleminiz gerçekleştirilemedi !");
					sb.AppendLine(ex.Message);
					sb.AppendLine(ex.StackTrace.ToString());
					if (ex.InnerException != null)
					{
						sb.AppendLine(ex.InnerException.Message);
						if (ex.InnerException.InnerException != null)
						{
							sb.AppendLine(ex.InnerException.InnerException.Message);
							sb.AppendLine(ex.InnerException.StackTrace.ToString());
						}
					}
					// Unlike ProcessResponse, this writes straight to the .cvp name with no .tmp
					// step, and WriteAllText overwrites any existing answer.
					string CevapFile = file.Replace(".srg", ".cvp").Replace(@"\Sorgu\", @"\Cevap\");
					File.WriteAllText(CevapFile, sb.ToString());
					if (File.Exists(file))
					{
						try
						{
							File.Delete(file);
						}
						catch (Exception)
						{
							// ignored
						}
					}
				}
				catch (Exception) { }
			}
		}

		/// <summary>
		/// Request lines after the code: 1 user name, 2 password, 3 facility code, 4 transaction
		/// date, 5 doctor identity number, each with its brackets removed. A file shorter than six
		/// lines, or facility and doctor values that do not parse as int and long, throw, and Start
		/// writes that as a [HATA] answer.
		/// </summary>
		public void AktifIlacListesi(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			// Only square brackets are removed, so any spaces around a value stay in it. int.Parse
			// and long.Parse accept leading and trailing whitespace, but the user name and
			// password are used exactly as read.
			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			// These credentials take effect only if this call performs the first successful build
			// on this instance.
			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			// The date is passed through as the string from the file, with no parsing.
			ilacListesiSorguCevapDVO response = servis.aktifIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads the same five fields as AktifIlacListesi and sends them to the foreign drug list
		/// operation.
		/// </summary>
		public void YurtdisiIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.aktifYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields and request shape; calls the red prescription drug list operation.
		/// </summary>
		public void KirmiziReceteIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.kirmiziReceteIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields; calls the foreign drug list operation for red prescriptions.
		/// </summary>
		public void KirmiziReceteYurtdisiIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.kirmiziReceteYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields; calls the orange prescription drug list operation.
		/// </summary>
		public void TuruncuReceteIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.turuncuReceteIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields; calls the foreign drug list operation for orange prescriptions.
		/// </summary>
		public void TuruncuReceteYurtdisiIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.turuncuReceteYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields; calls the normal prescription drug list operation.
		/// </summary>
		public void NormalReceteIlacSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.normalReceteIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Same fields; calls the foreign drug list operation for normal prescriptions.
		/// </summary>
		public void NormalReceteYurtdisiIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.normalReceteYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});

			ProcessResponse(file, response);
		}
		/// <summary>
		/// Requires the date line to exist but sends only the facility and doctor numbers.
		/// </summary>
		public void RaporTeshisSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			raporTeshisListesiSorguCevapDVO response = servis.raporTeshisListesiSorgula(new raporTeshisListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo)
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads five fields and sends only the facility and doctor numbers to the active substance
		/// list operation.
		/// </summary>
		public void EtkinMaddeListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			etkinMaddeListesiSorguCevapDVO response = servis.etkinMaddeListesiSorgula(new etkinMaddeListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo)
			});
			ProcessResponse(file, response);
		}
		public void EtkinMaddeSutListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string etkinMaddeKodu = srgPart[6].Replace("[", "").Replace("]", "");
			string raporTarihi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			etkinMaddeSutListesiSorguCevapDVO response = servis.etkinMaddeSutListesiSorgula(new etkinMaddeSutListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				etkinMaddeKodu = etkinMaddeKodu,
				raporTarihi = raporTarihi
			});
			ProcessResponse(file, response);
		}
		public void MorReceteIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.morReceteIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads eight lines like MorReceteIlacListesiSorgula and sends the same three fields to
		/// the foreign drug operation for purple prescriptions.
		/// </summary>
		public void MorReceteYurtdisiIlacSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.morReceteYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads eight lines and sends facility, doctor number and date to the green prescription
		/// drug list operation.
		/// </summary>
		public void YesilReceteIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.yesilReceteIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads eight lines and sends facility, doctor number and date to the passive drug list
		/// operation.
		/// </summary>
		public void PasifIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.pasifIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Reads eight lines and sends facility, doctor number and date to the passive foreign drug
		/// list operation.
		/// </summary>
		public void PasifYurtdisiIlacListesiSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ilacListesiSorguCevapDVO response = servis.pasifYurtdisiIlacListesiSorgula(new ilacListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo),
				islemTarihi = islemTarihi
			});
			ProcessResponse(file, response);
		}
		/// <summary>
		/// Calls the same active substance list operation as EtkinMaddeListesiSorgula, but requires
		/// eight lines to be present.
		/// </summary>
		public void IlacEtkinMaddeSorgula(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string islemTarihi = srgPart[4].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[5].Replace("[", "").Replace("]", "");
			string geriOdemeTarihi = srgPart[6].Replace("[", "").Replace("]", "");
			string raporAlicakMi = srgPart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			etkinMaddeListesiSorguCevapDVO response = servis.etkinMaddeListesiSorgula(new etkinMaddeListesiSorguIstekDVO
			{
				tesisKodu = int.Parse(tesisKodu),
				doktorTcKimlikNo = long.Parse(doktorTcKimlikNo)
			});
			ProcessResponse(file, response);
		}

		public void EReceteGonder(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			StringBuilder sb = new StringBuilder();
			// AppendLine puts back the line breaks the split removed. Tabs were stripped from the
			// whole file earlier, including any inside XML text values.
			for (int i = 4; i < filePart.Length; i++)
			{
				sb.AppendLine(filePart[i]);
			}

			XmlSerializer serializer = new XmlSerializer(typeof(EReceteBilgisi));

			EReceteBilgisi EReceteBilgisi = null;
			using (TextReader reader = new StringReader(sb.ToString()))
			{
				// Malformed XML makes Deserialize throw InvalidOperationException, which Start
				// writes as a [HATA] answer.
				EReceteBilgisi = (EReceteBilgisi)serializer.Deserialize(reader);
			}


			if (EReceteBilgisi != null)
			{
				draleVio.ERecete.ReceteServis.ereceteIlacDVO[] ilaclar = null;
				// Each output array is created only when its input list has items; a missing or
				// empty list stays null in the request. Example: two drugs where only the first
				// has one note give ilaclar of length 2, with a one-element note list on the first
				// drug and null on the second.
				if (EReceteBilgisi.EReceteIlacBilgisi?.Length > 0)
				{
					ilaclar = new draleVio.ERecete.ReceteServis.ereceteIlacDVO[EReceteBilgisi.EReceteIlacBilgisi.Length];
					int ilacIndex = 0;
					foreach (EReceteIlacBilgisi ilacBilgisi in EReceteBilgisi.EReceteIlacBilgisi)
					{
						// A missing drug name is sent as an empty string; the other drug fields
						// are copied unchanged.
						ilaclar[ilacIndex] = new draleVio.ERecete.ReceteServis.ereceteIlacDVO
						{
							adet = ilacBilgisi.Adet,
							barkod = ilacBilgisi.Barkod,
							geriOdemeKapsaminda = ilacBilgisi.GeriOdemeKapsaminda,
							ilacAdi = ilacBilgisi.IlacAdi ?? "",
							kullanimDoz1 = ilacBilgisi.Doz1,
							kullanimDoz2 = ilacBilgisi.Doz2,
							kullanimPeriyot = ilacBilgisi.Periyodu,
							kullanimPeriyotBirimi = ilacBilgisi.PeriyotBirimi,
							kullanimSekli = ilacBilgisi.KullanimSekli
						};
						if (ilacBilgisi.Aciklama != null)
						{
							if (ilacBilgisi.Aciklama.Length > 0)
							{
								ilaclar[ilacIndex].ereceteIlacAciklamaListesi = new draleVio.ERecete.ReceteServis.ereceteIlacAciklamaDVO[ilacBilgisi.Aciklama.Length];
								int ilacAciklamaSayisi = 0;
								foreach (EReceteAciklamaBilgisi ilacAciklamasi in ilacBilgisi.Aciklama)
								{
									ilaclar[ilacIndex].ereceteIlacAciklamaListesi[ilacAciklamaSayisi] = new draleVio.ERecete.ReceteServis.ereceteIlacAciklamaDVO();
									ilaclar[ilacIndex].ereceteIlacAciklamaListesi[ilacAciklamaSayisi].aciklama = ilacAciklamasi.Aciklama;
									ilaclar[ilacIndex].ereceteIlacAciklamaListesi[ilacAciklamaSayisi].aciklamaTuru = ilacAciklamasi.Turu;
									ilacAciklamaSayisi++;
								}
							}
						}

						ilacIndex++;
					}
				}

				draleVio.ERecete.ReceteServis.ereceteTaniDVO[] teshisler = null;
				if (EReceteBilgisi.EReceteTaniBilgisi != null)
				{
					if (EReceteBilgisi.EReceteTaniBilgisi.Length > 0)
					{
						teshisler = new draleVio.ERecete.ReceteServis.ereceteTaniDVO[EReceteBilgisi.EReceteTaniBilgisi.Length];
						int teshisIndex = 0;
						foreach (EReceteTaniBilgisi taniBilgisi in EReceteBilgisi.EReceteTaniBilgisi)
						{
							teshisler[teshisIndex] = new draleVio.ERecete.ReceteServis.ereceteTaniDVO();
							teshisler[teshisIndex].taniAdi = taniBilgisi.Adi;
							teshisler[teshisIndex].taniKodu = taniBilgisi.Kodu;
							teshisIndex++;
						}
					}
				}

				draleVio.ERecete.ReceteServis.ereceteAciklamaDVO[] aciklamalar = null;
				if (EReceteBilgisi.EReceteAciklamaBilgisi != null)
				{
					if (EReceteBilgisi.EReceteAciklamaBilgisi.Length > 0)
					{
						aciklamalar = new draleVio.ERecete.ReceteServis.ereceteAciklamaDVO[EReceteBilgisi.EReceteAciklamaBilgisi.Length];
						int aciklamaIndex = 0;
						foreach (EReceteAciklamaBilgisi aciklamaBilgisi in EReceteBilgisi.EReceteAciklamaBilgisi)
						{
							aciklamalar[aciklamaIndex] = new draleVio.ERecete.ReceteServis.ereceteAciklamaDVO();
							aciklamalar[aciklamaIndex].aciklama = aciklamaBilgisi.Aciklama;
							aciklamalar[aciklamaIndex].aciklamaTuru = aciklamaBilgisi.Turu;
							aciklamaIndex++;
						}
					}
				}

				ereceteDVO receteDVO = new draleVio.ERecete.ReceteServis.ereceteDVO
				{
					tesisKodu = EReceteBilgisi.TesisKodu,
					doktorBransKodu = EReceteBilgisi.DoktorBransKodu,
					doktorSertifikaKodu = EReceteBilgisi.DoktorSertifikaKodu,
					tcKimlikNo = EReceteBilgisi.TcKimlikNo,
					doktorTcKimlikNo = EReceteBilgisi.DoktorTcKimlikNo,
					ereceteNo = EReceteBilgisi.EReceteNo,
					protokolNo = EReceteBilgisi.ProtokolNo,
					provizyonTipi = EReceteBilgisi.ProvizyonTipi,
					receteTarihi = EReceteBilgisi.ReceteTarihi,
					receteAltTuru = EReceteBilgisi.ReceteAltTuru,
					receteTuru = EReceteBilgisi.ReceteTuru,
					takipNo = EReceteBilgisi.TakipNo,
					doktorAdi = EReceteBilgisi.DoktorAdi,
					doktorSoyadi = EReceteBilgisi.DoktorSoyadi,
					seriNo = EReceteBilgisi.SeriNo,
					ereceteIlacListesi = ilaclar,
					ereceteTaniListesi = teshisler,
					ereceteAciklamaListesi = aciklamalar
				};

				ereceteGirisIstekDVO eReceteGirisIstekDVO = new draleVio.ERecete.ReceteServis.ereceteGirisIstekDVO
				{
					doktorTcKimlikNo = EReceteBilgisi.DoktorTcKimlikNo,
					tesisKodu = EReceteBilgisi.TesisKodu,
					ereceteDVO = receteDVO
				};
				// Called with the user name before the prescription is sent, so it runs even if
				// the service call then throws.
				EReceteDeneme.Google.DatastoreHelper.SendTCKimlik(kullaniciAdi);

				ereceteGirisCevapDVO cevap = servisRecete.ereceteGiris(eReceteGirisIstekDVO);

				// The entry result, whatever it contains, is written as an [OK] answer with the
				// serialized response.
				ProcessResponse(file, cevap);
			}
		}
		public void EReceteSil(string file)
		{
			string srgData = File.ReadAllText(file);
			string[] srgPart = srgData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = srgPart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = srgPart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = srgPart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = srgPart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = srgPart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteSilCevapDVO cevap = servisRecete.ereceteSil(new ereceteSilIstekDVO
			{
				ereceteNo = ereceteNo,
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu)
			});
			ProcessResponse(file, cevap);
		}
		/// <summary>
		/// Signed delete: fills an XML template with the request's facility code, doctor number and
		/// prescription number, lets the signing form sign it, and sends the signed bytes. A
		/// signing that does not return OK becomes a [HATA] answer.
		/// </summary>
		public void ImzaliEReceteSil(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			String SIL_IMZA = @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""yes""?><imzaliEreceteSilBilgisi>
<tesisKodu>11069904</tesisKodu>
<doktorTcKimlikNo>99999999990</doktorTcKimlikNo>
<ereceteNo>63R</ereceteNo>
</imzaliEreceteSilBilgisi>";

			// Each Replace swaps a template placeholder for a request value by plain text match.
			SIL_IMZA = SIL_IMZA.Replace("11069904", tesisKodu);
			SIL_IMZA = SIL_IMZA.Replace("99999999990", doktorTcKimlikNo);
			SIL_IMZA = SIL_IMZA.Replace("63R", ereceteNo);

			// The unsigned file goes in the entry executable's folder and is named after the
			// milliseconds since midnight, with the decimal separator turned into an underscore.
			// Example: 45296789.25 ms gives 45296789_25.tmp.
			string EReceteFileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location.Replace(@"draleVio.exe", "")) + @"\" + DateTime.Now.TimeOfDay.TotalMilliseconds.ToString().Replace(",", "_").Replace(".", "_") + ".tmp";
			if (File.Exists(EReceteFileName))
			{
				File.Delete(EReceteFileName);
			}

			File.WriteAllText(EReceteFileName, SIL_IMZA);

			// IslemYap runs the signing step. On OK, SignResult.msj holds the path of the signed
			// file, which is read as text and sent as UTF-8 bytes; otherwise msj, when not empty,
			// is appended to the error text.
			EReceteDeneme.EImza.Forms.FrmImzala frmImzala = new EReceteDeneme.EImza.Forms.FrmImzala(EReceteFileName);

			if (frmImzala.IslemYap() == System.Windows.Forms.DialogResult.OK)
			{
				// This request takes the facility code, doctor number and version as strings,
				// while the signed entry request below takes numbers.
				imzaliEreceteSilCevapDVO cevap = servisRecete.imzaliEreceteSil(new imzaliEreceteSilIstekDVO
				{
					doktorTcKimlikNo = doktorTcKimlikNo,
					tesisKodu = tesisKodu,
					imzaliEreceteSil = Encoding.UTF8.GetBytes(File.ReadAllText(frmImzala.SignResult.msj)),
					surumNumarasi = "1"
				});

				// 2025-10-27: Reçete başarıyla silinmiş ise doktorun TC No sunu google datastore e gönderelim
				EReceteDeneme.Google.DatastoreHelper.SendTCKimlik(kullaniciAdi);

				ProcessResponse(file, cevap);
			}
			else
			{
				// 2025-12-10: İmza başarısız olduğunda doğru mesajı göster
				string errorMsg = "E-Reçete Sil İmzalama işlemi gerçekleştirilemedi !";
				if (!string.IsNullOrEmpty(frmImzala?.SignResult?.msj))
					errorMsg += "\r\n" + frmImzala.SignResult.msj;
				ProcessResponse(file, errorMsg);
			}

			// The unsigned file is removed after either outcome, as long as nothing above threw.
			if (File.Exists(EReceteFileName))
			{
				File.Delete(EReceteFileName);
			}
		}
		public void EReceteAciklamaEkle(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");
			string aciklamaTuru = filePart[6].Replace("[", "").Replace("]", "");
			string aciklama = filePart[7].Replace("[", "").Replace("]", "");
			for (int i = 8; i < filePart.Length; i++)
			{
				aciklama += "\r\n" + filePart[i];
			}

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteAciklamaEkleCevapDVO cevap = servisRecete.ereceteAciklamaEkle(new ereceteAciklamaEkleIstekDVO
			{
				ereceteNo = ereceteNo,
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu),
				ereceteAciklamaDVO = new draleVio.ERecete.ReceteServis.ereceteAciklamaDVO
				{
					aciklamaTuru = Convert.ToInt32(aciklamaTuru),
					aciklama = aciklama
				}
			});
			ProcessResponse(file, cevap);
		}
		public void EReceteIlacAciklamaEkle(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");
			string barkod = filePart[6].Replace("[", "").Replace("]", "");
			string aciklamaTuru = filePart[7].Replace("[", "").Replace("]", "");
			string aciklama = filePart[8].Replace("[", "").Replace("]", "");
			for (int i = 9; i < filePart.Length; i++)
			{
				aciklama += "\r\n" + filePart[i];
			}

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteIlacAciklamaEkleCevapDVO cevap = servisRecete.ereceteIlacAciklamaEkle(new ereceteIlacAciklamaEkleIstekDVO
			{
				ereceteNo = ereceteNo,
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu),
				barkod = Convert.ToInt64(barkod),
				ereceteIlacAciklamaDVO = new draleVio.ERecete.ReceteServis.ereceteIlacAciklamaDVO
				{
					aciklamaTuru = Convert.ToInt32(aciklamaTuru),
					aciklama = aciklama
				}
			});
			ProcessResponse(file, cevap);
		}
		public void EReceteListeSorgu(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string hastaTcKimlikNo = filePart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteListeSorguCevapDVO cevap = servisRecete.ereceteListeSorgu(new ereceteListeSorguIstekDVO
			{
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu),
				hastaTcKimlikNo = Convert.ToInt64(hastaTcKimlikNo)
			});
			ProcessResponse(file, cevap);
		}
		public void EReceteSorgula(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteSorguCevapDVO cevap = servisRecete.ereceteSorgula(new ereceteSorguIstekDVO
			{
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu),
				ereceteNo = ereceteNo
			});
			ProcessResponse(file, cevap);
		}

		public void EReceteTaniEkle(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");
			string taniKodu = filePart[6].Replace("[", "").Replace("]", "");
			string taniAdi = filePart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			ereceteTaniEkleCevapDVO cevap = servisRecete.ereceteTaniEkle(new ereceteTaniEkleIstekDVO
			{
				doktorTcKimlikNo = Convert.ToInt64(doktorTcKimlikNo),
				tesisKodu = Convert.ToInt32(tesisKodu),
				ereceteNo = ereceteNo,
				ereceteTaniDVO = new draleVio.ERecete.ReceteServis.ereceteTaniDVO
				{
					taniKodu = taniKodu,
					taniAdi = taniAdi
				}
			});
			ProcessResponse(file, cevap);
		}
		/// <summary>
		/// Lines from 4 on form the prescription XML. It is deserialized only to check that it
		/// parses; the raw rejoined text is then written to a file for signing, and the signed file
		/// is sent.
		/// </summary>
		public void ImzaliEReceteGonder(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);
			StringBuilder sb = new StringBuilder();
			for (int i = 4; i < filePart.Length; i++)
			{
				sb.AppendLine(filePart[i]);
			}

			XmlSerializer serializer = new XmlSerializer(typeof(EReceteBilgisi));

			EReceteBilgisi EReceteBilgisi = null;
			using (TextReader reader = new StringReader(sb.ToString()))
			{
				EReceteBilgisi = (EReceteBilgisi)serializer.Deserialize(reader);
			}
			if (EReceteBilgisi != null)
			{
				// Uses the same folder and time-of-day naming as the signed delete.
				string EReceteFileName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location.Replace(@"draleVio.exe", "")) + @"\" + DateTime.Now.TimeOfDay.TotalMilliseconds.ToString().Replace(",", "_").Replace(".", "_") + ".tmp";
				if (File.Exists(EReceteFileName))
				{
					File.Delete(EReceteFileName);
				}

				// The rejoined request text is what gets signed, not a reserialized copy of the
				// object.
				File.WriteAllText(EReceteFileName, sb.ToString());

				EReceteDeneme.EImza.Forms.FrmImzala frmImzala = new EReceteDeneme.EImza.Forms.FrmImzala(EReceteFileName);

				if (frmImzala.IslemYap() == System.Windows.Forms.DialogResult.OK)
				{
					// The doctor number sent is parsed from the user-name line, so that line must
					// be numeric. surumNumarasi is sent as 1.
					imzaliEreceteGirisCevapDVO cevap = servisRecete.imzaliEreceteGiris(new imzaliEreceteGirisIstekDVO
					{
						tesisKodu = Convert.ToInt32(tesisKodu),
						doktorTcKimlikNo = Convert.ToInt64(kullaniciAdi),
						surumNumarasi = 1,
						imzaliErecete = Encoding.UTF8.GetBytes(File.ReadAllText(frmImzala.SignResult.msj))
					});

					// 2025-10-27: Reçete başarıyla gönderilmiş ise doktorun TC No sunu google datastore e gönderelim
					EReceteDeneme.Google.DatastoreHelper.SendTCKimlik(kullaniciAdi);

					ProcessResponse(file, cevap);
				}
				else
				{
					// 2025-12-10: İmza başarısız olduğunda doğru mesajı göster
					string errorMsg = "İmzalama işlemi gerçekleştirilemedi !";
					if (!string.IsNullOrEmpty(frmImzala?.SignResult?.msj))
						errorMsg += "\r\n" + frmImzala.SignResult.msj;
					ProcessResponse(file, errorMsg);
				}

				// The unsigned file is removed after either outcome of the signing step.
				if (File.Exists(EReceteFileName))
				{
					File.Delete(EReceteFileName);
				}
			}
			else
			{
				// Reached only when deserialization returns null. Malformed XML throws earlier and
				// is reported by Start instead.
				ProcessResponse(file, "Gönderdiğiniz XML formatı hatalıdır !");
			}
		}
		public void ImzaliEReceteTaniEkle(string file)
		{
			string fileData = File.ReadAllText(file);
			string[] filePart = fileData.Replace("\t", "").Replace("\n", "").Split('\r');

			string kullaniciAdi = filePart[1].Replace("[", "").Replace("]", "");
			string kullaniciSifre = filePart[2].Replace("[", "").Replace("]", "");
			string tesisKodu = filePart[3].Replace("[", "").Replace("]", "");
			string doktorTcKimlikNo = filePart[4].Replace("[", "").Replace("]", "");
			string ereceteNo = filePart[5].Replace("[", "").Replace("]", "");
			string ereceteTaniKodu = filePart[6].Replace("[", "").Replace("]", "");
			string ereceteTaniAdi = filePart[7].Replace("[", "").Replace("]", "");

			GenerateService(kullaniciAdi, kullaniciSifre, tesisKodu);

			draleVio.Model.ImzaliEreceteTaniBilgisi imzaliEreceteTaniBilgisi = new draleVio.Model.ImzaliEreceteTaniBilgisi();
			imzaliEreceteTaniBilgisi.DoktorTcKimlikNo = doktorTcKimlikNo;
			imzaliEreceteTaniBilgisi.EReceteNo = ereceteNo;
			imzaliEreceteTaniBilgisi.TesisKodu = tesisKodu;
			imzaliEreceteTaniBilgisi.EreceteTaniBilgisi = new draleVio.Model.EreceteTaniBilgisi[1];
			imzaliEreceteTaniBilgisi.EreceteTaniBilgisi[0] = new draleVio.Model.EreceteTaniBilgisi()
			{
				TaniKodu = ereceteTaniKodu,
				TaniAdi = ereceteTaniAdi
			};
			XmlSerializer serializer = new XmlSerializer(typeof(draleVio.Model.ImzaliEreceteTaniBilgisi));

			string MyXML = "";
			using (StringWriter writer = new StringWriter())
			{
				// OmitXmlDeclaration leaves the serialized root element as the start of the signed
				// text, with no XML header line.
				using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(writer, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
				{
					serializer.Serialize(xmlWriter, imzaliEreceteTaniBilgisi);
					MyXML = writer.ToString();
				}
			}

			// GetTempFileName creates an empty file with a unique name in the user's temp folder.
			// It is overwritten with the XML and removed at the end.
			string EReceteFileName = System.IO.Path.GetTempFileName();
			File.WriteAllText(EReceteFileName, MyXML);
			EReceteDeneme.EImza.Forms.FrmImzala frmImzala = new EReceteDeneme.EImza.Forms.FrmImzala(EReceteFileName);

			if (frmImzala.IslemYap() == System.Windows.Forms.DialogResult.OK)
			{
				imzaliEreceteGirisCevapDVO cevap = servisRecete.imzaliEreceteGiris(new imzaliEreceteGirisIstekDVO
				{
					tesisKodu = Convert.ToInt32(tesisKodu),
					doktorTcKimlikNo = Convert.ToInt64(kullaniciAdi),
					surumNumarasi = 1,					
					imzaliErecete = Encoding.UTF8.GetBytes(File.ReadAllText(frmImzala.SignResult.msj))
				});
				ProcessResponse(file, cevap);
			}
			else
			{
				// 2025-12-10: İmza başarısız olduğunda doğru mesajı göster
				string errorMsg = "İmzalama işlemi gerçekleştirilemedi !";
				if (!string.IsNullOrEmpty(frmImzala?.SignResult?.msj))
					errorMsg += "\r\n" + frmImzala.SignResult.msj;
				ProcessResponse(file, errorMsg);
			}

			if (File.Exists(EReceteFileName))
			{
				File.Delete(EReceteFileName);
			}
		}
	}
}
