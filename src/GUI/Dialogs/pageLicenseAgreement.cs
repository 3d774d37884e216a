/*
 * Shows the license text and lets the user move on only after accepting it. The constructor
 * localizes the labels and builds the license file path from BootStrapperSourceDir, the
 * installation language text and the partner name. It loads that file into a read-only rich text
 * box, or shows a not-found message with the path. On Load the radio buttons mirror
 * InstallInfo.LicenseAccept. Each radio's CheckedChanged handler writes LicenseAccept back and
 * switches NextButton, while the button handler only logs and leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace IxriLin.GUI.Dialogs
{
	//--------------------------------------------------------------------------------
	//
	// NAME:        pageLicenseAgreement.cs
	//
	// PURPOSE:     GUI Dialog Definition for pageLicenseAgreement
	//
	//--------------------------------------------------------------------------------
	public class pageLicenseAgreement : BaseWizardPageData
	{
		public pageLicenseAgreement()
		{
			InitializeComponent();
            InstallerBootstrapper.InstallInfo.Log("pageLicenseAgreement", true, 45, "Debug", "On", false, true);
			// Next starts disabled; only the accept radio's handler turns it on.
			NextButton = false;
			lblHeader.Text = CultureAndLanguage.Get("lblHeader");

		    // Pairs of token and replacement, as on the welcome page. The version replacement is
		    // an empty string.
		    string[,] feedback = new string[2,2];
			feedback[0,0] = "#CAB_NAME#";
			feedback[0,1] = "Installer for IxriLin";
			feedback[1,0] = "#EXTERNAL_VERSION#";
			feedback[1,1] = "";

			lblHeaderDescription.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("lblHeaderDescription"), feedback);
			AcceptRadioButton.Text = CultureAndLanguage.Get("optLicenseAcceptButton");
			DeclineRadioButton.Text = CultureAndLanguage.Get("optLicenseNotAcceptButton");
		    string LicenseFile;
		    // An empty or unlisted partner name gives "License" + language text + ".txt". Only the
		    // one partner value listed below adds "_" and the partner name before ".txt".
		    switch (InstallerBootstrapper.InstallInfo.PartnerName)
		    {
                case "":
                    LicenseFile = System.IO.Path.Combine(InstallerBootstrapper.InstallInfo.BootStrapperSourceDir, "License" + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + ".txt");
                    break;
		        case "737_3":
		            LicenseFile =
		                System.IO.Path.Combine(InstallerBootstrapper.InstallInfo.BootStrapperSourceDir,
		                                       "License" + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + "_" +
		                                       InstallerBootstrapper.InstallInfo.PartnerName + ".txt");
		            break;
                default:
                    LicenseFile = System.IO.Path.Combine(InstallerBootstrapper.InstallInfo.BootStrapperSourceDir, "License" + InstallerBootstrapper.InstallInfo.MbsInstallationLanguageText + ".txt");
                    break;
                    
		    }
		    
			if (File.Exists(LicenseFile))
			{
				LicenseTextBox.LoadFile(LicenseFile);
			}
			else
			{
				// The message includes the full path that was tried, so a missing file can be
				// traced from the screen.
				LicenseTextBox.Text = CultureAndLanguage.Get("License_File_Not_Found") + ": " + LicenseFile;
			}

			// These settings are applied after loading and apply whether the file or the not-found
			// message is shown.
			LicenseTextBox.ReadOnly = true;
			LicenseTextBox.TabStop = false;
			LicenseTextBox.BackColor = Color.White;

		}//pageLicenseAgreement

		private void LicenseAgreement_Load(object sender, EventArgs e)
		{
			// Setting Checked raises the CheckedChanged handlers. With LicenseAccept false,
			// decline becomes checked, its handler keeps LicenseAccept false and leaves Next
			// disabled.
			AcceptRadioButton.Checked = InstallerBootstrapper.InstallInfo.LicenseAccept;
			DeclineRadioButton.Checked = !InstallerBootstrapper.InstallInfo.LicenseAccept;
		}//LicenseAgreement_Load

		private void LicenseAcceptButton_CheckedChanged(object sender, EventArgs e)
		{
			// This handler runs both when the radio gains its check and when it loses it, and it
			// sets NextButton true in both cases.
			InstallerBootstrapper.InstallInfo.LicenseAccept = AcceptRadioButton.Checked;
			NextButton = true;
		}//LicenseAcceptButton_CheckedChanged

		private void licensenotacceptButton_CheckedChanged(object sender, EventArgs e)
		{
			// LicenseAccept ends up as the opposite of the decline state, so checking decline
			// stores false.
			InstallerBootstrapper.InstallInfo.LicenseAccept = !DeclineRadioButton.Checked;
			NextButton = false;
		}//licensenotacceptButton_CheckedChanged

		private void pageLicenseAgreement_EnableDisableButtonEvent(enuButtonType ButtonType, bool StayOnPage)
		{
			MessageBox.Show("Disable Next or Previous buttons until .dll finishes");
		}//pageLicenseAgreement_EnableDisableButtonEvent

		private void pageLicenseAgreement_ButtonClickEvent(enuButtonType ButtonType, out bool StayOnPage)
		{
            InstallerBootstrapper.InstallInfo.Log("pageLicenseAgreement", true, 45, "Debug", "Off", false, true);
			// StayOnPage is never true; progress is gated by NextButton instead.
			StayOnPage = false;

		}//pageLicenseAgreement_ButtonClickEvent

		//--------------------------------------------------------------------------------
		// NAME:        Dispose()
		//
		// DESCRIPTION:	Clean up resources and call Dispose on base class
		//
		// PARAMETERS:  disposing - flag indicating disposal of resources needed
		//
		// RETURNS:     
		//
		//--------------------------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
			Justification = "This type needs coupled to every other class in this assembly"),
		SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
			this.AcceptRadioButton = new System.Windows.Forms.RadioButton();
			this.DeclineRadioButton = new System.Windows.Forms.RadioButton();
			this.LicenseTextBox = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
            lblHeader.Text = "Installer for IxriLin";
            
			lblHeaderDescription.Text = "Please read the following license agreement. Press the Page Down key to see the re" +
				"st of the agreement.";
			// 
			// optLicenseAcceptButton
			// 
			this.AcceptRadioButton.AutoSize = true;
			this.AcceptRadioButton.Location = new System.Drawing.Point(10, 271);
			this.AcceptRadioButton.Name = "optLicenseAcceptButton";
			this.AcceptRadioButton.Size = new System.Drawing.Size(259, 17);
			this.AcceptRadioButton.TabIndex = 3;
			this.AcceptRadioButton.TabStop = true;
			this.AcceptRadioButton.Text = "I accept the terms in the license agreement";
			this.AcceptRadioButton.UseVisualStyleBackColor = true;
			this.AcceptRadioButton.CheckedChanged += new System.EventHandler(this.LicenseAcceptButton_CheckedChanged);
			// 
			// optLicenseNotAcceptButton
			// 
			this.DeclineRadioButton.AutoSize = true;
			this.DeclineRadioButton.Location = new System.Drawing.Point(10, 290);
			this.DeclineRadioButton.Name = "optLicenseNotAcceptButton";
			this.DeclineRadioButton.Size = new System.Drawing.Size(279, 17);
			this.DeclineRadioButton.TabIndex = 4;
			this.DeclineRadioButton.TabStop = true;
			this.DeclineRadioButton.Text = "I do not accept the terms in the license agreement";
			this.DeclineRadioButton.UseVisualStyleBackColor = true;
			this.DeclineRadioButton.CheckedChanged += new System.EventHandler(this.licensenotacceptButton_CheckedChanged);
			// 
			// rtbLicense
			// 
			this.LicenseTextBox.Location = new System.Drawing.Point(10, 65);
			this.LicenseTextBox.Name = "rtbLicense";
			this.LicenseTextBox.Size = new System.Drawing.Size(481, 205);
			this.LicenseTextBox.TabIndex = 5;
			this.LicenseTextBox.Text = "";
			// 
			// pageLicenseAgreement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.LicenseTextBox);
			this.Controls.Add(this.DeclineRadioButton);
			this.Controls.Add(this.AcceptRadioButton);
			InstallPageType = enuInstallPageType.Dlg_pageLicenseAgreement;
            Name = "pageLicenseAgreement";
			Size = new System.Drawing.Size(501, 315);
			ButtonClickEvent += new ButtonClickDelegate(this.pageLicenseAgreement_ButtonClickEvent);
			Load += new System.EventHandler(this.LicenseAgreement_Load);
			this.Controls.SetChildIndex(this.AcceptRadioButton, 0);
			this.Controls.SetChildIndex(this.DeclineRadioButton, 0);
			this.Controls.SetChildIndex(this.LicenseTextBox, 0);
			this.Controls.SetChildIndex(this.pictureHeader, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Its CheckedChanged handler is the only place that enables Next.
		/// </summary>
		internal System.Windows.Forms.RadioButton AcceptRadioButton;
		internal System.Windows.Forms.RadioButton DeclineRadioButton;
		/// <summary>
		/// Filled from the license file or with the not-found message, then made read-only.
		/// </summary>
		internal System.Windows.Forms.RichTextBox LicenseTextBox;
		private System.ComponentModel.IContainer components;
		#endregion
	}//pageLicenseAgreement
}
