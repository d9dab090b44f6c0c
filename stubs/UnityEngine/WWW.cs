// Stands in for Unity 4's WWW, WWWForm and AssetBundle (UnityEngine): a real HTTP GET (POST with a WWWForm)
// through .NET's HttpClient, finished before the constructor returns, so it is done before the next frame.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

		string mText = "";
		byte[] mBytes = new byte[0];
		string mError;
		AssetBundle mAssetBundle;

		public WWW(string url)
		{
			Send(url, null);
		}

		public WWW(string url, WWWForm form)
		{
			Send(url, form);
		}

		void Send(string url, WWWForm form)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (form != null)
				{
					request.Content = new ByteArrayContent(form.data);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				using (HttpResponseMessage response = client.Send(request))
				{
					using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
					{
						response.Content.ReadAsStream().CopyTo(ms);
						mBytes = ms.ToArray();
					}
					mText = DecodeText(mBytes);
					if (!response.IsSuccessStatusCode)
						mError = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				mError = e.Message;
				mText = "";
				mBytes = new byte[0];
			}
		}

		static string DecodeText(byte[] b)
		{
			if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
				return Encoding.UTF8.GetString(b, 3, b.Length - 3);
			return Encoding.UTF8.GetString(b);
		}

		public string text { get { return mText; } }
		public byte[] bytes { get { return mBytes; } }
		public string error { get { return mError; } }
		public float progress { get { return 1f; } }
		public bool isDone { get { return true; } }
		public AssetBundle assetBundle { get { return mAssetBundle; } }

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			WWW www = new WWW(url);
			if (www.mError == null)
				www.mAssetBundle = new AssetBundle(www.mBytes);
			return www;
		}

		// Unity's form: like application/x-www-form-urlencoded, '+' for a space.
		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s).Replace("%20", "+");
		}

		public static string UnEscapeURL(string s)
		{
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		// The request body: name=value pairs joined by '&', each escaped with WWW.EscapeURL.
		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}

	// Holds the downloaded bytes; nothing is loaded out of it.
	public class AssetBundle : Object
	{
		internal byte[] bytes;

		internal AssetBundle(byte[] bytes)
		{
			this.bytes = bytes;
		}
	}
}
