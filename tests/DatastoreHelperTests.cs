/*
 * These tests check that DatastoreHelper.SendTCKimlik posts one non-transactional upsert commit to
 * the Datastore address, and that it still returns promptly when nothing is listening there. The
 * first test stands up a local HttpListener that captures a single request while the call runs.
 * The second test runs the call with no listener at all and only times it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using EReceteDeneme.Google;
using Xunit;

namespace draleVio.Tests
{
	/// <summary>
	/// An HttpListener on the address that the test's App.config names stands in for Google
	/// Cloud Datastore.
	/// </summary>
	public class DatastoreHelperTests
	{
		[Fact]
		public async Task HekimTekCommitIstegiyleKaydedilir()
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:18089/");
			listener.Start();
			try
			{
				// The listener task accepts only one request and returns its method, path and
				// body, so any second request from SendTCKimlik would go unanswered.
				Task<Tuple<string, string>> istek = Task.Run(() =>
				{
					HttpListenerContext context = listener.GetContext();
					string govde = new StreamReader(context.Request.InputStream).ReadToEnd();
					context.Response.Close();
					return Tuple.Create(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath, govde);
				});

				DatastoreHelper.SendTCKimlik("12345678901");

				// The 10-second delay bounds the wait, so a call that never posts fails here
				// instead of blocking on GetContext indefinitely.
				Assert.Same(istek, await Task.WhenAny(istek, Task.Delay(10000)));
				Tuple<string, string> gelen = await istek;
				Assert.Equal("POST /v1/projects/test-projesi:commit", gelen.Item1);
				Assert.Contains("\"mode\":\"NON_TRANSACTIONAL\"", gelen.Item2);
				Assert.Contains("\"upsert\":{\"key\":{\"path\":[{\"kind\":\"Doktor\",\"name\":\"12345678901\"}]}", gelen.Item2);
			}
			finally
			{
				listener.Close();
			}
		}

		[Fact]
		public void SunucuYokkenHataVermedenDoner()
		{
			// Nothing listens on the address here, so the test passes only if SendTCKimlik returns
			// without throwing and within 10 seconds.
			Stopwatch sure = Stopwatch.StartNew();
			DatastoreHelper.SendTCKimlik("12345678901");
			Assert.True(sure.Elapsed < TimeSpan.FromSeconds(10));
		}
	}
}
