/*
 * A fixed-size dialog; its OK button is also the Enter key's accept button and, when the dialog is
 * shown modally, closes it with DialogResult.OK.
 */
using System.Windows.Forms;

namespace FlickrUpload
{
    /// <summary>
    /// Shows the program's name and picture.
    /// </summary>
    public class AboutForm : Form
    {
        private PictureBox aboutPictureBox;
        private Label nameLabel;
        private Button btnOK;

        public AboutForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Layout stays suspended until all three controls are sized and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.aboutPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aboutPictureBox
            // 
            this.aboutPictureBox.Image = Properties.ResourceStrings.about_img;
            this.aboutPictureBox.Location = new System.Drawing.Point(12, 12);
            this.aboutPictureBox.Name = "aboutPictureBox";
            this.aboutPictureBox.Size = new System.Drawing.Size(200, 120);
            this.aboutPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 141);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(200, 18);
            this.nameLabel.Text = AppConstants.ApplicationName;
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(75, 166);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(224, 200);
            this.Controls.Add(this.aboutPictureBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About " + AppConstants.ApplicationName;
            this.ResumeLayout(false);
        }
    }
}
