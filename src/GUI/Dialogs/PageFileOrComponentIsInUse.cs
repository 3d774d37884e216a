/*
 * Shows the running processes that block installation on a wizard page and lets the user re-check
 * them. The constructor sets the localized texts and fills the list from the process list already
 * held in InstallerBootstrapper.InstallInfo. Next either skips the check, when the override box is
 * ticked, or fetches the running processes again. It stores them back into InstallInfo, refills
 * the list, and keeps the page open while any process remains. Previous and Cancel always leave
 * the page, and ShowPageFilesOrComponentsInUse in InstallInfo records whether this page is still
 * needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.IO;


namespace IxriLin.GUI.Dialogs
{
	//--------------------------------------------------------------------------------
	//
	// NAME:        PageFileOrComponentIsInUse.cs
	//
	// PURPOSE:     GUI Dialog Definition for pageFileOrComponentIsInUse
	//
	//--------------------------------------------------------------------------------
	public class PageFileOrComponentIsInUse : baseWizardPageStartEnd
	{
		public PageFileOrComponentIsInUse()
		{
			InitializeComponent();

            // This "On" entry pairs with the "Off" entry that the button handler logs on every
            // button press.
            InstallerBootstrapper.InstallInfo.Log("PageFileOrComponentIsInUse", true, 45, "Debug", "On", false, true);

			HeaderLabel.Text = CultureAndLanguage.Get("lblHeader");
			HeaderDescriptionLabel.Text = CultureAndLanguage.Get("lblHeaderDesc");
            // The designer hides the override box; only the exact value 1 makes it visible.
            if(InstallerBootstrapper.InstallInfo.ShowInvisibleControls == 1)
			{
				OverrideCheckBox.Visible = true;
			}
			NextButtonCaption = CultureAndLanguage.Get("Next");

			// The list is filled from InstallInfo's stored list, so on a visit where that list is
			// null or empty the box stays empty until Next is pressed.
			PopulateProcessListBox();

			OverrideCheckBox.Text = CultureAndLanguage.Get("chkOverride");
			Refresh();
		}

		private void PageFileOrComponentIsInUse_ButtonClickEvent(enuButtonType ButtonType, out bool StayOnPage)
		{
			// StayOnPage defaults to true, so a button type other than the three handled below
			// keeps the page shown.
			StayOnPage = true;
			if (ButtonType == enuButtonType.ButtonNext)
			{
				StayOnPage = NextButtonClicked();
			}

			if (ButtonType == enuButtonType.ButtonPrevious)
			{
				StayOnPage = PrveiousButtonClicked();
			}

			if (ButtonType == enuButtonType.ButtonCancel)
			{
				StayOnPage = false;
			}
            InstallerBootstrapper.InstallInfo.Log("PageFileOrComponentIsInUse", true, 45, "Debug", "Off", false, true);

		}//pageFileOrComponentIsInUse_ButtonClickEvent

		private bool NextButtonClicked()
		{
			// res starts true, so if the re-check throws, the exception is logged and the user
			// stays on this page.
			bool res = true;
			try
			{
				// A ticked override clears the flag and returns false, so the wizard moves on
				// without looking at processes.
				if (OverrideCheckBox.Checked)
				{
					InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = false;
					res = false;
				}
				else
				{
					List<Process> RunningProcesses = InstallerBootstrapper.InstallInfo.GetListofRunningprocesses();
					// With 2 running processes the flag becomes true and the page stays; with 0 it
					// becomes false and the wizard moves on.
					res = SetShowPageFilesOrComponentsInUse(RunningProcesses);
					
					// The list is stored before refilling, because PopulateProcessListBox reads
					// InstallInfo's list, not this local one.
					InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation = RunningProcesses;
					this.PopulateProcessListBox();
				}
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("NextButtonClicked failed", er);
			}

			return res;

		}//nextbutton

		private bool SetShowPageFilesOrComponentsInUse(List<Process> RunningProcesses)
		{
			// If RunningProcesses is null, Count throws and the exception is caught. res stays
			// false and the flag is left unchanged, so the wizard leaves the page.
			bool res = false;
			try
			{
				if (RunningProcesses.Count != 0)
				{
					InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = true;
					res = true;
				}
				else
				{
					InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = false;
					res = false;
				}
			}
			catch (Exception err)
			{
				InstallerBootstrapper.InstallInfo.Log("SetShowPageFilesOrComponentsInUse failed", err);
			}

			return res;
		}

		private bool PrveiousButtonClicked()
		{
			try
			{
				// Going back clears the flag, and the method always returns false, so Previous
				// never keeps the page.
				InstallerBootstrapper.InstallInfo.ShowPageFilesOrComponentsInUse = false;
			}
			catch (Exception err)
			{
				InstallerBootstrapper.InstallInfo.Log("Previous Button Clicked failed", err);
			}
			return false;

		}//prevbutton

		private void PopulateProcessListBox()
		{
			// The list is cleared first so that repeated Next presses do not pile up the same
			// processes twice.
			this.ClearListContent();
			if (InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation != null)
			{
				if (InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation.Count > 0)
				{
					this.AddProcessContentToList();
				}
			}
			RunningProcessesList.Refresh();
		}

		private void AddProcessContentToList()
		{
			try
			{
				foreach (Process process in InstallerBootstrapper.InstallInfo.ProcessesRunningBlockingInstallation)
				{
					// The box shows the short file name, while the log gets the full module path.
					// ListBoxItem is built twice per process, once in each format.
					RunningProcessesList.Items.Add(ListBoxItem(process,true));
		
					InstallerBootstrapper.InstallInfo.Log("Adding " + ListBoxItem(process, false));
				}
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("AddProcessContentToList failed", er);
			}
		}

		/// <summary>
		/// When fn is true the result is the short name, e.g. "tool.exe". When false it is two
		/// spaces followed by the full main-module path. After an exception it returns whatever was
		/// appended before it.
		/// </summary>
		private StringBuilder ListBoxItem(Process process, bool fn)
		{
			StringBuilder txt = new StringBuilder();
			try
			{
				if (fn == true)
				{
					txt.Append(ValidateProcessObject_FileName(process));
				}
				else
				{
					txt.Append("".PadRight(2));
					txt.Append(ValidateProcessObject_Process_MainModule_FileName(process));
				}
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("ListBoxItem failed", er);
			}

			return txt;
		}

		private string ValidateProcessObject_FileName(Process process)
		{
			string FileName = "";
			try
			{
				// Reading MainModule can throw for processes this one may not inspect. In that
				// case the result stays the empty string.
				if (File.Exists(process.MainModule.FileName))
				{
					// Path.GetFileName keeps only the last segment, e.g. "C:\Apps\tool.exe"
					// becomes "tool.exe".
					FileName = Path.GetFileName(process.MainModule.FileName);
				}
				else
				{
					// If the module path is not an existing file, the process name is used
					// instead.
					FileName = process.ProcessName;
				}
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("ValidateProcessObject_FileName failed", er);
			}
			return FileName;
		}

		private string ValidateProcessObject_Process_MainModule_FileName(Process process)
		{
			string FileName = "";
			try
			{
				// The result stays empty when MainModule cannot be read.
				FileName = process.MainModule.FileName; 
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("ValidateProcessObject_Process_MainModule_FileName failed", er);
			}
			return FileName;
		}

		private void ClearListContent()
		{
			try
			{
				if (RunningProcessesList.Items.Count > 0)
					RunningProcessesList.Items.Clear();
			}
			catch (Exception er)
			{
				InstallerBootstrapper.InstallInfo.Log("ClearListContent failed", er);
			}
		}

		private void lstRunningprograms_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The item background is painted for every index before the even/odd split below.
			e.DrawBackground();

			if (e.Index % 2 == 0)
			{
				Font newFont = new Font(e.Font.FontFamily, e.Font.Size - 2, FontStyle.Bold);
			}
			else
			{
				_ = e.Font;
			}

		}//lstRunningprograms_DrawItem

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

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
			Justification = "This type needs coupled to every other class in this assembly"),
		SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
			this.HeaderLabel = new System.Windows.Forms.Label();
			this.HeaderDescriptionLabel = new System.Windows.Forms.Label();
			this.RunningProcessesList = new System.Windows.Forms.ListBox();
			this.OverrideCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lblHeader
			// 
			this.HeaderLabel.BackColor = System.Drawing.SystemColors.Window;
			this.HeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HeaderLabel.Location = new System.Drawing.Point(148, 13);
			this.HeaderLabel.Name = "lblHeader";
			this.HeaderLabel.Size = new System.Drawing.Size(335, 51);
			this.HeaderLabel.TabIndex = 1;
			this.HeaderLabel.Text = "Files or Components are in use";
			// 
			// lblHeaderDesc
			// 
			this.HeaderDescriptionLabel.BackColor = System.Drawing.SystemColors.Window;
			this.HeaderDescriptionLabel.Location = new System.Drawing.Point(148, 64);
			this.HeaderDescriptionLabel.Name = "lblHeaderDesc";
			this.HeaderDescriptionLabel.Size = new System.Drawing.Size(324, 67);
			this.HeaderDescriptionLabel.TabIndex = 2;
			this.HeaderDescriptionLabel.Text = "Please select Next to list the programs that are running and could be causing pro" +
				"blems for this installation wizard.";
			// 
			// lstRunningprograms
			// 
			this.RunningProcessesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.RunningProcessesList.FormattingEnabled = true;
			this.RunningProcessesList.HorizontalScrollbar = true;
			this.RunningProcessesList.Location = new System.Drawing.Point(151, 134);
			this.RunningProcessesList.Name = "lstRunningprograms";
			this.RunningProcessesList.Size = new System.Drawing.Size(332, 145);
			this.RunningProcessesList.TabIndex = 3;
			this.RunningProcessesList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstRunningprograms_DrawItem);
			// 
			// chkOverride
			// 
			this.OverrideCheckBox.AutoSize = true;
			this.OverrideCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.OverrideCheckBox.Location = new System.Drawing.Point(150, 286);
			this.OverrideCheckBox.Name = "chkOverride";
			this.OverrideCheckBox.Size = new System.Drawing.Size(203, 17);
			this.OverrideCheckBox.TabIndex = 4;
			this.OverrideCheckBox.Text = "Override check for locked files";
			this.OverrideCheckBox.UseVisualStyleBackColor = false;
			this.OverrideCheckBox.Visible = false;
			// 
			// PageFileOrComponentIsInUse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.OverrideCheckBox);
			this.Controls.Add(this.RunningProcessesList);
			this.Controls.Add(this.HeaderDescriptionLabel);
			this.Controls.Add(this.HeaderLabel);
			InstallPageType = enuInstallPageType.Dlg_pageFileOrComponentIsInUse;
            Name = "PageFileOrComponentIsInUse";
			Size = new System.Drawing.Size(500, 314);
			ButtonClickEvent += new ButtonClickDelegate(this.PageFileOrComponentIsInUse_ButtonClickEvent);
			this.Controls.SetChildIndex(this.HeaderLabel, 0);
			this.Controls.SetChildIndex(this.HeaderDescriptionLabel, 0);
			this.Controls.SetChildIndex(this.RunningProcessesList, 0);
			this.Controls.SetChildIndex(this.OverrideCheckBox, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal System.Windows.Forms.Label HeaderLabel;
		internal System.Windows.Forms.Label HeaderDescriptionLabel;
		/// <summary>
		/// Holds one short process name per blocking process and is rebuilt on every fill.
		/// </summary>
		internal System.Windows.Forms.ListBox RunningProcessesList;
		/// <summary>
		/// When ticked at Next, the process check is skipped entirely.
		/// </summary>
		internal System.Windows.Forms.CheckBox OverrideCheckBox;
		private System.ComponentModel.IContainer components;

	} // PageFileOrComponentIsInUse
}
