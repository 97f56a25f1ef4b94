using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using System.Windows.Forms;

using CommonDialog;

namespace TouchTaskManager_Configuration
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.generalTabPage = new System.Windows.Forms.TabPage();
            this.showTaskRamUsageLabelCheckBox = new System.Windows.Forms.CheckBox();
            this.showTaskSetttingsButtonCheckBox = new System.Windows.Forms.CheckBox();
			this.showFooterCheckBox = new System.Windows.Forms.CheckBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.disableRadioButton = new System.Windows.Forms.RadioButton();
			this.enableRadioButton = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.touchTaskManagerLabel = new System.Windows.Forms.Label();
			this.xButtonTabPage = new System.Windows.Forms.TabPage();
			this.deleteButton = new System.Windows.Forms.Button();
			this.byTitleButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.excludeLabel = new System.Windows.Forms.Label();
			this.excludeListBox = new System.Windows.Forms.ListBox();
			this.closeOnClickCheckBox = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.xBehavioourLabel = new System.Windows.Forms.Label();
			this.hiddenTasksTabPage = new System.Windows.Forms.TabPage();
			this.deleteHiddenTaskButton = new System.Windows.Forms.Button();
			this.addByTitleButton = new System.Windows.Forms.Button();
			this.addProgramButton = new System.Windows.Forms.Button();
			this.hiddenTasksListBox = new System.Windows.Forms.ListBox();
			this.hiddenDescriptionLabel = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.hiddenLabel = new System.Windows.Forms.Label();
			this.aboutTabPage = new System.Windows.Forms.TabPage();
			this.aboutControl = new AboutControl();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.xButtonTabPage.SuspendLayout();
            this.hiddenTasksTabPage.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.generalTabPage);
			this.tabControl.Controls.Add(this.xButtonTabPage);
            this.tabControl.Controls.Add(this.hiddenTasksTabPage);
            this.tabControl.Controls.Add(this.aboutTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(240, 268);
			this.tabControl.TabIndex = 1;
			// 
			// generalTabPage
			// 
			this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this.showTaskRamUsageLabelCheckBox);
            this.generalTabPage.Controls.Add(this.showTaskSetttingsButtonCheckBox);
			this.generalTabPage.Controls.Add(this.showFooterCheckBox);
			this.generalTabPage.Controls.Add(this.descriptionLabel);
			this.generalTabPage.Controls.Add(this.disableRadioButton);
			this.generalTabPage.Controls.Add(this.enableRadioButton);
			this.generalTabPage.Controls.Add(this.panel1);
			this.generalTabPage.Controls.Add(this.touchTaskManagerLabel);
			this.generalTabPage.Location = new System.Drawing.Point(0, 0);
			this.generalTabPage.Name = "generalTabPage";
			this.generalTabPage.Size = new System.Drawing.Size(240, 245);
			this.generalTabPage.Text = "General";
			// 
			// showTaskRamUsageLabelCheckBox
			// 
            this.showTaskRamUsageLabelCheckBox.Location = new System.Drawing.Point(38, 214);
            this.showTaskRamUsageLabelCheckBox.Name = "showTaskRamUsageLabelCheckBox";
            this.showTaskRamUsageLabelCheckBox.Size = new System.Drawing.Size(199, 20);
            this.showTaskRamUsageLabelCheckBox.TabIndex = 11;
            this.showTaskRamUsageLabelCheckBox.Text = "Show task RAM usage label";
			// 
			// showTaskSetttingsButtonCheckBox
			// 
            this.showTaskSetttingsButtonCheckBox.Location = new System.Drawing.Point(38, 188);
            this.showTaskSetttingsButtonCheckBox.Name = "showTaskSetttingsButtonCheckBox";
            this.showTaskSetttingsButtonCheckBox.Size = new System.Drawing.Size(199, 20);
            this.showTaskSetttingsButtonCheckBox.TabIndex = 10;
            this.showTaskSetttingsButtonCheckBox.Text = "Show task settings button";
			// 
			// showFooterCheckBox
			// 
			this.showFooterCheckBox.Location = new System.Drawing.Point(38, 162);
			this.showFooterCheckBox.Name = "showFooterCheckBox";
			this.showFooterCheckBox.Size = new System.Drawing.Size(195, 20);
			this.showFooterCheckBox.TabIndex = 6;
			this.showFooterCheckBox.Text = "Show footer";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.descriptionLabel.Location = new System.Drawing.Point(4, 31);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(229, 76);
			this.descriptionLabel.Text = "Enable or disable Task Bar Button in top-right corner of Today screen which activa" +
				"te Touch Task Manager. Or you can tap and hold on \"X\" button to activate it.\r\n";
			// 
			// disableRadioButton
			// 
			this.disableRadioButton.Location = new System.Drawing.Point(21, 110);
			this.disableRadioButton.Name = "disableRadioButton";
			this.disableRadioButton.Size = new System.Drawing.Size(203, 20);
			this.disableRadioButton.TabIndex = 3;
			this.disableRadioButton.TabStop = false;
			this.disableRadioButton.Text = "Disable";
			// 
			// enableRadioButton
			// 
			this.enableRadioButton.Checked = true;
			this.enableRadioButton.Location = new System.Drawing.Point(22, 136);
			this.enableRadioButton.Name = "enableRadioButton";
			this.enableRadioButton.Size = new System.Drawing.Size(202, 20);
			this.enableRadioButton.TabIndex = 2;
			this.enableRadioButton.Text = "Enable";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel1.Location = new System.Drawing.Point(0, 23);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 1);
			// 
			// touchTaskManagerLabel
			// 
			this.touchTaskManagerLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.touchTaskManagerLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.touchTaskManagerLabel.Location = new System.Drawing.Point(4, 4);
			this.touchTaskManagerLabel.Name = "touchTaskManagerLabel";
			this.touchTaskManagerLabel.Size = new System.Drawing.Size(234, 16);
			this.touchTaskManagerLabel.Text = "Touch Task Manager";
			// 
			// xButtonTabPage
			// 
			this.xButtonTabPage.AutoScroll = true;
			this.xButtonTabPage.Controls.Add(this.deleteButton);
			this.xButtonTabPage.Controls.Add(this.byTitleButton);
			this.xButtonTabPage.Controls.Add(this.addButton);
			this.xButtonTabPage.Controls.Add(this.excludeLabel);
			this.xButtonTabPage.Controls.Add(this.excludeListBox);
			this.xButtonTabPage.Controls.Add(this.closeOnClickCheckBox);
			this.xButtonTabPage.Controls.Add(this.panel2);
			this.xButtonTabPage.Controls.Add(this.xBehavioourLabel);
			this.xButtonTabPage.Location = new System.Drawing.Point(0, 0);
			this.xButtonTabPage.Name = "xButtonTabPage";
			this.xButtonTabPage.Size = new System.Drawing.Size(240, 245);
			this.xButtonTabPage.Text = "X button";
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(173, 222);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(60, 20);
			this.deleteButton.TabIndex = 11;
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// byTitleButton
			// 
			this.byTitleButton.Location = new System.Drawing.Point(106, 222);
			this.byTitleButton.Name = "byTitleButton";
			this.byTitleButton.Size = new System.Drawing.Size(61, 20);
			this.byTitleButton.TabIndex = 10;
			this.byTitleButton.Text = "By title";
			this.byTitleButton.Click += new System.EventHandler(this.byTitleButton_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(4, 222);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(97, 20);
			this.addButton.TabIndex = 9;
			this.addButton.Text = "Add program";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// excludeLabel
			// 
			this.excludeLabel.Location = new System.Drawing.Point(4, 53);
			this.excludeLabel.Name = "excludeLabel";
			this.excludeLabel.Size = new System.Drawing.Size(100, 20);
			this.excludeLabel.Text = "Exclusions:";
			// 
			// excludeListBox
			// 
			this.excludeListBox.Location = new System.Drawing.Point(0, 76);
			this.excludeListBox.Name = "excludeListBox";
			this.excludeListBox.Size = new System.Drawing.Size(240, 142);
			this.excludeListBox.TabIndex = 7;
			// 
			// closeOnClickCheckBox
			// 
			this.closeOnClickCheckBox.Location = new System.Drawing.Point(4, 30);
			this.closeOnClickCheckBox.Name = "closeOnClickCheckBox";
			this.closeOnClickCheckBox.Size = new System.Drawing.Size(229, 20);
			this.closeOnClickCheckBox.TabIndex = 4;
			this.closeOnClickCheckBox.Text = "Close on click";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel2.Location = new System.Drawing.Point(-1, 23);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(266, 1);
			// 
			// xBehavioourLabel
			// 
			this.xBehavioourLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.xBehavioourLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.xBehavioourLabel.Location = new System.Drawing.Point(4, 4);
			this.xBehavioourLabel.Name = "xBehavioourLabel";
			this.xBehavioourLabel.Size = new System.Drawing.Size(234, 16);
			this.xBehavioourLabel.Text = "X button behaviour";
			// 
			// hiddenTasksTabPage
			// 
			this.hiddenTasksTabPage.AutoScroll = true;
			this.hiddenTasksTabPage.Controls.Add(this.deleteHiddenTaskButton);
			this.hiddenTasksTabPage.Controls.Add(this.addByTitleButton);
			this.hiddenTasksTabPage.Controls.Add(this.addProgramButton);
			this.hiddenTasksTabPage.Controls.Add(this.hiddenTasksListBox);
			this.hiddenTasksTabPage.Controls.Add(this.hiddenDescriptionLabel);
			this.hiddenTasksTabPage.Controls.Add(this.panel3);
			this.hiddenTasksTabPage.Controls.Add(this.hiddenLabel);
			this.hiddenTasksTabPage.Location = new System.Drawing.Point(0, 0);
			this.hiddenTasksTabPage.Name = "hiddenTasksTabPage";
			this.hiddenTasksTabPage.Size = new System.Drawing.Size(240, 245);
			this.hiddenTasksTabPage.Text = "Hidden";
			// 
			// deleteHiddenTaskButton
			// 
			this.deleteHiddenTaskButton.Location = new System.Drawing.Point(173, 222);
			this.deleteHiddenTaskButton.Name = "deleteHiddenTaskButton";
			this.deleteHiddenTaskButton.Size = new System.Drawing.Size(60, 20);
			this.deleteHiddenTaskButton.TabIndex = 8;
			this.deleteHiddenTaskButton.Text = "Delete";
			this.deleteHiddenTaskButton.Click += new System.EventHandler(this.deleteHiddenTaskButton_Click);
			// 
			// addByTitleButton
			// 
			this.addByTitleButton.Location = new System.Drawing.Point(106, 222);
			this.addByTitleButton.Name = "addByTitleButton";
			this.addByTitleButton.Size = new System.Drawing.Size(61, 20);
			this.addByTitleButton.TabIndex = 7;
			this.addByTitleButton.Text = "By title";
			this.addByTitleButton.Click += new System.EventHandler(this.addByTitleButton_Click);
			// 
			// addProgramButton
			// 
			this.addProgramButton.Location = new System.Drawing.Point(4, 222);
			this.addProgramButton.Name = "addProgramButton";
			this.addProgramButton.Size = new System.Drawing.Size(97, 20);
			this.addProgramButton.TabIndex = 6;
			this.addProgramButton.Text = "Add program";
			this.addProgramButton.Click += new System.EventHandler(this.addProgramButton_Click);
			// 
			// hiddenTasksListBox
			// 
			this.hiddenTasksListBox.Location = new System.Drawing.Point(0, 62);
			this.hiddenTasksListBox.Name = "hiddenTasksListBox";
			this.hiddenTasksListBox.Size = new System.Drawing.Size(240, 156);
			this.hiddenTasksListBox.TabIndex = 5;
			// 
			// hiddenDescriptionLabel
			// 
			this.hiddenDescriptionLabel.Location = new System.Drawing.Point(4, 27);
			this.hiddenDescriptionLabel.Name = "hiddenDescriptionLabel";
			this.hiddenDescriptionLabel.Size = new System.Drawing.Size(230, 33);
			this.hiddenDescriptionLabel.Text = "These applications won`t be shown in Task Manager:";
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel3.Location = new System.Drawing.Point(-5, 23);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(248, 1);
			// 
			// hiddenLabel
			// 
			this.hiddenLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.hiddenLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.hiddenLabel.Location = new System.Drawing.Point(4, 4);
			this.hiddenLabel.Name = "hiddenLabel";
			this.hiddenLabel.Size = new System.Drawing.Size(234, 16);
            this.hiddenLabel.Text = "Hidden Applications";
			// 
			// aboutTabPage
			// 
			this.aboutTabPage.Controls.Add(this.aboutControl);
			this.aboutTabPage.Location = new System.Drawing.Point(0, 0);
			this.aboutTabPage.Name = "aboutTabPage";
			this.aboutTabPage.Size = new System.Drawing.Size(232, 242);
			this.aboutTabPage.Text = "About";
			// 
			// aboutControl
			// 
			this.aboutControl.AutoScroll = true;
			this.aboutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aboutControl.Location = new System.Drawing.Point(0, 0);
			this.aboutControl.Name = "aboutControl";
			this.aboutControl.Size = new System.Drawing.Size(232, 242);
			this.aboutControl.TabIndex = 2;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.cancelMenuItem);
			this.mainMenu.MenuItems.Add(this.okMenuItem);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Cancel";
			this.cancelMenuItem.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = "OK";
			this.okMenuItem.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "Touch Task Manager Configuration";
			this.Closing += new CancelEventHandler(this.Form1_Closing);
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.xButtonTabPage.ResumeLayout(false);
            this.hiddenTasksTabPage.ResumeLayout(false);
            this.aboutTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#region Data
		private System.ComponentModel.IContainer components;

		private TabControl              tabControl;
		private TabPage                 generalTabPage;
		private Label                   descriptionLabel;
		private RadioButton             disableRadioButton;
		private RadioButton             enableRadioButton;
		private Panel                   panel1;
		private Label                   touchTaskManagerLabel;
		private TabPage                 xButtonTabPage;
		private MainMenu                mainMenu;
		private MenuItem                cancelMenuItem;
		private MenuItem                okMenuItem;
		private CheckBox                showFooterCheckBox;
		private TabPage hiddenTasksTabPage;
		private Panel panel2;
		private Label                   xBehavioourLabel;
		private CheckBox                closeOnClickCheckBox;
		private Label                   excludeLabel;
		private ListBox                 excludeListBox;
		private Button                  addButton;
		private Button                  deleteButton;
		private Button                  byTitleButton;
		private TabPage aboutTabPage;
		private AboutControl            aboutControl;
		private Button addProgramButton;
		private ListBox hiddenTasksListBox;
		private Label hiddenDescriptionLabel;
		private Panel panel3;
        private Label hiddenLabel;
        private Button deleteHiddenTaskButton;
        private Button addByTitleButton;
        private CheckBox showTaskRamUsageLabelCheckBox;
        private CheckBox showTaskSetttingsButtonCheckBox;

		#endregion
	}
}
