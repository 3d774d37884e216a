/*
 * Adds a header strip above the content of derived data pages: a picture plus a title label and a
 * description label, which derived pages fill in. Once the designer has built the controls, the
 * constructor swaps the header image according to the partner name held in the shared install
 * info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
	public class BaseWizardPageData : baseWizardPage
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.PictureBox pictureHeader;
		public System.Windows.Forms.Label lblHeader;
		public System.Windows.Forms.Label lblHeaderDescription;

		public BaseWizardPageData()
		{
			InitializeComponent();

			// Any partner value other than 10036 gets the standard header. If reading the install
			// info throws, the error details are shown, tmpImage stays null, and the picture is
			// then left empty.
			Bitmap tmpImage = null;
			try
			{
				switch (InstallerBootstrapper.InstallInfo.PartnerName)
				{
					case "10035": tmpImage = InstallationPictureResources.HeaderStandard; break;
					case "10036": tmpImage = InstallationPictureResources.HeaderPartner; break;
					default: tmpImage = InstallationPictureResources.HeaderStandard; break;
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.TargetSite + ": " +
												x.Message + ": " +
												x.StackTrace + ": " +
												x.Source + ": " +
												x.Data);
			}

			pictureHeader.Image = tmpImage;
		}

		private void baseWizardPageData_Load(object sender, EventArgs e)
		{

		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardPageData));
			this.pictureHeader = new System.Windows.Forms.PictureBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.lblHeaderDescription = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureHeader
			// 
			this.pictureHeader.Image = ((System.Drawing.Image)(resources.GetObject("pictureHeader.Image")));
			this.pictureHeader.Location = new System.Drawing.Point(0, 0);
			this.pictureHeader.Name = "pictureHeader";
			this.pictureHeader.Size = new System.Drawing.Size(500, 60);
			this.pictureHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureHeader.TabIndex = 0;
			this.pictureHeader.TabStop = false;
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.SystemColors.Window;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeader.Location = new System.Drawing.Point(7, 8);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(363, 15);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "lblHeader";
			// 
			// lblHeaderDescription
			// 
			this.lblHeaderDescription.BackColor = System.Drawing.SystemColors.Window;
			this.lblHeaderDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeaderDescription.Location = new System.Drawing.Point(12, 26);
			this.lblHeaderDescription.Name = "lblHeaderDescription";
			this.lblHeaderDescription.Size = new System.Drawing.Size(358, 29);
			this.lblHeaderDescription.TabIndex = 2;
			this.lblHeaderDescription.Text = "lblHeaderDescription";
			// 
			// BaseWizardPageData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblHeaderDescription);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.pictureHeader);
			this.Name = "BaseWizardPageData";
			this.Size = new System.Drawing.Size(500, 315);
			this.Load += new System.EventHandler(this.baseWizardPageData_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
