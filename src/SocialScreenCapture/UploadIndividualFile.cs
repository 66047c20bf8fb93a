using System;
using System.Windows.Forms;

using FlickrNet;

namespace FlickrUpload {
	/// <summary>
	/// A form that appears when a user chooses to upload a single file.
	/// </summary>

	public partial class UploadDetailsForm : Form {
		/// <summary>
		/// See UploadExtender property.
		/// </summary>	
		private IPhotoService uploadExtender;

		private const string progressTitleFormat = "Details - Uploading to {0}";
		private const string detailsTitleFormat = "File Details - {0}";
		private const string defaultDescription = " -> Uploaded with Social Screen Capture v1.0";
		private const string defaultTags = "social screen capture, ";

		/// <summary>
		/// Gets or sets the upload extender.
		/// </summary>
		/// <value>The extender. The base form will be used to upload the file.</value>
		public IPhotoService UploadExtender { get { return uploadExtender; } set { uploadExtender = value; } }

		/// <summary>
		/// Initializes a new instance of the UploadDetailsForm class.
		/// </summary>
		public UploadDetailsForm() {
			InitializeComponent();
		}

		void IndividualFile_Load(object sender, EventArgs e) {
			grpProgress.Text = string.Format(progressTitleFormat, UploadExtender.ServiceName);
			grpDetails.Text = string.Format(detailsTitleFormat, UploadExtender.FileName);
			tbxFileTitle.Text = string.Empty;
			tbxFileDescription.Text = defaultDescription;
			tbxFileTags.Text = defaultTags;
			lblFilename.Text = UploadExtender.FileName;
		}

		private void UploadFile() {
			try {
				UploadExtender.IsFamily = cbxFamilyFile.Checked;
				UploadExtender.IsFriend = cbxFriendFile.Checked;
				UploadExtender.IsPublic = !cbxPrivateFile.Checked;
				UploadExtender.IsSearchable = cbxSearchableFile.Checked;
				UploadExtender.FileDescription = tbxFileDescription.Text;
				UploadExtender.FileTags = tbxFileTags.Text;
				UploadExtender.FileTitle = tbxFileTitle.Text;
				UploadExtender.UploadFile();
				pbUpload.Value = 100;
				btnCancel.Text = "OK";
				btnOK.Enabled = false;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, Text);
			}
		}
		private void btnCancel_Click(object sender, EventArgs e) {
			Close();
		}
		private void btnOK_Click(object sender, EventArgs e) {
			UploadFile();
		}
	}
}
