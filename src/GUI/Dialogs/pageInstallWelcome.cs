/*
 * Opens the wizard as its first page: hides Previous and fills the header and body with localized
 * text chosen by install type. Placeholder tokens in that text are replaced through
 * InstallInfo.FormatInstallationText, using token/replacement tables built here. A major install
 * gets the welcome texts, and every other install type gets the maintenance texts. Any button
 * press only logs and leaves the page.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace IxriLin.GUI.Dialogs
{
	//--------------------------------------------------------------------------------
	//
	// NAME:        pageInstallWelcome.cs
	//
	// PURPOSE:     GUI Dialog Definition for pageInstallWelcome
	//
	//--------------------------------------------------------------------------------
	public class pageInstallWelcome : baseWizardPageStartEnd
	{
		public pageInstallWelcome()
		{
			InitializeComponent();
			InstallerBootstrapper.InstallInfo.Log("pageInstallWelcome", true, 45, "Debug", "On", false, true);
			//Hide the previous button since this is the first page
			PreviousButton = false;
			// This runs after InitializeComponent, so it overwrites the designer's "Welcome"
			// header and the body text loaded from resources.
			SetDialogText(InstallerBootstrapper.InstallInfo.InstallType);
		}

		//--------------------------------------------------------------------------------
		// NAME:        SetDialogText()
		//
		// DESCRIPTION:	Override settings on dialog
		//
		// PARAMETERS:  None
		//
		// RETURNS:     None
		//
		//--------------------------------------------------------------------------------
		private void SetDialogText(Enumerators.EnuInstallType t)
		{
			
			// Each row is a pair: column 0 is the token and column 1 its replacement. The header
			// needs only #PRODUCT_NAME#.
			string[,] var = new string[1, 2];
			var[0, 0] = "#PRODUCT_NAME#";
			var[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;

			// The body table has two pairs, and the #EXTERNAL_VERSION# replacement is passed as an
			// empty string.
			string[,] bodyfeedback = new string[2, 2];
            bodyfeedback[0, 0] = "#CAB_NAME#";
            bodyfeedback[0, 1] = "Installer for IxriLin";
			bodyfeedback[1, 0] = "#EXTERNAL_VERSION#";
			bodyfeedback[1, 1] = "";

            // Only InstallTypeInstallMajor selects the welcome texts; every other enum value falls
            // through to the maintenance texts.
            switch (t)
            {
                case Enumerators.EnuInstallType.InstallTypeInstallMajor:
                    BodyRichTextBox.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("rtfInstallwelcomeBody"), bodyfeedback);
                    HeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("lblInstallwelcomeHeader"), var);
                    break;
                default:
                    HeaderLabel.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("lblProgramMiantenaceHeader"), var);
                    BodyRichTextBox.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("rtfProgramMainteance"), bodyfeedback);
                    break;
            }

		}//SetDialogText

		private void pageInstallWelcome_ButtonClickEvent(enuButtonType ButtonType, out bool StayOnPage)
		{
            InstallerBootstrapper.InstallInfo.Log("pageInstallWelcome", true, 45, "Debug", "Off", false, true);
			// StayOnPage is never true here, for any button.
			StayOnPage = false;
		}//pageInstallWelcome_ButtonClickEvent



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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageInstallWelcome));
			this.HeaderLabel = new System.Windows.Forms.Label();
			this.BodyRichTextBox = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// lblInstallwelcomeHeader
			// 
			this.HeaderLabel.BackColor = System.Drawing.SystemColors.Window;
			this.HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HeaderLabel.Location = new System.Drawing.Point(140, 15);
			this.HeaderLabel.Name = "lblInstallwelcomeHeader";
			this.HeaderLabel.Size = new System.Drawing.Size(340, 44);
			this.HeaderLabel.TabIndex = 1;
			this.HeaderLabel.Text = "Welcome";
			// 
			// rtfInstallwelcomeBody
			// 
			this.BodyRichTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.BodyRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.BodyRichTextBox.Location = new System.Drawing.Point(143, 62);
			this.BodyRichTextBox.Name = "rtfInstallwelcomeBody";
			this.BodyRichTextBox.ReadOnly = true;
			this.BodyRichTextBox.Size = new System.Drawing.Size(330, 236);
			this.BodyRichTextBox.TabIndex = 0;
			this.BodyRichTextBox.TabStop = false;
			this.BodyRichTextBox.Text = resources.GetString("rtfInstallwelcomeBody.Text");
			// 
			// pageInstallWelcome
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.BodyRichTextBox);
			this.Controls.Add(this.HeaderLabel);
            this.Name = "pageInstallWelcome";
			this.Size = new System.Drawing.Size(501, 315);
			ButtonClickEvent += new ButtonClickDelegate(this.pageInstallWelcome_ButtonClickEvent);
			this.Controls.SetChildIndex(this.HeaderLabel, 0);
			this.Controls.SetChildIndex(this.BodyRichTextBox, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Its designer text is replaced by SetDialogText in the constructor.
		/// </summary>
		internal System.Windows.Forms.Label HeaderLabel;
		/// <summary>
		/// Read-only and out of the tab order; its text comes from the localized strings.
		/// </summary>
		internal System.Windows.Forms.RichTextBox BodyRichTextBox;
		private IContainer components = null;
		#endregion
	}// PageInstallWelcome
}
