// Stand-in for the FlickrNet library (the package is not served here): only the members that
// FlickrUploader calls. It speaks Flickr's REST shape (method calls answered by <rsp stat="...">)
// over HTTP to the service at BaseUri: the desktop frob authorization and the photo upload.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Xml;

namespace FlickrNet {
	public enum AuthLevel { Write }

	public enum HiddenFromSearch { Visible = 1, Hidden = 2 }

	public class Auth {
		public string Token { get; set; }
	}

	/// <summary>
	/// An error answered by the service.
	/// </summary>
	public class FlickrApiException : Exception {
		public FlickrApiException(string message) : base(message) { }
	}

	public class Flickr {
		private static readonly HttpClient client = new HttpClient();
		private readonly string apiKey;

		/// <summary>
		/// The shared secret is not used: the stand-in service checks no signatures.
		/// </summary>
		public Flickr(string apiKey, string sharedSecret) {
			this.apiKey = apiKey;
		}

		/// <summary>
		/// The address of the service, under which rest/, auth/ and upload/ lie.
		/// </summary>
		public Uri BaseUri { get; set; }

		public string AuthToken { get; set; }

		public string AuthGetFrob() {
			return Call("flickr.auth.getFrob").SelectSingleNode("frob").InnerText;
		}

		public string AuthCalcUrl(string frob, AuthLevel authLevel) {
			return new Uri(BaseUri, "auth/?" + Query(new Dictionary<string, string> {
				{ "api_key", apiKey }, { "perms", authLevel.ToString().ToLowerInvariant() }, { "frob", frob } })).ToString();
		}

		public Auth AuthGetToken(string frob) {
			return new Auth { Token = Call("flickr.auth.getToken", "frob", frob).SelectSingleNode("auth/token").InnerText };
		}

		/// <summary>
		/// Uploads a photo with the stored token and answers its id.
		/// </summary>
		public string UploadPicture(string fileName, string title, string description, string tags,
			bool isPublic, bool isFamily, bool isFriend, HiddenFromSearch hiddenFromSearch) {
			using (MultipartFormDataContent content = new MultipartFormDataContent())
			using (FileStream file = File.OpenRead(fileName)) {
				var fields = new Dictionary<string, string> {
					{ "api_key", apiKey }, { "auth_token", AuthToken }, { "title", title }, { "description", description },
					{ "tags", tags }, { "is_public", Flag(isPublic) }, { "is_family", Flag(isFamily) },
					{ "is_friend", Flag(isFriend) }, { "hidden", ((int)hiddenFromSearch).ToString() } };
				foreach (var field in fields) content.Add(new StringContent(field.Value ?? ""), field.Key);
				content.Add(new StreamContent(file), "photo", Path.GetFileName(fileName));
				HttpResponseMessage response = client.PostAsync(new Uri(BaseUri, "upload/"), content).Result;
				return Answer(response.Content.ReadAsStringAsync().Result).SelectSingleNode("photoid").InnerText;
			}
		}

		private XmlNode Call(string method, params string[] arguments) {
			var parameters = new Dictionary<string, string> { { "method", method }, { "api_key", apiKey } };
			for (int i = 0; i < arguments.Length; i += 2) parameters[arguments[i]] = arguments[i + 1];
			return Answer(client.GetStringAsync(new Uri(BaseUri, "rest/?" + Query(parameters))).Result);
		}

		private static XmlNode Answer(string xml) {
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			XmlElement rsp = document.DocumentElement;
			if (rsp.GetAttribute("stat") != "ok") {
				throw new FlickrApiException(rsp.SelectSingleNode("err/@msg").Value);
			}
			return rsp;
		}

		private static string Query(Dictionary<string, string> parameters) {
			var pairs = new List<string>();
			foreach (var parameter in parameters) pairs.Add(parameter.Key + "=" + Uri.EscapeDataString(parameter.Value ?? ""));
			return string.Join("&", pairs);
		}

		private static string Flag(bool value) {
			return value ? "1" : "0";
		}
	}
}
