using System;
using System.Windows.Forms;

namespace FlickrUpload {
	partial class AuthorizationForm {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthorizationForm));
			this.lblAuthStatus = new System.Windows.Forms.Label();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.lblNotice = new System.Windows.Forms.Label();
			this.btnAuthorize = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAuthStatus
			// 
			this.lblAuthStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAuthStatus.Location = new System.Drawing.Point(12, 9);
			this.lblAuthStatus.Name = "lblAuthStatus";
			this.lblAuthStatus.Size = new System.Drawing.Size(393, 73);
			this.lblAuthStatus.TabIndex = 0;
			this.lblAuthStatus.Text = "Authorization";
			// 
			// lblInstructions
			// 
			this.lblInstructions.Location = new System.Drawing.Point(13, 96);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(392, 63);
			this.lblInstructions.TabIndex = 1;
			this.lblInstructions.Text = "Instructions";
			// 
			// lblNotice
			// 
			this.lblNotice.Location = new System.Drawing.Point(12, 209);
			this.lblNotice.Name = "lblNotice";
			this.lblNotice.Size = new System.Drawing.Size(392, 17);
			this.lblNotice.TabIndex = 2;
			this.lblNotice.Text = "Note";
			// 
			// btnAuthorize
			// 
			this.btnAuthorize.AutoSize = true;
			this.btnAuthorize.Location = new System.Drawing.Point(149, 175);
			this.btnAuthorize.Name = "btnAuthorize";
			this.btnAuthorize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnAuthorize.Size = new System.Drawing.Size(125, 23);
			this.btnAuthorize.TabIndex = 3;
			this.btnAuthorize.Text = "Authorize";
			this.btnAuthorize.UseVisualStyleBackColor = true;
			this.btnAuthorize.Click += new System.EventHandler(this.btnAuthorize_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(280, 175);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(125, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// AppAuthorization
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(417, 235);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAuthorize);
			this.Controls.Add(this.lblNotice);
			this.Controls.Add(this.lblInstructions);
			this.Controls.Add(this.lblAuthStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppAuthorization";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Authorization";
			this.Load += new System.EventHandler(this.AppAuthorization_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Label lblAuthStatus;
		private Label lblInstructions;
		private Label lblNotice;
		private Button btnAuthorize;
		private Button btnCancel;
	}
}
