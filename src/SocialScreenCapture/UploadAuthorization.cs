using System;
using System.Windows.Forms;

namespace FlickrUpload {
	/// <summary>
	/// Default form for Flickr authentication processes.
	/// </summary>
	public partial class AuthorizationForm : Form {
		#region CONSTANTS

		/// <summary>
		/// Header string 1.
		/// </summary>
		public const string IntroText = "This program requires your authorization before it can read or modify your photos and data on Flickr.";

		/// <summary>
		/// Header string 2.
		/// </summary>
		public const string ProcessText = "Authorization is a simple process which takes place in your web browser. When you're finished, return to this window to complete authorization and begin using 'Social Screen Capture'.";
		/// <summary>
		/// Header string 3.
		/// </summary>
		public const string InternetNotice = "(You must be connected to the internet in order to authorize this program.)";

		/// <summary>
		///  Main text string 1.
		/// </summary>
		public const string ReturnNotice = "Return to this window after you have finished the authorization process.";

		/// <summary>
		///  Main text string 2.
		/// </summary>
		public const string CompleteInstruction = "Once you're done, click the 'Complete Authorization' button below and you can begin using 'Social Screen Capture'.";

		/// <summary>
		///  Main text string 3.
		/// </summary>
		public const string RevokeNotice = "(You can revoke this program's authorization at any time in your account page.)";
		#endregion

		/// <summary>
		/// See UploadExtender property.
		/// </summary>	
		private IPhotoService uploadExtender;

		/// <summary>
		/// Gets or sets the upload extender.
		/// </summary>
		/// <value>The extender. The base form will be used to attempt authentication.</value>
		public IPhotoService UploadExtender { get { return uploadExtender; } set { uploadExtender = value; } }

		/// <summary>
		/// Initializes a new instance of the AuthorizationForm class.
		/// </summary>
		public AuthorizationForm() {
			InitializeComponent();
		}

		private void AppAuthorization_Load(object sender, EventArgs e) {
			// Set some text.
			lblAuthStatus.Text = IntroText;
			lblInstructions.Text = ProcessText;
			lblNotice.Text = InternetNotice;
		}

		private void btnAuthorize_Click(object sender, EventArgs e) {
			if (btnAuthorize.Text == "Authorize") {
				// Try to authenticate
				try {
					UploadExtender.Authenticate();

					// change the appropriate text.
					lblAuthStatus.Text = ReturnNotice;
					lblInstructions.Text = CompleteInstruction;
					lblNotice.Text = RevokeNotice;
					btnAuthorize.Text = "Complete Authorization";
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, Text);
				}
			} else {
				// Try to complete authorization
				try {
					UploadExtender.CompleteAuthentication();
					UploadExtender.IsExtenderAuthorized = true;
					DialogResult = DialogResult.OK;
					Close();
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, Text);
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
