/*
 * Builds the dialog's menu, label and list, translates its controls, then fills the list with each
 * input method name the input panel reports. The caller reads SelectedIM after the dialog closes.
 * It is null unless OK was chosen, and also null after OK with no row selected.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace TouchControl_configuration
{
	/// <summary>
	/// Lists the input panel's input methods; OK takes the selected one as SelectedIM, Cancel
	/// leaves it null.
	/// </summary>
	public class SipInputMethodsListForm : System.Windows.Forms.Form
	{
		private string _selectedIM;

		public SipInputMethodsListForm()
		{
			InitializeComponent();
			// Translation runs after InitializeComponent, so the controls it walks already exist.
			l10n.Localization localization = new l10n.Localization("TouchControl-Configuration", TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.CreateSuiteInfo());
			localization.TranslateAllControls(this);

			foreach (InputMethod im in new InputPanel().InputMethods)
				inputMethodsListBox.Items.Add(im.Name);
		}

		public string SelectedIM
		{
			get { return _selectedIM; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.chooseInputMethodLabel = new System.Windows.Forms.Label();
			this.inputMethodsListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.cancelMenuItem);
			this.mainMenu.MenuItems.Add(this.okMenuItem);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Cancel";
			this.cancelMenuItem.Click += new System.EventHandler(this.cancelMenuItem_Click);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = "OK";
			this.okMenuItem.Click += new System.EventHandler(this.okMenuItem_Click);
			// 
			// chooseInputMethodLabel
			// 
			this.chooseInputMethodLabel.Location = new System.Drawing.Point(4, 4);
			this.chooseInputMethodLabel.Name = "chooseInputMethodLabel";
			this.chooseInputMethodLabel.Size = new System.Drawing.Size(232, 20);
			this.chooseInputMethodLabel.Text = "Choose input method to be excluded:";
			// 
			// inputMethodsListBox
			// 
			this.inputMethodsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.inputMethodsListBox.Location = new System.Drawing.Point(4, 26);
			this.inputMethodsListBox.Name = "inputMethodsListBox";
			this.inputMethodsListBox.Size = new System.Drawing.Size(232, 238);
			// 
			// SipInputMethodsListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.inputMethodsListBox);
			this.Controls.Add(this.chooseInputMethodLabel);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "SipInputMethodsListForm";
			this.Text = "Input Methods";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.Label chooseInputMethodLabel;
		private System.Windows.Forms.ListBox inputMethodsListBox;

		private void okMenuItem_Click(object sender, EventArgs e)
		{
			// The as cast yields null when no row is selected.
			_selectedIM = inputMethodsListBox.SelectedItem as string;
			this.Close();
		}

		private void cancelMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
