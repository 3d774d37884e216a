/*
 * Tells the user that the hardware is insufficient and lists the machine's hardware profiles in a
 * two-column grid. On Load the list view is set to a details view with ID and Name columns. The
 * profiles are fetched as a two-dimensional string array from OperatingSystemInfo, and each array
 * row is added as one list row, followed by a blank row. Any button press refreshes InstallInfo's
 * properties, logs, and leaves the page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxriLin.OSInformation;

namespace IxriLin.GUI.Dialogs
{
	//--------------------------------------------------------------------------------
	//
	// NAME:        PageInsufficientHardware.cs
	//
	// PURPOSE:     GUI Dialog Definition for pageInsufficientHardware
	//
	//--------------------------------------------------------------------------------
	public class PageInsufficientHardware : baseWizardPageStartEnd
	{
		public PageInsufficientHardware()
		{
			InitializeComponent();

			InstallerBootstrapper.InstallInfo.Log("PageInsufficientHardware", true, 45, "Debug", "On", false, true);

		}       

		private void PageInsufficientHardware_Load(object sender, EventArgs e)
		{
			// This setup runs in the Load handler, so it applies once the page is loaded rather
			// than in the constructor.
			ProfilesListView.View = View.Details;
			ProfilesListView.LabelEdit = false;
			ProfilesListView.AllowColumnReorder = true;
			ProfilesListView.GridLines = true;
            ProfilesListView.Columns.Add("ID", 200);
			ProfilesListView.Columns.Add("Name", 200);

			
			OperatingSystemInfo h = new OperatingSystemInfo();
			// Column 0 of each array row fills the ID column and column 1 fills the Name column.
			string[,]profileInfo = h.GetHardwareProfiles("");
			PopulatelistView(profileInfo);

		}//PageInsufficientHardware_Load

		private void PopulatelistView(string[,] profiledata)
		{
            // The same two-slot array is refilled for every row before each ListViewItem is built
            // from it.
            var listvalues = new string[2];

			int i = 0;
			// The loop runs GetLength(0) times. With 3 profile rows, i goes from 0 to 2; with
			// none, only the trailing blank row is added.
			for (i = 0; i <= profiledata.GetLength(0) - 1; i++)
			{
				listvalues[0] = profiledata[i, 0];
				listvalues[1] = profiledata[i, 1];

				var listItem1 = new ListViewItem(listvalues);

				ProfilesListView.Items.Add(listItem1);

			}
			// A blank row is always appended, so the list has one more row than there are
			// profiles.
			listvalues[0] = "";
			listvalues[1] = "";

			var listItem = new ListViewItem(listvalues);
			ProfilesListView.Items.Add(listItem);
		}//PopulatelistView

		private void PageInsufficientHardware_ButtonClickEvent(enuButtonType ButtonType, out bool StayOnPage)
		{
			// This runs for every button type, including Previous and Cancel, before the page is
			// left.
			InstallerBootstrapper.InstallInfo.GetObjectPropertiesAll();
            InstallerBootstrapper.InstallInfo.Log("PageInsufficientHardware", true, 45, "Debug", "Off", false, true);
			// StayOnPage is never true, so this page cannot hold the wizard.
			StayOnPage = false; 
		}//pageInsufficientHardware_ButtonClickEvent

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
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="This type needs coupled to every other class in this assembly"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeComponent()
		{
			this.ProfilesListView = new System.Windows.Forms.ListView();
			this.PageHeaderLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstHardwareProfiles
			// 
			this.ProfilesListView.Location = new System.Drawing.Point(166, 44);
			this.ProfilesListView.Name = "lstHardwareProfiles";
			this.ProfilesListView.Size = new System.Drawing.Size(320, 254);
			this.ProfilesListView.TabIndex = 1;
			this.ProfilesListView.UseCompatibleStateImageBehavior = false;
			// 
			// lblPageHeader
			// 
			this.PageHeaderLabel.AutoSize = true;
			this.PageHeaderLabel.BackColor = System.Drawing.SystemColors.Window;
			this.PageHeaderLabel.Location = new System.Drawing.Point(163, 15);
			this.PageHeaderLabel.Name = "lblPageHeader";
			this.PageHeaderLabel.Size = new System.Drawing.Size(310, 13);
			this.PageHeaderLabel.TabIndex = 2;
			this.PageHeaderLabel.Text = "Sorry! Your computer contains insufficient hardware.";
			// 
			// PageInsufficientHardware
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.ProfilesListView);
			this.Controls.Add(this.PageHeaderLabel);
			InstallPageType = enuInstallPageType.Dlg_pageInsufficientHardware;
            Name = "PageInsufficientHardware";
			Size = new System.Drawing.Size(500, 313);
			ButtonClickEvent += new ButtonClickDelegate(this.PageInsufficientHardware_ButtonClickEvent);
			Load += new System.EventHandler(this.PageInsufficientHardware_Load);
			this.Controls.SetChildIndex(this.PageHeaderLabel, 0);
			this.Controls.SetChildIndex(this.ProfilesListView, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal System.Windows.Forms.ListView ProfilesListView;
		internal System.Windows.Forms.Label PageHeaderLabel;
		private System.ComponentModel.IContainer components;
		#endregion
	}//PageInsufficientHardware
}
