using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace FlickrUpload.Tests {
	/// <summary>
	/// Sharing on Flickr, against the stand-in service started with FLICKR_PHOTOS as its folder.
	/// </summary>
	public class ShareTests : UiTest {
		private static readonly string Photos = Environment.GetEnvironmentVariable("FLICKR_PHOTOS");

		private static string[] Uploads() {
			return Directory.GetFiles(Photos, "*.xml");
		}

		/// <summary>
		/// Fills in the upload details and uploads, as the user does.
		/// </summary>
		private static void Upload(UploadDetailsForm form, string title, bool isPrivate) {
			Find<TextBox>(form, "tbxFileTitle").Text = title;
			Find<TextBox>(form, "tbxFileTags").Text = "social screen capture, test";
			Find<CheckBox>(form, "cbxPrivateFile").Checked = isPrivate;
			Find<CheckBox>(form, "cbxFamilyFile").Checked = true;
			Find<Button>(form, "btnOK").PerformClick();
		}

		[Fact]
		public void ShareAuthorizesOnceThenUploadsWithTheDetails() {
			string capture = NewImage("share.png");
			// Uploads already in the folder are counted first, so only the ones this test adds are
			// checked.
			int uploads = Uploads().Length;
			using (MainForm form = new MainForm()) {
				form.Show();
				Call(form, "captureManager_FileSaved", null, new FileEventArgs(capture));
				Find<ListView>(form, "captureListView").Items[0].Selected = true;
				ToolStripItem share = Find<ListView>(form, "captureListView").ContextMenuStrip.Items["actionsMenuItem"];
				share = ((ToolStripMenuItem)share).DropDownItems["shareMenuItem"];

				int progress = 0;
				AuthorizationForm shown = null;
				// The first click starts authorization and opens the page. The page is then
				// fetched to approve the frob, and the second click completes authorization.
				WhenShown<AuthorizationForm>(auth => {
					shown = auth;
					Button authorize = Find<Button>(auth, "btnAuthorize");
					int before = OpenedCount();
					authorize.PerformClick();
					new WebClient().DownloadString(Opened(before));
					authorize.PerformClick();
				});
				WhenShown<UploadDetailsForm>(details => {
					Upload(details, "First", true);
					progress = Find<ProgressBar>(details, "ProgressBar").Value;
					details.Close();
				});
				share.PerformClick();
				Assert.Equal(DialogResult.OK, shown.DialogResult);
				// A progress value of 100 shows that the upload finished.
				Assert.Equal(100, progress);

				// The stored authorization is used again, by a new uploader as after a restart.
				bool asked = false;
				WhenShown<AuthorizationForm>(auth => { asked = true; auth.Close(); });
				WhenShown<UploadDetailsForm>(details => { Upload(details, "Second", false); details.Close(); });
				share.PerformClick();
				Assert.False(asked);
			}

			Assert.Empty(Messages);
			// The service numbers ids as the count of XML files plus one. Sorting by numeric id
			// and skipping the earlier count leaves this test's two uploads, First then Second.
			XElement[] added = Uploads().Select(XElement.Load).OrderBy(x => (int)x.Attribute("id")).Skip(uploads).ToArray();
			Assert.Equal(new[] { "First", "Second" }, added.Select(x => (string)x.Element("title")));
			Assert.Equal("social screen capture, test", (string)added[0].Element("tags"));
			// First was marked private, so it is not public. Second was not private, so it is
			// public.
			Assert.Equal(new[] { "0", "1" }, added.Select(x => (string)x.Element("is_public")));
			Assert.Equal("1", (string)added[0].Element("is_family"));
			Assert.Equal("0", (string)added[0].Element("is_friend"));
			// The value 2 is HiddenFromSearch.Hidden, sent as the upload's hidden field.
			Assert.Equal("2", (string)added[0].Element("hidden"));
		}

		[Fact]
		public void CompleteAuthorizationBeforeThePageWasOpenedIsShownAndCanBeDoneAgain() {
			FlickrUploader uploader = new FlickrUploader();
			using (AuthorizationForm auth = new AuthorizationForm { UploadExtender = uploader }) {
				auth.Show();
				Button authorize = Find<Button>(auth, "btnAuthorize");
				int before = OpenedCount();
				authorize.PerformClick();
				Assert.Equal("Complete Authorization", authorize.Text);
				Assert.Equal(AuthorizationForm.CompleteInstruction, Find<Label>(auth, "lblInstructions").Text);

				// The frob is not approved yet, so the service answers "Invalid frob". The form
				// stays open and no token is held or stored.
				authorize.PerformClick();
				Assert.Equal(new[] { "Invalid frob" }, Messages);
				Assert.True(auth.Visible);
				Assert.False(uploader.IsExtenderAuthorized);
				Assert.False(SettingStore.Load().SettingExists("Flickr", "AuthToken"));

				new WebClient().DownloadString(Opened(before));
				authorize.PerformClick();
				Assert.False(auth.Visible);
			}
			Assert.True(uploader.IsExtenderAuthorized);
			Assert.True(SettingStore.Load().SettingExists("Flickr", "AuthToken"));
		}

		[Fact]
		public void UploadThatTheServiceRefusesIsShownAndNothingIsStored() {
			SettingStore store = SettingStore.Load();
			// The constructor loads this stored token, so the uploader counts as authorized. The
			// service knows no such token, so it refuses the upload with "Invalid auth token".
			store.UpdateSetting("Flickr", new UserSetting("AuthToken", "not-a-token"));
			store.Save();
			int uploads = Uploads().Length;
			FlickrUploader uploader = new FlickrUploader { FilePath = NewImage("refused.png"), FileName = "refused.png" };
			using (UploadDetailsForm details = new UploadDetailsForm { UploadExtender = uploader }) {
				details.Show();
				Upload(details, "Refused", false);
				// A refused upload leaves the progress at 0.
				Assert.Equal(0, Find<ProgressBar>(details, "ProgressBar").Value);
			}
			Assert.Contains(Messages, m => m.Contains("Invalid auth token"));
			Assert.Equal(uploads, Uploads().Length);
		}

		[Fact]
		public void SettingsAreSavedLoadedAndReplacedByName() {
			SettingStore store = SettingStore.Load();
			store.UpdateSetting("Flickr", new UserSetting("AuthToken", "first"));
			store.UpdateSetting("Flickr", new UserSetting("Other", "kept"));
			store.UpdateSetting("Flickr", new UserSetting("AuthToken", "second"));
			store.Save();

			SettingStore loaded = SettingStore.Load();
			// The second AuthToken replaces the first by name, and the expected order puts it
			// after the untouched setting.
			Assert.Equal(new[] { "kept", "second" }, loaded.GetSettings("Flickr").Select(s => s.SettingValue));
			// RemoveSetting matches on the name alone, so a null value is enough.
			loaded.RemoveSetting("Flickr", new UserSetting("Other", null));
			Assert.False(loaded.SettingExists("Flickr", "Other"));
			// A table that was never written gives null rather than an empty list.
			Assert.Null(loaded.GetSettings("Picasa"));
		}

		[Fact]
		public void SettingsFileWithATypeThatIsNotAllowedIsRefused() {
			using (FileStream stream = File.Create(AppConstants.PersistentFilePath)) {
				// An ArrayList serialized as the whole settings file must make Load throw rather
				// than read it.
				new BinaryFormatter().Serialize(stream, new ArrayList { "x" });
			}
			Assert.Throws<SerializationException>(() => SettingStore.Load());
		}
	}
}
