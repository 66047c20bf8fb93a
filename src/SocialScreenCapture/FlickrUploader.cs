using System;
using System.Diagnostics;

using FlickrNet;
using FlickrUpload.Properties;

namespace FlickrUpload {
	/// <summary>
	/// Uploads captures to Flickr, authorized by a token kept in the settings file.
	/// </summary>
	public class FlickrUploader : IPhotoService {
		private const string TokenSetting = "AuthToken";

		/// <summary>
		/// The service address comes from the settings, like the key and secret, so uploads can be
		/// sent to another endpoint without rebuilding.
		/// </summary>
		private readonly Flickr flickr = new Flickr(AppSettings.Default.FlickrApiKey, AppSettings.Default.FlickrSharedSecret) {
			BaseUri = new Uri(AppSettings.Default.FlickrServiceUrl)
		};
		private string frob;
		private bool isAuthorized;

		/// <summary>
		/// Initializes a new instance of the FlickrUploader class with the stored authorization, if any.
		/// </summary>
		public FlickrUploader() {
			UserSetting token = SettingStore.Load().GetSetting(ServiceName, TokenSetting);
			if (token != null) flickr.AuthToken = token.SettingValue;
			// The flag only records that a token was stored; IsExtenderAuthorized also needs
			// AuthToken to be non-null, so a stored null value still reads as not authorized.
			isAuthorized = token != null;
		}

		public string ServiceName { get { return "Flickr"; } }
		public string FileName { get; set; }
		public string FilePath { get; set; }
		public string FileTitle { get; set; }
		public string FileDescription { get; set; }
		public string FileTags { get; set; }
		public bool IsPublic { get; set; }
		public bool IsFamily { get; set; }
		public bool IsFriend { get; set; }
		public bool IsSearchable { get; set; }

		/// <summary>
		/// True when the user has authorized the program and a token is held.
		/// </summary>
		public bool IsExtenderAuthorized {
			get { return isAuthorized && flickr.AuthToken != null; }
			// Setting true has no effect without a token.
			set { isAuthorized = value; }
		}

		public void Authenticate() {
			// The frob is kept for CompleteAuthentication; calling that before this one passes a
			// null frob.
			frob = flickr.AuthGetFrob();
			Process.Start(DesktopShell.Open(flickr.AuthCalcUrl(frob, AuthLevel.Write)));
		}

		public void CompleteAuthentication() {
			// If AuthGetToken throws, nothing below runs, so no token is saved and the settings
			// stay as they were.
			flickr.AuthToken = flickr.AuthGetToken(frob).Token;
			SettingStore store = SettingStore.Load();
			store.UpdateSetting(ServiceName, new UserSetting(TokenSetting, flickr.AuthToken));
			store.Save();
		}

		public void UploadFile() {
			flickr.UploadPicture(FilePath, FileTitle, FileDescription, FileTags, IsPublic, IsFamily, IsFriend,
				IsSearchable ? HiddenFromSearch.Visible : HiddenFromSearch.Hidden);
		}
	}
}
