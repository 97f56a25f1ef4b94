/*
 * Lets the user set how the battery indicator looks and whether it runs, using one
 * BatteryBarConfiguration instance (bbc) that is read when the form is built and written back when
 * it closes. The constructor translates the controls and copies the stored values into checkboxes,
 * radio buttons and colour swatches. The swatches change only through the colour dialog. On
 * closing, unless Cancel was chosen, the controls are copied back into bbc and saved, and then the
 * indicator is added to or removed from autorun and started or stopped. A language chosen on the
 * About tab comes back through a callback that retranslates the whole form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BatteryBar_configuration
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only by Cancel. MainForm_Closing reads it once and, when it is true, skips both
		/// saving and the enable or disable actions.
		/// </summary>
		private bool _dontSave = false;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage generalTabPage;
		private System.Windows.Forms.TabPage indicatorTabPage;
		private System.Windows.Forms.Panel generalBarPanel;
		private System.Windows.Forms.Label labelTouchControl;
		private System.Windows.Forms.Panel indicatorBarPanel;
		private System.Windows.Forms.Label indicatorLabel;
		private System.Windows.Forms.CheckBox enableBatteryIndicatorCheckBox;
		private System.Windows.Forms.Label batterEnableDescriptionLabel;
		private System.Windows.Forms.TabPage aboutTabPage;
		private System.Windows.Forms.Label backgroundColorLabel;
		private System.Windows.Forms.RadioButton colorMeterRadioButton;
		private System.Windows.Forms.Label powerMeterLabel;
		private System.Windows.Forms.RadioButton red2GreenRadioButton;
		private System.Windows.Forms.Panel powerMeterColorSelectPanel;
        /// <summary>
        /// Each SelectPanel is a black frame around an inner colour panel: 34x20 around 32x18
        /// placed at 1,1, which leaves a one-pixel border. The BackColor of the inner panel is the
        /// value that gets saved.
        /// </summary>
        private System.Windows.Forms.Panel powerMeterColorPanel;
        private System.Windows.Forms.Panel backgroundColorSelectPanel;
        private System.Windows.Forms.Panel backgroundColorPanel;
        private System.Windows.Forms.Panel chargingColorSelectPanel;
        private System.Windows.Forms.Panel chargingColorPanel;
	    private System.Windows.Forms.Label chargingBackgroundColorLabel;
	    private System.Windows.Forms.Button changeChargingColorButton;
	    private System.Windows.Forms.Button changeBackgroundColorButton;
	    private System.Windows.Forms.Button changePowerMeterColorButton;
	    private CommonDialog.AboutControl aboutControl;
	    private System.Windows.Forms.Panel aboutPanel2;
	    private System.Windows.Forms.CheckBox useMaskCheckBox;
	    private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Enabled state follows red2GreenRadioButton through that button's CheckedChanged
        /// handler.
        /// </summary>
        private Panel gradientDynamicPanel;
        /// <summary>
        /// This pair sits inside gradientDynamicPanel, so it forms its own radio group, separate
        /// from red2GreenRadioButton and colorMeterRadioButton on the tab page.
        /// </summary>
        private RadioButton gtrDynamicRadioButton;
        private RadioButton gtrGradientRadioButton;
        
		public MainForm()
		{
			//
			// Requis pour le support du Concepteur Windows Form
			//
			InitializeComponent();
			
            // The localization name is the module file name without its extension, built the same
            // way as in ReloadLocalization.
            l10n.Localization loc = new l10n.Localization(
                    System.IO.Path.GetFileNameWithoutExtension(
                    System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name),
                    TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.CreateSuiteInfo());
            // This must follow InitializeComponent, because the controls have to exist before they
            // can be translated.
            loc.TranslateAllControls(this);

			// Shown as enabled if the indicator is in autorun or merely running, so pressing OK on
			// such a device also puts it in autorun.
			enableBatteryIndicatorCheckBox.Checked =
                BatteryBarConfiguration.IsBatteryBarAppInAutorun() ||
                BatteryBarConfiguration.IsBatteryBarAppRunned();
		    // Checking colorMeterRadioButton clears red2GreenRadioButton and fires its
		    // CheckedChanged, which disables the gradient/dynamic panel.
		    if (bbc.PowerMeterRedGreen)
		    {
		        // The designer already checks this button. Setting it to true again raises no
		        // CheckedChanged, and the panel keeps its default enabled state.
		        red2GreenRadioButton.Checked = true;
                // The chained assignment sets Dynamic from the stored flag and Gradient to its
                // inverse, so exactly one of the pair is checked.
                gtrGradientRadioButton.Checked = !(gtrDynamicRadioButton.Checked = bbc.RtgDynamic);
            }
            else
            {
		        colorMeterRadioButton.Checked = true;
		        // The swatch is loaded only in colour mode. In gradient mode it keeps the
		        // designer's white, and that white is what the user sees after switching to colour
		        // mode.
		        powerMeterColorPanel.BackColor = bbc.PowerMeterColor;
            }

            // The round trip through ToArgb gives an unnamed Color with the same ARGB value.
            backgroundColorPanel.BackColor = System.Drawing.Color.FromArgb(bbc.BackgroundColor.ToArgb());
		    chargingColorPanel.BackColor = bbc.ChargingColor;
            // The checkbox is hidden by the designer, so the user cannot change it, and the value
            // loaded here is written back unchanged on close.
            useMaskCheckBox.Checked = bbc.UseMask;
		}

        /// <summary>
        /// Passed to the about control so that a language change updates the suite setting and then
        /// retranslates this form.
        /// </summary>
        private void OnChangeCurrentLanguage(EnvironmentConfig.DataValue.ProductLanguageInfo lang)
        {
            // UpdateLanguage runs before ReloadLocalization. ReloadLocalization builds a fresh
            // suite info and Localization instead of reusing the constructor's instance.
            TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.UpdateLanguage(lang);
            ReloadLocalization();
        }

        /// <summary>
        /// The constructor keeps no Localization, so calling this method is the only way the
        /// controls are translated again after start-up.
        /// </summary>
        private void ReloadLocalization()
        {
            EnvironmentConfig.DataValue.ProductInfo suite = TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.CreateSuiteInfo();
            l10n.Localization newLocalization = new l10n.Localization(
                      System.IO.Path.GetFileNameWithoutExtension(
                      System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name), suite);
            // Update all control for new language
            newLocalization.TranslateAllControls(this);
        }

        /// <summary>
        /// Wired to cancelMenuItem.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
		{
            // MainForm_Closing reads this flag, so it has to be set before Close is called.
            _dontSave = true;
            Close();
		}

		/// <summary>
		/// Wired to okMenuItem. Saving happens in MainForm_Closing.
		/// </summary>
		private void menuItem2_Click(object sender, EventArgs e)
		{
		    Close();
		}

		/// <summary>
		/// The dialog opens on the swatch's current colour, so confirming without a change writes
		/// back the same value.
		/// </summary>
		private void powerMeterColorPanel_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(powerMeterColorPanel.BackColor);
            // Only OK replaces the colour, so a cancelled dialog leaves the swatch unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
                powerMeterColorPanel.BackColor = dlg.SelectedColor;
		}

		/// <summary>
		/// Follows the same pattern as powerMeterColorPanel_Click, for the background swatch.
		/// </summary>
		private void backgroundColorPanel_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(backgroundColorPanel.BackColor);
            if (dlg.ShowDialog() == DialogResult.OK)
                backgroundColorPanel.BackColor = dlg.SelectedColor;
		}

		private void chargingColorPanel_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(chargingColorPanel.BackColor);
            if(dlg.ShowDialog() == DialogResult.OK)
                chargingColorPanel.BackColor = dlg.SelectedColor;
		}

        /// <summary>
        /// Wired to changePowerMeterColorButton. It does the same work as clicking the swatch.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(powerMeterColorPanel.BackColor);
            if (dlg.ShowDialog() == DialogResult.OK)
                powerMeterColorPanel.BackColor = dlg.SelectedColor;
		}

		/// <summary>
		/// Wired to changeBackgroundColorButton.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(backgroundColorPanel.BackColor);
            if (dlg.ShowDialog() == DialogResult.OK)
                backgroundColorPanel.BackColor = dlg.SelectedColor;
		}

		/// <summary>
		/// Wired to changeChargingColorButton.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
            CommonDialog.ColorDialog dlg = new CommonDialog.ColorDialog(chargingColorPanel.BackColor);
            if (dlg.ShowDialog() == DialogResult.OK)
                chargingColorPanel.BackColor = dlg.SelectedColor;
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
            // Reads the product info from the indicator's registry key, which is the same key
            // Installer.Install registers.
            EnvironmentConfig.DataValue.ProductInfo batterIndicatorInfo =
                TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.
                CreateComponentProductInfo(TouchCommanderEnviromentConfig.BatteryIndicatorRegistryInfo.RegistryKeyPath);

            // Passing OnChangeCurrentLanguage as the callback lets a language change made on the
            // About tab reach this form.
            TouchCommanderEnviromentConfig.DialogHelper.UpdateAboutControl(aboutControl, batterIndicatorInfo, OnChangeCurrentLanguage);
		}

		private void MainForm_Closing(object sender, CancelEventArgs e)
		{
            // Only Cancel sets _dontSave, so closing the form any other way, including OK, saves
            // the settings and applies the enable choice.
            if (!_dontSave)
            {
                if (red2GreenRadioButton.Checked)
                {
                    // In gradient mode PowerMeterColor is not assigned, so bbc keeps the colour it
                    // already held.
                    bbc.PowerMeterRedGreen = true;
                    // The dynamic flag is saved only in gradient mode. In colour mode RtgDynamic
                    // keeps its stored value, so switching back later restores the earlier
                    // gradient or dynamic choice.
                    bbc.RtgDynamic = gtrDynamicRadioButton.Checked;
                }
                else
                {
                    bbc.PowerMeterRedGreen = false;
                    bbc.PowerMeterColor = powerMeterColorPanel.BackColor;
                }
                // The background, charging and mask settings are saved in both meter modes.
                bbc.BackgroundColor = backgroundColorPanel.BackColor;
                bbc.ChargingColor = chargingColorPanel.BackColor;
                bbc.UseMask = useMaskCheckBox.Checked;
                // Settings are written before the indicator is stopped and started again, so the
                // new run starts after the new values are stored.
                bbc.WriteConfig();
                if (enableBatteryIndicatorCheckBox.Checked)
                {
                    // First stop indicator. Will be restarted by enable autorun call.
                    BatteryBarConfiguration.StopBatteryBarApp();
                    // Stopping first means an indicator that was already running is replaced
                    // rather than left on its old settings.
                    BatteryBarConfiguration.PutBatteryBarAppInAutorun();
                    BatteryBarConfiguration.RunBatteryBarApp();
                }
                else
                {
                    // Disabling is done in the reverse order of enabling. The autorun entry is
                    // removed first and the running indicator is stopped afterwards, which is also
                    // the reverse of Installer.Unistall.
                    BatteryBarConfiguration.RemoveBatteryBarAppFromAutorun();
                    BatteryBarConfiguration.StopBatteryBarApp();
                }
            }
		}


		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null, and the null check
			// keeps Dispose from throwing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void red2GreenRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Gradient or dynamic can be chosen only while the green-to-red meter is selected.
            gradientDynamicPanel.Enabled = red2GreenRadioButton.Checked;
        }


		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okMenuItem = new System.Windows.Forms.MenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.batterEnableDescriptionLabel = new System.Windows.Forms.Label();
            this.enableBatteryIndicatorCheckBox = new System.Windows.Forms.CheckBox();
            this.generalBarPanel = new System.Windows.Forms.Panel();
            this.labelTouchControl = new System.Windows.Forms.Label();
            this.indicatorTabPage = new System.Windows.Forms.TabPage();
            this.useMaskCheckBox = new System.Windows.Forms.CheckBox();
            this.gradientDynamicPanel = new System.Windows.Forms.Panel();
            this.gtrDynamicRadioButton = new System.Windows.Forms.RadioButton();
            this.gtrGradientRadioButton = new System.Windows.Forms.RadioButton();
            this.changeChargingColorButton = new System.Windows.Forms.Button();
            this.changeBackgroundColorButton = new System.Windows.Forms.Button();
            this.changePowerMeterColorButton = new System.Windows.Forms.Button();
            this.chargingColorSelectPanel = new System.Windows.Forms.Panel();
            this.chargingColorPanel = new System.Windows.Forms.Panel();
            this.chargingBackgroundColorLabel = new System.Windows.Forms.Label();
            this.backgroundColorSelectPanel = new System.Windows.Forms.Panel();
            this.backgroundColorPanel = new System.Windows.Forms.Panel();
            this.powerMeterColorSelectPanel = new System.Windows.Forms.Panel();
            this.powerMeterColorPanel = new System.Windows.Forms.Panel();
            this.backgroundColorLabel = new System.Windows.Forms.Label();
            this.colorMeterRadioButton = new System.Windows.Forms.RadioButton();
            this.powerMeterLabel = new System.Windows.Forms.Label();
            this.red2GreenRadioButton = new System.Windows.Forms.RadioButton();
            this.indicatorBarPanel = new System.Windows.Forms.Panel();
            this.indicatorLabel = new System.Windows.Forms.Label();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.aboutPanel2 = new System.Windows.Forms.Panel();
            this.aboutControl = new CommonDialog.AboutControl();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.indicatorTabPage.SuspendLayout();
            this.gradientDynamicPanel.SuspendLayout();
            this.chargingColorSelectPanel.SuspendLayout();
            this.backgroundColorSelectPanel.SuspendLayout();
            this.powerMeterColorSelectPanel.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            this.aboutPanel2.SuspendLayout();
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
            this.cancelMenuItem.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // okMenuItem
            // 
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Controls.Add(this.indicatorTabPage);
            this.tabControl.Controls.Add(this.aboutTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(240, 268);
            this.tabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.AutoScroll = true;
            this.generalTabPage.Controls.Add(this.batterEnableDescriptionLabel);
            this.generalTabPage.Controls.Add(this.enableBatteryIndicatorCheckBox);
            this.generalTabPage.Controls.Add(this.generalBarPanel);
            this.generalTabPage.Controls.Add(this.labelTouchControl);
            this.generalTabPage.Location = new System.Drawing.Point(0, 0);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Size = new System.Drawing.Size(240, 245);
            this.generalTabPage.Text = "General";
            // 
            // batterEnableDescriptionLabel
            // 
            this.batterEnableDescriptionLabel.Location = new System.Drawing.Point(4, 31);
            this.batterEnableDescriptionLabel.Name = "batterEnableDescriptionLabel";
            this.batterEnableDescriptionLabel.Size = new System.Drawing.Size(226, 52);
            this.batterEnableDescriptionLabel.Text = "If checked you will see current battery status at the top of the title bar";
            // 
            // enableBatteryIndicatorCheckBox
            // 
            this.enableBatteryIndicatorCheckBox.Location = new System.Drawing.Point(4, 95);
            this.enableBatteryIndicatorCheckBox.Name = "enableBatteryIndicatorCheckBox";
            this.enableBatteryIndicatorCheckBox.Size = new System.Drawing.Size(229, 23);
            this.enableBatteryIndicatorCheckBox.TabIndex = 4;
            this.enableBatteryIndicatorCheckBox.Text = "Enable Battery Indicator";
            // 
            // generalBarPanel
            // 
            this.generalBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalBarPanel.BackColor = System.Drawing.SystemColors.ControlText;
            this.generalBarPanel.Location = new System.Drawing.Point(-1, 23);
            this.generalBarPanel.Name = "generalBarPanel";
            this.generalBarPanel.Size = new System.Drawing.Size(240, 1);
            // 
            // labelTouchControl
            // 
            this.labelTouchControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTouchControl.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelTouchControl.Location = new System.Drawing.Point(4, 4);
            this.labelTouchControl.Name = "labelTouchControl";
            this.labelTouchControl.Size = new System.Drawing.Size(234, 16);
            this.labelTouchControl.Text = "General";
            // 
            // indicatorTabPage
            // 
            this.indicatorTabPage.AutoScroll = true;
            this.indicatorTabPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.indicatorTabPage.Controls.Add(this.useMaskCheckBox);
            this.indicatorTabPage.Controls.Add(this.changeChargingColorButton);
            this.indicatorTabPage.Controls.Add(this.changeBackgroundColorButton);
            this.indicatorTabPage.Controls.Add(this.changePowerMeterColorButton);
            this.indicatorTabPage.Controls.Add(this.chargingColorSelectPanel);
            this.indicatorTabPage.Controls.Add(this.chargingBackgroundColorLabel);
            this.indicatorTabPage.Controls.Add(this.backgroundColorSelectPanel);
            this.indicatorTabPage.Controls.Add(this.powerMeterColorSelectPanel);
            this.indicatorTabPage.Controls.Add(this.backgroundColorLabel);
            this.indicatorTabPage.Controls.Add(this.colorMeterRadioButton);
            this.indicatorTabPage.Controls.Add(this.powerMeterLabel);
            this.indicatorTabPage.Controls.Add(this.red2GreenRadioButton);
            this.indicatorTabPage.Controls.Add(this.indicatorBarPanel);
            this.indicatorTabPage.Controls.Add(this.indicatorLabel);
            this.indicatorTabPage.Controls.Add(this.gradientDynamicPanel);
            this.indicatorTabPage.Location = new System.Drawing.Point(0, 0);
            this.indicatorTabPage.Name = "indicatorTabPage";
            this.indicatorTabPage.Size = new System.Drawing.Size(240, 245);
            this.indicatorTabPage.Text = "Indicator";
            // 
            // useMaskCheckBox
            // 
            this.useMaskCheckBox.Location = new System.Drawing.Point(7, 251);
            this.useMaskCheckBox.Name = "useMaskCheckBox";
            this.useMaskCheckBox.Size = new System.Drawing.Size(213, 20);
            this.useMaskCheckBox.TabIndex = 23;
            this.useMaskCheckBox.Text = "Use mask";
            this.useMaskCheckBox.Visible = false;
            // 
            // gradientDynamicPanel
            // 
            this.gradientDynamicPanel.Controls.Add(this.gtrDynamicRadioButton);
            this.gradientDynamicPanel.Controls.Add(this.gtrGradientRadioButton);
            this.gradientDynamicPanel.Location = new System.Drawing.Point(22, 67);
            this.gradientDynamicPanel.Name = "gradientDynamicPanel";
            this.gradientDynamicPanel.Size = new System.Drawing.Size(188, 30);
            // 
            // gtrDynamicRadioButton
            // 
            this.gtrDynamicRadioButton.Location = new System.Drawing.Point(103, 3);
            this.gtrDynamicRadioButton.Name = "gtrDynamicRadioButton";
            this.gtrDynamicRadioButton.Size = new System.Drawing.Size(79, 20);
            this.gtrDynamicRadioButton.TabIndex = 1;
            this.gtrDynamicRadioButton.Text = "Dynamic";
            // 
            // gtrGradientRadioButton
            // 
            this.gtrGradientRadioButton.Location = new System.Drawing.Point(18, 6);
            this.gtrGradientRadioButton.Name = "gtrGradientRadioButton";
            this.gtrGradientRadioButton.Size = new System.Drawing.Size(80, 17);
            this.gtrGradientRadioButton.TabIndex = 0;
            this.gtrGradientRadioButton.Text = "Gradient";
            // 
            // changeChargingColorButton
            // 
            this.changeChargingColorButton.Location = new System.Drawing.Point(72, 217);
            this.changeChargingColorButton.Name = "changeChargingColorButton";
            this.changeChargingColorButton.Size = new System.Drawing.Size(72, 20);
            this.changeChargingColorButton.TabIndex = 13;
            this.changeChargingColorButton.Text = "Change";
            this.changeChargingColorButton.Click += new System.EventHandler(this.button3_Click);
            // 
            // changeBackgroundColorButton
            // 
            this.changeBackgroundColorButton.Location = new System.Drawing.Point(70, 165);
            this.changeBackgroundColorButton.Name = "changeBackgroundColorButton";
            this.changeBackgroundColorButton.Size = new System.Drawing.Size(72, 20);
            this.changeBackgroundColorButton.TabIndex = 12;
            this.changeBackgroundColorButton.Text = "Change";
            this.changeBackgroundColorButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // changePowerMeterColorButton
            // 
            this.changePowerMeterColorButton.Location = new System.Drawing.Point(138, 103);
            this.changePowerMeterColorButton.Name = "changePowerMeterColorButton";
            this.changePowerMeterColorButton.Size = new System.Drawing.Size(72, 20);
            this.changePowerMeterColorButton.TabIndex = 11;
            this.changePowerMeterColorButton.Text = "Change";
            this.changePowerMeterColorButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // chargingColorSelectPanel
            // 
            this.chargingColorSelectPanel.BackColor = System.Drawing.Color.Black;
            this.chargingColorSelectPanel.Controls.Add(this.chargingColorPanel);
            this.chargingColorSelectPanel.Location = new System.Drawing.Point(23, 217);
            this.chargingColorSelectPanel.Name = "chargingColorSelectPanel";
            this.chargingColorSelectPanel.Size = new System.Drawing.Size(34, 20);
            // 
            // chargingColorPanel
            // 
            this.chargingColorPanel.BackColor = System.Drawing.Color.DodgerBlue;
            this.chargingColorPanel.Location = new System.Drawing.Point(1, 1);
            this.chargingColorPanel.Name = "chargingColorPanel";
            this.chargingColorPanel.Size = new System.Drawing.Size(32, 18);
            this.chargingColorPanel.Click += new System.EventHandler(this.chargingColorPanel_Click);
            // 
            // chargingBackgroundColorLabel
            // 
            this.chargingBackgroundColorLabel.Location = new System.Drawing.Point(6, 194);
            this.chargingBackgroundColorLabel.Name = "chargingBackgroundColorLabel";
            this.chargingBackgroundColorLabel.Size = new System.Drawing.Size(229, 20);
            this.chargingBackgroundColorLabel.Text = "Charging background color:";
            // 
            // backgroundColorSelectPanel
            // 
            this.backgroundColorSelectPanel.BackColor = System.Drawing.Color.Black;
            this.backgroundColorSelectPanel.Controls.Add(this.backgroundColorPanel);
            this.backgroundColorSelectPanel.Location = new System.Drawing.Point(20, 165);
            this.backgroundColorSelectPanel.Name = "backgroundColorSelectPanel";
            this.backgroundColorSelectPanel.Size = new System.Drawing.Size(34, 20);
            // 
            // backgroundColorPanel
            // 
            this.backgroundColorPanel.BackColor = System.Drawing.Color.Black;
            this.backgroundColorPanel.Location = new System.Drawing.Point(1, 1);
            this.backgroundColorPanel.Name = "backgroundColorPanel";
            this.backgroundColorPanel.Size = new System.Drawing.Size(32, 18);
            this.backgroundColorPanel.Click += new System.EventHandler(this.backgroundColorPanel_Click);
            // 
            // powerMeterColorSelectPanel
            // 
            this.powerMeterColorSelectPanel.BackColor = System.Drawing.Color.Black;
            this.powerMeterColorSelectPanel.Controls.Add(this.powerMeterColorPanel);
            this.powerMeterColorSelectPanel.Location = new System.Drawing.Point(88, 103);
            this.powerMeterColorSelectPanel.Name = "powerMeterColorSelectPanel";
            this.powerMeterColorSelectPanel.Size = new System.Drawing.Size(34, 20);
            // 
            // powerMeterColorPanel
            // 
            this.powerMeterColorPanel.BackColor = System.Drawing.Color.White;
            this.powerMeterColorPanel.Location = new System.Drawing.Point(1, 1);
            this.powerMeterColorPanel.Name = "powerMeterColorPanel";
            this.powerMeterColorPanel.Size = new System.Drawing.Size(32, 18);
            this.powerMeterColorPanel.Click += new System.EventHandler(this.powerMeterColorPanel_Click);
            // 
            // backgroundColorLabel
            // 
            this.backgroundColorLabel.Location = new System.Drawing.Point(4, 142);
            this.backgroundColorLabel.Name = "backgroundColorLabel";
            this.backgroundColorLabel.Size = new System.Drawing.Size(229, 20);
            this.backgroundColorLabel.Text = "Background color:";
            // 
            // colorMeterRadioButton
            // 
            this.colorMeterRadioButton.Location = new System.Drawing.Point(22, 103);
            this.colorMeterRadioButton.Name = "colorMeterRadioButton";
            this.colorMeterRadioButton.Size = new System.Drawing.Size(61, 20);
            this.colorMeterRadioButton.TabIndex = 7;
            this.colorMeterRadioButton.TabStop = false;
            this.colorMeterRadioButton.Text = "Color:";
            // 
            // powerMeterLabel
            // 
            this.powerMeterLabel.Location = new System.Drawing.Point(4, 27);
            this.powerMeterLabel.Name = "powerMeterLabel";
            this.powerMeterLabel.Size = new System.Drawing.Size(100, 20);
            this.powerMeterLabel.Text = "Power meter:";
            // 
            // red2GreenRadioButton
            // 
            this.red2GreenRadioButton.Checked = true;
            this.red2GreenRadioButton.Location = new System.Drawing.Point(20, 50);
            this.red2GreenRadioButton.Name = "red2GreenRadioButton";
            this.red2GreenRadioButton.Size = new System.Drawing.Size(213, 20);
            this.red2GreenRadioButton.TabIndex = 5;
            this.red2GreenRadioButton.Text = "From green to red";
            this.red2GreenRadioButton.CheckedChanged += new System.EventHandler(this.red2GreenRadioButton_CheckedChanged);
            // 
            // indicatorBarPanel
            // 
            this.indicatorBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.indicatorBarPanel.BackColor = System.Drawing.SystemColors.ControlText;
            this.indicatorBarPanel.Location = new System.Drawing.Point(0, 23);
            this.indicatorBarPanel.Name = "indicatorBarPanel";
            this.indicatorBarPanel.Size = new System.Drawing.Size(238, 1);
            // 
            // indicatorLabel
            // 
            this.indicatorLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.indicatorLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.indicatorLabel.Location = new System.Drawing.Point(4, 4);
            this.indicatorLabel.Name = "indicatorLabel";
            this.indicatorLabel.Size = new System.Drawing.Size(234, 16);
            this.indicatorLabel.Text = "Indicator";
            // 
            // aboutTabPage
            // 
            this.aboutTabPage.AutoScroll = true;
            this.aboutTabPage.Controls.Add(this.aboutPanel2);
            this.aboutTabPage.Location = new System.Drawing.Point(0, 0);
            this.aboutTabPage.Name = "aboutTabPage";
            this.aboutTabPage.Size = new System.Drawing.Size(232, 242);
            this.aboutTabPage.Text = "About";
            // 
            // aboutPanel2
            // 
            this.aboutPanel2.Controls.Add(this.aboutControl);
            this.aboutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutPanel2.Location = new System.Drawing.Point(0, 0);
            this.aboutPanel2.Name = "aboutPanel2";
            this.aboutPanel2.Size = new System.Drawing.Size(232, 242);
            // 
            // aboutControl
            // 
            this.aboutControl.AutoScroll = true;
            this.aboutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aboutControl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.aboutControl.Location = new System.Drawing.Point(0, 0);
            this.aboutControl.Name = "aboutControl";
            this.aboutControl.Size = new System.Drawing.Size(232, 242);
            this.aboutControl.TabIndex = 5;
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
            this.Text = "Battery Indicator Configuration";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.indicatorTabPage.ResumeLayout(false);
            this.gradientDynamicPanel.ResumeLayout(false);
            this.chargingColorSelectPanel.ResumeLayout(false);
            this.backgroundColorSelectPanel.ResumeLayout(false);
            this.powerMeterColorSelectPanel.ResumeLayout(false);
            this.aboutTabPage.ResumeLayout(false);
            this.aboutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Field initializers run before the constructor body, so bbc already exists when
        /// MainForm() reads it.
        /// </summary>
        private BatteryBarConfiguration bbc = new BatteryBarConfiguration();
    }
}
