using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlickrUpload {
	partial class UploadDetailsForm {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grpProgress = new System.Windows.Forms.GroupBox();
			this.lblFilename = new System.Windows.Forms.Label();
			this.lblUploading = new System.Windows.Forms.Label();
			this.pbUpload = new System.Windows.Forms.ProgressBar();
			this.grpDetails = new System.Windows.Forms.GroupBox();
			this.cbxSearchableFile = new System.Windows.Forms.CheckBox();
			this.cbxFriendFile = new System.Windows.Forms.CheckBox();
			this.cbxFamilyFile = new System.Windows.Forms.CheckBox();
			this.cbxPrivateFile = new System.Windows.Forms.CheckBox();
			this.lblVisibility = new System.Windows.Forms.Label();
			this.tbxFileTags = new System.Windows.Forms.TextBox();
			this.lblTags = new System.Windows.Forms.Label();
			this.tbxFileDescription = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.tbxFileTitle = new System.Windows.Forms.TextBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpProgress.SuspendLayout();
			this.grpDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpProgress
			// 
			this.grpProgress.Controls.Add(this.lblFilename);
			this.grpProgress.Controls.Add(this.lblUploading);
			this.grpProgress.Controls.Add(this.pbUpload);
			this.grpProgress.ForeColor = System.Drawing.SystemColors.Desktop;
			this.grpProgress.Location = new System.Drawing.Point(12, 145);
			this.grpProgress.Name = "ProgressBox";
			this.grpProgress.Size = new System.Drawing.Size(340, 66);
			this.grpProgress.TabIndex = 0;
			this.grpProgress.TabStop = false;
			this.grpProgress.Text = "Progress - ";
			// 
			// lblFilename
			// 
			this.lblFilename.AutoSize = true;
			this.lblFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilename.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFilename.Location = new System.Drawing.Point(84, 21);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(30, 13);
			this.lblFilename.TabIndex = 2;
			this.lblFilename.Text = "Label1";
			// 
			// lblUploading
			// 
			this.lblUploading.AutoSize = true;
			this.lblUploading.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUploading.Location = new System.Drawing.Point(11, 21);
			this.lblUploading.Name = "lblUploading";
			this.lblUploading.Size = new System.Drawing.Size(71, 13);
			this.lblUploading.TabIndex = 1;
			this.lblUploading.Text = "Uploading file:";
			// 
			// pbUpload
			// 
			this.pbUpload.Location = new System.Drawing.Point(14, 38);
			this.pbUpload.Name = "ProgressBar";
			this.pbUpload.Size = new System.Drawing.Size(311, 19);
			this.pbUpload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbUpload.TabIndex = 0;
			// 
			// grpDetails
			// 
			this.grpDetails.Controls.Add(this.cbxSearchableFile);
			this.grpDetails.Controls.Add(this.cbxFriendFile);
			this.grpDetails.Controls.Add(this.cbxFamilyFile);
			this.grpDetails.Controls.Add(this.cbxPrivateFile);
			this.grpDetails.Controls.Add(this.lblVisibility);
			this.grpDetails.Controls.Add(this.tbxFileTags);
			this.grpDetails.Controls.Add(this.lblTags);
			this.grpDetails.Controls.Add(this.tbxFileDescription);
			this.grpDetails.Controls.Add(this.lblDescription);
			this.grpDetails.Controls.Add(this.tbxFileTitle);
			this.grpDetails.Controls.Add(this.lblTitle);
			this.grpDetails.ForeColor = System.Drawing.SystemColors.Desktop;
			this.grpDetails.Location = new System.Drawing.Point(12, 12);
			this.grpDetails.Name = "DetailsBox";
			this.grpDetails.Size = new System.Drawing.Size(340, 127);
			this.grpDetails.TabIndex = 3;
			this.grpDetails.TabStop = false;
			this.grpDetails.Text = "File Details - ";
			// 
			// cbxSearchableFile
			// 
			this.cbxSearchableFile.AutoSize = true;
			this.cbxSearchableFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxSearchableFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbxSearchableFile.Location = new System.Drawing.Point(248, 100);
			this.cbxSearchableFile.Name = "cbxSearchableFile";
			this.cbxSearchableFile.Size = new System.Drawing.Size(77, 17);
			this.cbxSearchableFile.TabIndex = 10;
			this.cbxSearchableFile.Text = "SearchEngines";
			this.cbxSearchableFile.UseVisualStyleBackColor = true;
			// 
			// cbxFriendFile
			// 
			this.cbxFriendFile.AutoSize = true;
			this.cbxFriendFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxFriendFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbxFriendFile.Location = new System.Drawing.Point(177, 100);
			this.cbxFriendFile.Name = "cbxFriendFile";
			this.cbxFriendFile.Size = new System.Drawing.Size(57, 17);
			this.cbxFriendFile.TabIndex = 9;
			this.cbxFriendFile.Text = "Friends";
			this.cbxFriendFile.UseVisualStyleBackColor = true;
			// 
			// cbxFamilyFile
			// 
			this.cbxFamilyFile.AutoSize = true;
			this.cbxFamilyFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxFamilyFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbxFamilyFile.Location = new System.Drawing.Point(125, 100);
			this.cbxFamilyFile.Name = "cbxFamilyFile";
			this.cbxFamilyFile.Size = new System.Drawing.Size(52, 17);
			this.cbxFamilyFile.TabIndex = 8;
			this.cbxFamilyFile.Text = "Family";
			this.cbxFamilyFile.UseVisualStyleBackColor = true;
			// 
			// cbxPrivateFile
			// 
			this.cbxPrivateFile.AutoSize = true;
			this.cbxPrivateFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbxPrivateFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbxPrivateFile.Location = new System.Drawing.Point(75, 100);
			this.cbxPrivateFile.Name = "cbxPrivateFile";
			this.cbxPrivateFile.Size = new System.Drawing.Size(52, 17);
			this.cbxPrivateFile.TabIndex = 7;
			this.cbxPrivateFile.Text = "Private";
			this.cbxPrivateFile.UseVisualStyleBackColor = true;
			// 
			// lblVisibility
			// 
			this.lblVisibility.AutoSize = true;
			this.lblVisibility.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblVisibility.Location = new System.Drawing.Point(11, 102);
			this.lblVisibility.Name = "lblVisibility";
			this.lblVisibility.Size = new System.Drawing.Size(45, 13);
			this.lblVisibility.TabIndex = 6;
			this.lblVisibility.Text = "Access:";
			// 
			// tbxFileTags
			// 
			this.tbxFileTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxFileTags.Location = new System.Drawing.Point(75, 71);
			this.tbxFileTags.Name = "tbxFileTags";
			this.tbxFileTags.Size = new System.Drawing.Size(250, 20);
			this.tbxFileTags.TabIndex = 5;
			// 
			// lblTags
			// 
			this.lblTags.AutoSize = true;
			this.lblTags.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTags.Location = new System.Drawing.Point(11, 73);
			this.lblTags.Name = "lblTags";
			this.lblTags.Size = new System.Drawing.Size(31, 13);
			this.lblTags.TabIndex = 4;
			this.lblTags.Text = "Tags:";
			// 
			// tbxFileDescription
			// 
			this.tbxFileDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxFileDescription.Location = new System.Drawing.Point(75, 45);
			this.tbxFileDescription.Name = "tbxFileDescription";
			this.tbxFileDescription.Size = new System.Drawing.Size(250, 20);
			this.tbxFileDescription.TabIndex = 3;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDescription.Location = new System.Drawing.Point(11, 47);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 2;
			this.lblDescription.Text = "Description:";
			// 
			// tbxFileTitle
			// 
			this.tbxFileTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbxFileTitle.Location = new System.Drawing.Point(75, 19);
			this.tbxFileTitle.Name = "tbxFileTitle";
			this.tbxFileTitle.Size = new System.Drawing.Size(250, 20);
			this.tbxFileTitle.TabIndex = 1;
			this.tbxFileTitle.Text = "File Title";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(11, 21);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(27, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title:";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(189, 217);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "&Upload";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(277, 217);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// IndividualUpload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(364, 248);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpDetails);
			this.Controls.Add(this.grpProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IndividualUpload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Details - Uploading to ";
			this.Load += new System.EventHandler(this.IndividualFile_Load);
			this.grpProgress.ResumeLayout(false);
			this.grpProgress.PerformLayout();
			this.grpDetails.ResumeLayout(false);
			this.grpDetails.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private GroupBox grpProgress;
		private Label lblFilename;
		private Label lblUploading;
		private ProgressBar pbUpload;
		private GroupBox grpDetails;
		private TextBox tbxFileTitle;
		private Label lblTitle;
		private Button btnOK;
		private Button btnCancel;
		private TextBox tbxFileDescription;
		private Label lblDescription;

		private TextBox tbxFileTags;
		private Label lblTags;
		private Label lblVisibility;
		private CheckBox cbxFriendFile;
		private CheckBox cbxFamilyFile;
		private CheckBox cbxPrivateFile;
		private CheckBox cbxSearchableFile;
	}
}
