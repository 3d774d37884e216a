/*
 * Wizard page where the user picks a standard or custom install. The constructor localizes all
 * text, putting the product name into the description. It then checks the radio button that
 * matches InstallInfo.InstallCustomProcess. Each radio handler writes that flag when its button
 * changes, so the choice is stored straight away rather than on Next, and navigation is never
 * blocked.
 */
namespace IxriLin.GUI.Dialogs
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using IxriLin;
	using IxriLin.Enumerators    ;
	using IxriLin.OSInformation    ;

	public class pageStandardOrCustomSettings : BaseWizardPageData
	{
		private IContainer components;
		[DiagnosticInfo ("radioButtonStandard")]
		internal RadioButton StandardRadioButton;
		[DiagnosticInfo ("radioButtonCustom")]
		internal RadioButton CustomRadioButton;
		[DiagnosticInfo ("rtfStandardOrCustomSettingsCustom")]
		internal RichTextBox CustomSettingsTextBox;
		[DiagnosticInfo ("rtfStandardOrCustomSettingsStandard")]
		internal RichTextBox StandardSettingsTextBox;
		[DiagnosticInfo ("lblStandardOrCustomSettingsNavigate")]
		internal Label NavigateLabel;

		public pageStandardOrCustomSettings()
		{
			InitializeComponent();

			InstallerBootstrapper.InstallInfo.Log("pageStandardOrCustomSettings", true, 45, "PageStandardOrCustomSettings", StringDecryptor.GetString(43), false, true);

			lblHeader.Text = CultureAndLanguage.Get("lblStandOrCustHeader");
			
			// A one-row table of name and value pairs that supplies the product name under the key
			// ProdName to the localized description text.
			string[,] tValues = new string[1, 2];
			tValues[0, 0] = "ProdName";
			tValues[0, 1] = InstallerBootstrapper.InstallInfo.ProductName;
			lblHeaderDescription.Text = InstallerBootstrapper.InstallInfo.FormatInstallationText(CultureAndLanguage.Get("lblStandOrCustDescription"), tValues);

			StandardRadioButton.Text = CultureAndLanguage.Get("lblStandOrCustStandard");
			StandardSettingsTextBox.Text = CultureAndLanguage.Get("lblStandOrCustStandardDescription");
			CustomRadioButton.Text = CultureAndLanguage.Get("lblStandOrCustCustom");
			CustomSettingsTextBox.Text = CultureAndLanguage.Get("lblStandOrCustCustomDescription");
			NavigateLabel.Text = CultureAndLanguage.Get("lblGoOrBackInDialog");

			// Both buttons read the same flag, so exactly one starts checked, matching the stored
			// choice.
			StandardRadioButton.Checked = !InstallerBootstrapper.InstallInfo.InstallCustomProcess;
			CustomRadioButton.Checked = InstallerBootstrapper.InstallInfo.InstallCustomProcess;
		}
		[DiagnosticInfo ("pageStandardOrCustomSettings_Load")]
		void PageStandardOrCustomSettingsLoad(object sender, EventArgs e)
		{		
			
		}
		/// <summary>
		/// Each handler runs on any Checked change of its own button and assigns a fixed value, not
		/// the button's current state.
		/// </summary>
		[DiagnosticInfo ("radioButtonStandard_CheckedChanged")]
		void RadioButtonStandardCheckedChanged(object sender, EventArgs e)
		{
			InstallerBootstrapper.InstallInfo.InstallCustomProcess = false;			
		}
		[DiagnosticInfo ("radioButtonCustom_CheckedChanged")]
		void RadioButtonCustomCheckedChanged(object sender, EventArgs e)
		{
			InstallerBootstrapper.InstallInfo.InstallCustomProcess = true;
		}
		/// <summary>
		/// Only logs leaving the page; the choice is already stored, so navigation is never
		/// aborted.
		/// </summary>
		[DiagnosticInfo ("pageStandardOrCustomSettings_ButtonClickEvent")]
		void PageStandardOrCustomSettingsButtonClickEvent(enuButtonType buttonType, out bool abortNavigation)
		{
			InstallerBootstrapper.InstallInfo.Log("pageStandardOrCustomSettings", true, 45, "PageStandardOrCustomSettings", "Leaving", false , true);
			abortNavigation = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the two radio buttons with their description boxes and the navigation label,
		/// and hooks the CheckedChanged, Load and ButtonClickEvent handlers.
		/// </summary>
		[DiagnosticInfo ("InitializeComponent")]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(pageStandardOrCustomSettings));
			this.StandardRadioButton = new RadioButton();
			this.CustomRadioButton = new RadioButton();
			this.CustomSettingsTextBox = new RichTextBox();
			this.StandardSettingsTextBox = new RichTextBox();
			this.NavigateLabel = new Label();
			((ISupportInitialize)(this.pictureHeader)).BeginInit();
			this.SuspendLayout();
			this.lblHeader.Text = StringDecryptor.GetString(930);
			this.lblHeaderDescription.Text = StringDecryptor.GetString(931);
			this.StandardRadioButton.AutoSize = true;
			this.StandardRadioButton.Font = new Font(StringDecryptor.GetString(34), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.StandardRadioButton.Location = new Point(23, 108);
			this.StandardRadioButton.Name = StringDecryptor.GetString(848);
			this.StandardRadioButton.Size = new Size(84, 17);
			this.StandardRadioButton.TabIndex = 3;
			this.StandardRadioButton.TabStop = true;
			this.StandardRadioButton.Text = StringDecryptor.GetString(932);
			this.StandardRadioButton.UseVisualStyleBackColor = true;
			this.StandardRadioButton.CheckedChanged += new EventHandler(this.RadioButtonStandardCheckedChanged);
			this.CustomRadioButton.AutoSize = true;
			this.CustomRadioButton.Font = new Font(StringDecryptor.GetString(34), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.CustomRadioButton.Location = new Point(23, 168);
			this.CustomRadioButton.Name = StringDecryptor.GetString(850);
			this.CustomRadioButton.Size = new Size(74, 17);
			this.CustomRadioButton.TabIndex = 4;
			this.CustomRadioButton.TabStop = true;
			this.CustomRadioButton.Text = StringDecryptor.GetString(933);
			this.CustomRadioButton.UseVisualStyleBackColor = true;
			this.CustomRadioButton.CheckedChanged += new EventHandler(this.RadioButtonCustomCheckedChanged);
			this.CustomSettingsTextBox.BackColor = SystemColors.Control;
			this.CustomSettingsTextBox.BorderStyle = BorderStyle.None;
			this.CustomSettingsTextBox.Location = new Point(23, 193);
			this.CustomSettingsTextBox.Name = StringDecryptor.GetString(934);
			this.CustomSettingsTextBox.Size = new Size(458, 62);
			this.CustomSettingsTextBox.TabIndex = 5;
			this.CustomSettingsTextBox.Text = resources.GetString(StringDecryptor.GetString(935));
			this.StandardSettingsTextBox.BackColor = SystemColors.Control;
			this.StandardSettingsTextBox.BorderStyle = BorderStyle.None;
			this.StandardSettingsTextBox.Location = new Point(23, 127);
			this.StandardSettingsTextBox.Name = StringDecryptor.GetString(936);
			this.StandardSettingsTextBox.Size = new Size(461, 36);
			this.StandardSettingsTextBox.TabIndex = 6;
			this.StandardSettingsTextBox.Text = StringDecryptor.GetString(937);
			this.NavigateLabel.AutoSize = true;
			this.NavigateLabel.Location = new Point(23, 273);
			this.NavigateLabel.Name = StringDecryptor.GetString(938);
			this.NavigateLabel.Size = new Size(143, 13);
			this.NavigateLabel.TabIndex = 7;
			this.NavigateLabel.Text = StringDecryptor.GetString(859);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.NavigateLabel);
			this.Controls.Add(this.StandardSettingsTextBox);
			this.Controls.Add(this.CustomSettingsTextBox);
			this.Controls.Add(this.StandardRadioButton);
			this.Controls.Add(this.CustomRadioButton);
			this.Name = StringDecryptor.GetString(929);
			this.Size = new Size(501, 315);
			this.ButtonClickEvent += new ButtonClickDelegate(this.PageStandardOrCustomSettingsButtonClickEvent);
			this.Load += new EventHandler(this.PageStandardOrCustomSettingsLoad);
			this.Controls.SetChildIndex(this.pictureHeader, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
			this.Controls.SetChildIndex(this.CustomRadioButton, 0);
			this.Controls.SetChildIndex(this.StandardRadioButton, 0);
			this.Controls.SetChildIndex(this.CustomSettingsTextBox, 0);
			this.Controls.SetChildIndex(this.StandardSettingsTextBox, 0);
			this.Controls.SetChildIndex(this.NavigateLabel, 0);
			((ISupportInitialize)(this.pictureHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
