/*
 * Lets the user pick the installation folder. The constructor lists the folders directly under
 * Program Files by name and puts InstallInfo.InstallDir into the path text box. On Next, the text
 * box content becomes InstallInfo.InstallDir and the folder is created if it does not exist yet.
 * Other buttons leave InstallDir unchanged, and every button leaves the page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace IxriLin.GUI.Dialogs
{
	//--------------------------------------------------------------------------------
	//
	// NAME:        pageInstallChangeFolder.cs
	//
	// PURPOSE:     GUI Dialog Definition for pageInstallChangeFolder 
	//
	//--------------------------------------------------------------------------------
	public class pageInstallChangeFolder : BaseWizardPageData
	{
		internal string SelectedPath;
		internal System.Windows.Forms.FolderBrowserDialog BrowseDialog;

		public pageInstallChangeFolder()
		{
			// This dialog is created before InitializeComponent and is separate from
			// RootBrowseDialog, which the designer builds.
			this.BrowseDialog = new System.Windows.Forms.FolderBrowserDialog();

			// Captured before the controls are built; replaced by the edited path when Next is pressed.
			SelectedPath = InstallerBootstrapper.InstallInfo.InstallDir; 

			InstallerBootstrapper.InstallInfo.Log("pageInstallChangeFolder", true, 45, "Debug", "On", false, true);
			InitializeComponent();
			//set up some dialog objects
			BrowseDialog.ShowNewFolderButton = true;
			
			// The result holds full paths; Populatelistview reduces them to folder names.
			string[] splittpath = GetCurrentSubFolders();
			
			Populatelistview(splittpath);
			PopulateTextbox(InstallerBootstrapper.InstallInfo.InstallDir);
			
		}
		/// <summary>
		/// Returns the names of the folders directly under Program Files.
		/// </summary>
		private string[] GetCurrentSubFolders()
		{
			int numberdirectories = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)).Length;
			// GetDirectories returns only the immediate subfolders, not nested ones.
			string[] names = Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));

			return names;
		}

		private void Populatelistview(string[] names)
		{
			DirectoryInfo info;
			foreach (var dir in names)
			{

				info = new DirectoryInfo(dir);
				// DirectoryInfo.Name keeps the last segment, e.g. "C:\Program Files\Tools" shows
				// as "Tools".
				SubFoldersList.Items.Add(info.Name);
			}

			Refresh();

		}

		private void PopulateTextbox(string foldername)
		{
			// The box shows InstallDir as it is at construction; the user's edits are read back
			// only on Next.
			InstallPathTextBox.Text = InstallerBootstrapper.InstallInfo.InstallDir;
		}

		private void populatecombobox(string directory)
		{
		}

		private void pageInstallChangeFolder_ButtonClickEvent(enuButtonType ButtonType, out bool StayOnPage)
		{
            InstallerBootstrapper.InstallInfo.Log("pageInstallChangeFolder", true, 45, "Debug", "Off", false, true);
			// The folder is stored and created only once the user has chosen it with Next.
			if (ButtonType == enuButtonType.ButtonNext)
			{
				// The text is taken as typed. An empty box makes CreateDirectory throw
				// ArgumentException, and InstallDir has already been overwritten by then.
				SelectedPath = InstallPathTextBox.Text;
				InstallerBootstrapper.InstallInfo.InstallDir = SelectedPath;
				if (!Directory.Exists(SelectedPath))
				{
					Directory.CreateDirectory(SelectedPath);
				}
				else
				{
					// An existing folder is still accepted: the message only informs the user, and
					// the page is left afterwards.
					MessageBox.Show("The path already exists.");
				}
			}
			// Every button leaves this page.
			StayOnPage = false;

		}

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
			this.RootBrowseDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.FolderComboBox = new System.Windows.Forms.ComboBox();
			this.UpFolderButton = new System.Windows.Forms.Button();
			this.NewFolderButton = new System.Windows.Forms.Button();
			this.SubFoldersList = new System.Windows.Forms.ListBox();
			this.InstallPathTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
			this.SuspendLayout();
			// 
			// folderBrowserDialog1
			// 
			this.RootBrowseDialog.RootFolder = System.Environment.SpecialFolder.ProgramFiles;
			// 
			// comboBox1
			// 
			this.FolderComboBox.FormattingEnabled = true;
			this.FolderComboBox.Location = new System.Drawing.Point(15, 80);
			this.FolderComboBox.Name = "comboBox1";
			this.FolderComboBox.Size = new System.Drawing.Size(374, 21);
			this.FolderComboBox.TabIndex = 3;
			// 
			// cmdup
			// 
			this.UpFolderButton.Location = new System.Drawing.Point(395, 80);
			this.UpFolderButton.Name = "cmdup";
			this.UpFolderButton.Size = new System.Drawing.Size(34, 23);
			this.UpFolderButton.TabIndex = 4;
			this.UpFolderButton.Text = "up";
			this.UpFolderButton.UseVisualStyleBackColor = true;
			// 
			// cmdnew
			// 
			this.NewFolderButton.Location = new System.Drawing.Point(437, 80);
			this.NewFolderButton.Name = "cmdnew";
			this.NewFolderButton.Size = new System.Drawing.Size(33, 23);
			this.NewFolderButton.TabIndex = 5;
			this.NewFolderButton.Text = "new";
			this.NewFolderButton.UseVisualStyleBackColor = true;
			// 
			// listBox1
			// 
			this.SubFoldersList.FormattingEnabled = true;
			this.SubFoldersList.Location = new System.Drawing.Point(15, 119);
			this.SubFoldersList.Name = "listBox1";
			this.SubFoldersList.Size = new System.Drawing.Size(455, 147);
			this.SubFoldersList.TabIndex = 6;
			// 
			// textBox1
			// 
			this.InstallPathTextBox.Location = new System.Drawing.Point(17, 280);
			this.InstallPathTextBox.Name = "textBox1";
			this.InstallPathTextBox.Size = new System.Drawing.Size(453, 20);
			this.InstallPathTextBox.TabIndex = 7;
			// 
			// pageInstallChangeFolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.InstallPathTextBox);
			this.Controls.Add(this.SubFoldersList);
			this.Controls.Add(this.NewFolderButton);
			this.Controls.Add(this.UpFolderButton);
			this.Controls.Add(this.FolderComboBox);
			InstallPageType = enuInstallPageType.Dlg_pageInstallChangeFolder;
            Name = "pageInstallChangeFolder";
			ButtonClickEvent += new ButtonClickDelegate(this.pageInstallChangeFolder_ButtonClickEvent);
			this.Controls.SetChildIndex(this.FolderComboBox, 0);
			this.Controls.SetChildIndex(this.UpFolderButton, 0);
			this.Controls.SetChildIndex(this.NewFolderButton, 0);
			this.Controls.SetChildIndex(this.SubFoldersList, 0);
			this.Controls.SetChildIndex(this.InstallPathTextBox, 0);
			this.Controls.SetChildIndex(this.pictureHeader, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.lblHeaderDescription, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        internal System.Windows.Forms.FolderBrowserDialog RootBrowseDialog;
		internal System.Windows.Forms.ComboBox FolderComboBox;
		internal System.Windows.Forms.Button UpFolderButton;
		internal System.Windows.Forms.Button NewFolderButton;
		/// <summary>
		/// Shows the names of the Program Files subfolders found at construction.
		/// </summary>
		internal System.Windows.Forms.ListBox SubFoldersList;
		/// <summary>
		/// Its text becomes InstallDir when Next is pressed.
		/// </summary>
		internal System.Windows.Forms.TextBox InstallPathTextBox;
		private System.ComponentModel.IContainer components;

	} // pageInstallChangeFolder
}
