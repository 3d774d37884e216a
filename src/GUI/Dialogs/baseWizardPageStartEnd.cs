/*
 * Covers the whole page with a background picture for the wizard's start and end pages. Button
 * state and events still flow through the shared page base. The constructor picks the image from
 * the partner name in the shared install info, using the partner variant only for 10036.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
	public class baseWizardPageStartEnd : baseWizardPage
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.PictureBox BackgroundPicture;

		public baseWizardPageStartEnd()
		{
			InitializeComponent();

			// If reading the install info throws, the error details are shown in a message box.
			// The picture is then left without an image.
			Bitmap tmpImage = null;
			try
			{
				switch (InstallerBootstrapper.InstallInfo.PartnerName)
				{
					case "10035": tmpImage = InstallationPictureResources.BackgroundStandard; break;
					case "10036": tmpImage = InstallationPictureResources.BackgroundPartner; break;
					default: tmpImage = InstallationPictureResources.BackgroundStandard; break;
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

			BackgroundPicture.Image = tmpImage;
		}

		private void UserControl1_Load(object sender, EventArgs e)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(baseWizardPageStartEnd));
			this.BackgroundPicture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.BackgroundPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// BackgroundPicture
			// 
			this.BackgroundPicture.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.BackgroundPicture.Location = new System.Drawing.Point(0, 0);
			this.BackgroundPicture.Name = "pictureBox1";
			this.BackgroundPicture.Size = new System.Drawing.Size(500, 312);
			this.BackgroundPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.BackgroundPicture.TabIndex = 0;
			this.BackgroundPicture.TabStop = false;
			// 
			// baseWizardPageStartEnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BackgroundPicture);
			this.Name = "baseWizardPageStartEnd";
			this.Size = new System.Drawing.Size(500, 315);
			this.Load += new System.EventHandler(this.UserControl1_Load);
			((System.ComponentModel.ISupportInitialize)(this.BackgroundPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
