using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Google.Apis.Auth.OAuth2;

namespace EReceteDeneme.Google
{
	/// <summary>
	/// Records the doctors who use the program in Google Cloud Datastore, through its REST API.
	/// </summary>
	public static class DatastoreHelper
	{
		/// <summary>
		/// Upserts the entity Doktor named by the doctor's ID number, with the ID and the UTC time
		/// of use. The settings DatastoreProjectId, DatastoreURL (default
		/// https://datastore.googleapis.com) and DatastoreKeyFile (a service-account key; without
		/// it no token is sent, as for the emulator) say where. Any failure is swallowed, so that
		/// it never stops a prescription.
		/// </summary>
		public static void SendTCKimlik(string tcKimlikNo)
		{
			try
			{
				string url = ConfigurationManager.AppSettings["DatastoreURL"] ?? "https://datastore.googleapis.com";
				string projectId = ConfigurationManager.AppSettings["DatastoreProjectId"];
				string keyFile = ConfigurationManager.AppSettings["DatastoreKeyFile"];

				string json = new JavaScriptSerializer().Serialize(new
				{
					mode = "NON_TRANSACTIONAL",
					mutations = new[]
					{
						new
						{
							upsert = new
							{
								key = new { path = new[] { new { kind = "Doktor", name = tcKimlikNo } } },
								properties = new
								{
									tcKimlikNo = new { stringValue = tcKimlikNo },
									kullanimZamani = new { timestampValue = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") }
								}
							}
						}
					}
				});

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + "/v1/projects/" + projectId + ":commit");
				request.Method = "POST";
				request.ContentType = "application/json";
				request.Timeout = 5000;
				request.ReadWriteTimeout = 5000;
				if (!string.IsNullOrEmpty(keyFile))
				{
					ITokenAccess credential = CredentialFactory.FromFile(keyFile, JsonCredentialParameters.ServiceAccountCredentialType).CreateScoped("https://www.googleapis.com/auth/datastore");
					string token = credential.GetAccessTokenForRequestAsync(null, new CancellationTokenSource(5000).Token).Result;
					request.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
				}

				byte[] body = Encoding.UTF8.GetBytes(json);
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(body, 0, body.Length);
				}
				request.GetResponse().Close();
			}
			catch (Exception)
			{
				// ignored
			}
		}
	}
}
