namespace FlickrUpload {
	/// <summary>
	/// A photo sharing service that a capture can be uploaded to.
	/// </summary>
	public interface IPhotoService {
		string ServiceName { get; }
		string FileName { get; set; }
		string FilePath { get; set; }
		string FileTitle { get; set; }
		string FileDescription { get; set; }
		string FileTags { get; set; }
		bool IsPublic { get; set; }
		bool IsFamily { get; set; }
		bool IsFriend { get; set; }
		bool IsSearchable { get; set; }
		bool IsExtenderAuthorized { get; set; }

		/// <summary>
		/// Starts authorization: opens the service's authorization page in the browser.
		/// </summary>
		void Authenticate();

		/// <summary>
		/// Finishes authorization once the user has approved it in the browser, and stores it.
		/// </summary>
		void CompleteAuthentication();

		/// <summary>
		/// Uploads the file with its details.
		/// </summary>
		void UploadFile();
	}
}
