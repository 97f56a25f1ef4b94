/*
 * Runs the settings dialog for the gesture engine. The constructor translates the form and reads
 * the engine's key:value text file into the controls, then takes the engine choice from autorun
 * and the cube lock from the environment manager. Edits stay in the controls, in _excludedApps and
 * in _notifyEvents until the form closes. On OK, MainForm_Closing offers to send newly added
 * exclusions, applies the cube setting, enables or disables the engine, rewrites the whole file
 * through WriteConfig and may ask to reboot; Cancel skips all of it. Some pairs of methods must
 * stay in step: ReadConfig and WriteConfig share one line format, IsDefaultExclusion must match
 * WriteConfig's fixed list, and GetKeyFromIndex must match FillEvents's order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using l10n;
using SelectDialog;
using TouchCommanderEnviromentConfig;
using CommonDialog;
using EnvironmentConfig.DataValue;
using SmartControls;

namespace TouchControl_configuration
{
	/// <summary>
	/// The fields declared after the designer fields hold the state that the handlers share: the
	/// edited exclusions, the notification values per event, the config path and the reboot texts.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage engineTabPage;
		private System.Windows.Forms.TabPage gesturesTabPage;
		private System.Windows.Forms.TabPage exclusionsTabPage;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label upGestureLabel;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label excludedApplicationsLabel;
		private System.Windows.Forms.TabControl gestureTabControl;
		private System.Windows.Forms.TabPage upTabPage;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.RadioButton upDoNothingRadioButton;
		private System.Windows.Forms.Panel upProgramPanel;
		private System.Windows.Forms.TextBox upArgumentsTextBox;
		private System.Windows.Forms.Label upArgumentsLabel;
		private System.Windows.Forms.Button upGestureBrowseButton;
		private System.Windows.Forms.TextBox upProgramTextBox;
		private System.Windows.Forms.RadioButton upRunProgramRadioButton;
		private System.Windows.Forms.RadioButton upOpenCubeRadioButton;
		private System.Windows.Forms.Panel downRunProgramPanel;
		private System.Windows.Forms.TextBox downArgumentsTextBox;
		private System.Windows.Forms.Label downArgumentsLabel;
		private System.Windows.Forms.Button downGestureBrowseButton;
		private System.Windows.Forms.TextBox downProgramTextBox;
		private System.Windows.Forms.RadioButton downRunProgramRadioButton;
		private System.Windows.Forms.RadioButton downMinimizeRadioButton;
		private System.Windows.Forms.RadioButton downDoNothingRadioButton;
		private System.Windows.Forms.Panel rightRunProgramPanel;
		private System.Windows.Forms.TextBox rightArgumentsTextBox;
		private System.Windows.Forms.Label rightArgumentsLabel;
		private System.Windows.Forms.Button rightGestureBrowseButton;
		private System.Windows.Forms.TextBox rightProgramTextBox;
		private System.Windows.Forms.RadioButton rightRunProgramRadioButton;
		private System.Windows.Forms.RadioButton rightDoNothingRadioButton;
		private System.Windows.Forms.Panel leftRunProgramPanel;
		private System.Windows.Forms.TextBox leftArgumentsTextBox;
		private System.Windows.Forms.Label leftArgumentsLabel;
		private System.Windows.Forms.Button leftGestureBrowseButton;
		private System.Windows.Forms.TextBox leftProgramTextBox;
		private System.Windows.Forms.RadioButton leftRunProgramRadioButton;
		private System.Windows.Forms.RadioButton leftDoNothingRadioButton;
		private System.Windows.Forms.Label excludedApplicationsDescriptionLabel;
		private System.Windows.Forms.Button deleteExclusionButton;
		/// <summary>
		/// The exclusions as currently edited. exclusionsListView shows one item per entry, and
		/// WriteConfig writes their Filenames after the fixed list.
		/// </summary>
		private ExcludedApplications _excludedApps = new ExcludedApplications();
		/// <summary>
		/// Filled at the end of each successful ReadConfig and never cleared. GetNewExclusions
		/// compares against it at close.
		/// </summary>
		private ExcludedApplications _initialExcludedApps = new ExcludedApplications();
		private System.Windows.Forms.Button addByTitleButton;
		private System.Windows.Forms.Button addProgramButton;
		private System.Windows.Forms.TabPage advancedTabPage;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label advancedSettingsLabel;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label downGestureLabel;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Label rightGestureLabel;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label leftGestureLabel;
		/// <summary>
		/// Items are added in step with _excludedApps. Items added through the buttons carry an
		/// ImageIndex into iconsImageList.
		/// </summary>
		private System.Windows.Forms.ListView exclusionsListView;
		/// <summary>
		/// Grows by one icon for each exclusion added through a button. Deleting an exclusion never
		/// removes its icon, so the ImageIndex values of the remaining items stay valid.
		/// </summary>
		private System.Windows.Forms.ImageList iconsImageList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TabPage transcriberExclusionTabPage;
		private System.Windows.Forms.Label gestureBorderWidthLabel;
		private System.Windows.Forms.NumericUpDown gestureBorderWidthNumericUpDown;
		private System.Windows.Forms.Label gestureTunnelMaxWidthLabel;
		private System.Windows.Forms.NumericUpDown gestureTunnelMinLengthNumericUpDown;
		private System.Windows.Forms.Label gestureTunnelMinLengthLabel;
		private System.Windows.Forms.NumericUpDown gestureTunnelMaxWidthNumericUpDown;
		private System.Windows.Forms.CheckBox drawTailCheckBox;
		private System.Windows.Forms.Label disableTouchControlDescriptionLabel;
		/// <summary>
		/// This button and the next are set in the constructor from autorun, not from the file.
		/// MainForm_Closing refuses to close until one of them is checked.
		/// </summary>
		private System.Windows.Forms.RadioButton disableTouchControlRadioButton;
		private System.Windows.Forms.Label enableTouchControlDescriptionLabel;
		private System.Windows.Forms.RadioButton enableTouchControllRadioButton;
		private System.Windows.Forms.Label engineLabel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.RadioButton leftTaskManagerRadioButton;
		private System.Windows.Forms.TabPage scrollingTabPage;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label transcriberExclusionsLabel;
		/// <summary>
		/// Holds plain strings. Its items are the only state that WriteConfig writes as ExcludeIM
		/// lines.
		/// </summary>
		private System.Windows.Forms.ListBox transcriberExclusionsListBox;
		private System.Windows.Forms.Button addTranscriberExclusionButton;
		private System.Windows.Forms.Button deleteTranscriberExclusionButton;
		private System.Windows.Forms.TabPage aboutTabPage;
		private CommonDialog.AboutControl aboutControl;
		private System.Windows.Forms.CheckBox enableInertiaCheckBox;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Label scrollingLabel;
		private System.Windows.Forms.CheckBox enableScrollingCheckBox;
		private System.Windows.Forms.NumericUpDown gestureDelayNumericUpDown;
		private System.Windows.Forms.Label gestureDelayLabel;
		private System.Windows.Forms.NumericUpDown timeoutNumericUpDown;
		private System.Windows.Forms.Label timeoutLabel;
		private System.Windows.Forms.Label inertiaSpeedLabel;
		private System.Windows.Forms.NumericUpDown inertiaSpeedNumericUpDown;
		private System.Windows.Forms.TabPage notificationsTabPage;
		private System.Windows.Forms.ComboBox eventComboBox;
		private System.Windows.Forms.Label eventLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label notificationsLabel;
		private System.Windows.Forms.CheckBox enableNotificationsCheckBox;
		private System.Windows.Forms.Panel notificationsPanel;
		private System.Windows.Forms.RadioButton notificationNothingRadioButton;
		private System.Windows.Forms.Button browseSoundButton;
		private SmartControls.MyButton playSoundMyButton;
		private System.Windows.Forms.TextBox soundPathTextBox;
		private System.Windows.Forms.RadioButton notificationPlaySoundRadioButton;
		private System.Windows.Forms.RadioButton notificationVibrateRadioButton;
		/// <summary>
		/// Checked is written as ReplaceHtcCube:1 and is passed negated to UpdateTouchFloCube as
		/// its enable flag, so checked turns the device's cube setting off.
		/// </summary>
		private System.Windows.Forms.CheckBox disableHTCCubeCheckBox;
		private System.Windows.Forms.Label disableHtcCubeLabel;
		/// <summary>
		/// Maps each key that GetKeyFromIndex returns to its encoded notification: empty for
		/// nothing, "&lt;vibrate&gt;", or a sound path. WriteConfig writes an empty value for a key
		/// that is missing here.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> _notifyEvents = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Set from mgr.TouchControlConfigPath in the constructor. WriteConfig writes back to the
        /// same path at close.
        /// </summary>
        private string confName = null;
        /// <summary>
        /// The folder of the main program's ApplicationPath. It stays null when that component is
        /// not registered, and then the built paths start with a bare backslash, as in
        /// "\SlideMinimize.exe".
        /// </summary>
        private string touchCommanderPath;
        private TouchCommanderEnviromentConfig.TouchControlEnviromentManager mgr = new TouchCommanderEnviromentConfig.TouchControlEnviromentManager();
        /// <summary>
        /// Only the Cancel menu item sets this to false. MainForm_Closing reads it and then sets it
        /// back to true.
        /// </summary>
        private bool _saveChanges = true;
        private int neverRunned = 0;
        /// <summary>
        /// This field and the next two are the reboot prompt texts. The constructor sets them from
        /// translations, and ReloadLocalization sets them again.
        /// </summary>
        private String rebootMessage;
        private String applyChangesRebootMessage;
        private String reboot;
        /// <summary>
        /// English defaults. The constructor replaces them with translations when the language file
        /// has these keys.
        /// </summary>
        private String touchControlExclusions = "Touch Control exclusions";
        private String touchControlExclusionsDesc = "You have added new application(s) to the Touch Control exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?";

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This text is set before translation, so a translated "disableHtcCubeLabel" entry
			// still replaces it. Without such an entry the label shows this text instead of the
			// designer's.
			disableHtcCubeLabel.Text = "Replace HTC Cube";
			// The suite info supplies the language and its folder. Without suite info or a
			// language file every text stays as set.
			l10n.Localization local = new l10n.Localization("TouchControl-Configuration", TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.CreateSuiteInfo());
			// Controls are translated under their Name, and the Cancel and OK menu items under
			// their field names, cancelMenuItem and okMenuItem.
			local.TranslateAllControls(this);
			int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			// These widths get 32-pixel icons instead of the designer's 16.
			if (screenWidth == 640 || screenWidth == 480)
			{
				iconsImageList.ImageSize = new System.Drawing.Size(32,32);
			}
			// The event list is filled before the file is read and no item is selected yet.
			// SaveNotificationEventInfo therefore drops any change until the user picks an event.
			FillEvents(local);
			applyChangesRebootMessage = local.TryTranslate("applyChangesRebootMessage", "Device should be rebooted to apply changes. Tap Yes to reboot now or tap No to reboot later.");
			rebootMessage = local.TryTranslate("rebootMessage", TouchControl_configuration.Properties.Resources.RebootForDisableTouchControlMsg);
			reboot = local.TryTranslate("reboot", "Reboot");
			touchControlExclusions = local.TryTranslate("touchControlExclusions", "Touch Control exclusions");
			touchControlExclusionsDesc = local.TryTranslate("touchControlExclusionsDesc", "You have added new application(s) to the Touch Control exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?");
			// The main program's product info, used only for its folder. The About page later uses
			// this component's own info.
			ProductInfo info = TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(TouchCommanderRegistryInfo.ComponentSubSuiteKey);
		    if (info != null)
		        touchCommanderPath = System.IO.Path.GetDirectoryName(info.ApplicationPath);

		    if(mgr != null)
			{
				// The config path comes from the environment manager. ReadConfig may create a
				// default file there if none exists.
				confName = mgr.TouchControlConfigPath;
				// Passing true allows one retry after a default file has been written; the catch
				// in ReadConfig does the retry.
				ReadConfig(confName, true);

				// The engine radio buttons reflect whether the engine is set to autorun, not
				// anything in the config file.
				disableTouchControlRadioButton.Checked = !(enableTouchControllRadioButton.Checked = mgr.IsAutoRunned());
			}
			// Only DisabledManually changes the form. Enabled and Disabled leave the checkbox as
			// ReadConfig set it from ReplaceHtcCube.
			TouchControlEnviromentManager.TFLOCubeState s = TouchControlEnviromentManager.GetTFLOCubeState();
            if (s == TouchControlEnviromentManager.TFLOCubeState.DisabledManually)
                disableHtcCubeLabel.Enabled = disableHTCCubeCheckBox.Enabled = false;
        }
        /// <summary>
        /// The About page calls this when the user picks a language. It saves the language as the
        /// suite's current one first, so the reload below reads the new choice.
        /// </summary>
        private void OnChangeCurrentLanguage(ProductLanguageInfo lang)
        {
            TouchCommanderSuiteEnviroments.UpdateLanguage(lang);
            ReloadLocalization();
        }

        /// <summary>
        /// Builds a new Localization from freshly read suite info, which picks up the language that
        /// UpdateLanguage has just written.
        /// </summary>
        private void ReloadLocalization()
        {
            ProductInfo info =
                TouchCommanderSuiteEnviroments.CreateSuiteInfo();
            l10n.Localization local =
           new l10n.Localization("TouchControl-Configuration", info);
            local.TranslateAllControls(this);

            applyChangesRebootMessage = local.TryTranslate("applyChangesRebootMessage", "Device should be rebooted to apply changes. Tap Yes to reboot now or tap No to reboot later.");
            rebootMessage = local.TryTranslate("rebootMessage", TouchControl_configuration.Properties.Resources.RebootForDisableTouchControlMsg);
            reboot = local.TryTranslate("reboot", "Reboot");
            // FillEvents clears the combo box, so no event is selected until the user picks one
            // again. The stored values in _notifyEvents are kept.
            FillEvents(local);

            touchControlExclusions =
                local.TryTranslate("touchControlExclusions",
                                   "Touch Control exclusions");
            touchControlExclusionsDesc =
                local.TryTranslate("touchControlExclusionsDesc",
                                   "You have added new application(s) to the Touch Control exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?");
        }

        /// <summary>
        /// This rebuilds the event list in the order that GetKeyFromIndex depends on. It is called
        /// again when the language changes.
        /// </summary>
        private void FillEvents(l10n.Localization localize)
        {
            // Clearing first keeps the list at nine items on every call.
            eventComboBox.Items.Clear();
            // The translation keys are the same strings that GetKeyFromIndex returns: index 0 is
            // "EventTap" here and there.
            eventComboBox.Items.Add(localize.TryTranslate("EventTap", "Tap"));
            eventComboBox.Items.Add(localize.TryTranslate("EventRelease", "Release"));
            eventComboBox.Items.Add(localize.TryTranslate("EventUpGesture", "Up gesture"));
            eventComboBox.Items.Add(localize.TryTranslate("EventDownGesture", "Down gesture"));
            eventComboBox.Items.Add(localize.TryTranslate("EventLeftGesture", "Left gesture"));
            eventComboBox.Items.Add(localize.TryTranslate("EventRightGesture", "Right gesture"));
            eventComboBox.Items.Add(localize.TryTranslate("EventScrollTick", "Scrolling tick"));
            eventComboBox.Items.Add(localize.TryTranslate("EventScrollFinish", "Scrolling finish"));
            eventComboBox.Items.Add(localize.TryTranslate("EventScrollStop", "Scrolling stop"));
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing  )
		{
            if( disposing )
			{
                // components holds designer parts such as playSoundMyButton, which is created with
                // this container.
                if(components != null)
				{
                    components.Dispose();
				}
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.engineTabPage = new System.Windows.Forms.TabPage();
			this.disableHtcCubeLabel = new System.Windows.Forms.Label();
			this.disableHTCCubeCheckBox = new System.Windows.Forms.CheckBox();
			this.disableTouchControlDescriptionLabel = new System.Windows.Forms.Label();
			this.disableTouchControlRadioButton = new System.Windows.Forms.RadioButton();
			this.enableTouchControlDescriptionLabel = new System.Windows.Forms.Label();
			this.enableTouchControllRadioButton = new System.Windows.Forms.RadioButton();
			this.engineLabel = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.scrollingTabPage = new System.Windows.Forms.TabPage();
			this.inertiaSpeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.inertiaSpeedLabel = new System.Windows.Forms.Label();
			this.enableScrollingCheckBox = new System.Windows.Forms.CheckBox();
			this.enableInertiaCheckBox = new System.Windows.Forms.CheckBox();
			this.panel14 = new System.Windows.Forms.Panel();
			this.scrollingLabel = new System.Windows.Forms.Label();
			this.gesturesTabPage = new System.Windows.Forms.TabPage();
			this.gestureTabControl = new System.Windows.Forms.TabControl();
			this.upTabPage = new System.Windows.Forms.TabPage();
			this.upProgramPanel = new System.Windows.Forms.Panel();
			this.upArgumentsTextBox = new System.Windows.Forms.TextBox();
			this.upArgumentsLabel = new System.Windows.Forms.Label();
			this.upGestureBrowseButton = new System.Windows.Forms.Button();
			this.upProgramTextBox = new System.Windows.Forms.TextBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.upRunProgramRadioButton = new System.Windows.Forms.RadioButton();
			this.upGestureLabel = new System.Windows.Forms.Label();
			this.upOpenCubeRadioButton = new System.Windows.Forms.RadioButton();
			this.upDoNothingRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panel7 = new System.Windows.Forms.Panel();
			this.downGestureLabel = new System.Windows.Forms.Label();
			this.downRunProgramPanel = new System.Windows.Forms.Panel();
			this.downArgumentsTextBox = new System.Windows.Forms.TextBox();
			this.downArgumentsLabel = new System.Windows.Forms.Label();
			this.downGestureBrowseButton = new System.Windows.Forms.Button();
			this.downProgramTextBox = new System.Windows.Forms.TextBox();
			this.downRunProgramRadioButton = new System.Windows.Forms.RadioButton();
			this.downMinimizeRadioButton = new System.Windows.Forms.RadioButton();
			this.downDoNothingRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel8 = new System.Windows.Forms.Panel();
			this.rightGestureLabel = new System.Windows.Forms.Label();
			this.rightRunProgramPanel = new System.Windows.Forms.Panel();
			this.rightArgumentsTextBox = new System.Windows.Forms.TextBox();
			this.rightArgumentsLabel = new System.Windows.Forms.Label();
			this.rightGestureBrowseButton = new System.Windows.Forms.Button();
			this.rightProgramTextBox = new System.Windows.Forms.TextBox();
			this.rightRunProgramRadioButton = new System.Windows.Forms.RadioButton();
			this.rightDoNothingRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.leftTaskManagerRadioButton = new System.Windows.Forms.RadioButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.leftGestureLabel = new System.Windows.Forms.Label();
			this.leftRunProgramPanel = new System.Windows.Forms.Panel();
			this.leftArgumentsTextBox = new System.Windows.Forms.TextBox();
			this.leftArgumentsLabel = new System.Windows.Forms.Label();
			this.leftGestureBrowseButton = new System.Windows.Forms.Button();
			this.leftProgramTextBox = new System.Windows.Forms.TextBox();
			this.leftRunProgramRadioButton = new System.Windows.Forms.RadioButton();
			this.leftDoNothingRadioButton = new System.Windows.Forms.RadioButton();
			this.notificationsTabPage = new System.Windows.Forms.TabPage();
			this.notificationsPanel = new System.Windows.Forms.Panel();
			this.browseSoundButton = new System.Windows.Forms.Button();
			this.playSoundMyButton = new SmartControls.MyButton(this.components);
			this.soundPathTextBox = new System.Windows.Forms.TextBox();
			this.notificationPlaySoundRadioButton = new System.Windows.Forms.RadioButton();
			this.notificationVibrateRadioButton = new System.Windows.Forms.RadioButton();
			this.notificationNothingRadioButton = new System.Windows.Forms.RadioButton();
			this.eventComboBox = new System.Windows.Forms.ComboBox();
			this.eventLabel = new System.Windows.Forms.Label();
			this.enableNotificationsCheckBox = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.notificationsLabel = new System.Windows.Forms.Label();
			this.exclusionsTabPage = new System.Windows.Forms.TabPage();
			this.panel13 = new System.Windows.Forms.Panel();
			this.exclusionsListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.iconsImageList = new System.Windows.Forms.ImageList();
			this.panel12 = new System.Windows.Forms.Panel();
			this.addProgramButton = new System.Windows.Forms.Button();
			this.addByTitleButton = new System.Windows.Forms.Button();
			this.deleteExclusionButton = new System.Windows.Forms.Button();
			this.panel11 = new System.Windows.Forms.Panel();
			this.excludedApplicationsDescriptionLabel = new System.Windows.Forms.Label();
			this.excludedApplicationsLabel = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.transcriberExclusionTabPage = new System.Windows.Forms.TabPage();
			this.deleteTranscriberExclusionButton = new System.Windows.Forms.Button();
			this.addTranscriberExclusionButton = new System.Windows.Forms.Button();
			this.transcriberExclusionsListBox = new System.Windows.Forms.ListBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.transcriberExclusionsLabel = new System.Windows.Forms.Label();
			this.advancedTabPage = new System.Windows.Forms.TabPage();
			this.gestureDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.gestureDelayLabel = new System.Windows.Forms.Label();
			this.timeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.drawTailCheckBox = new System.Windows.Forms.CheckBox();
			this.gestureTunnelMinLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.gestureTunnelMinLengthLabel = new System.Windows.Forms.Label();
			this.gestureTunnelMaxWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.gestureTunnelMaxWidthLabel = new System.Windows.Forms.Label();
			this.gestureBorderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.gestureBorderWidthLabel = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.advancedSettingsLabel = new System.Windows.Forms.Label();
			this.aboutTabPage = new System.Windows.Forms.TabPage();
			this.aboutControl = new CommonDialog.AboutControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.mainTabControl.SuspendLayout();
			this.engineTabPage.SuspendLayout();
			this.scrollingTabPage.SuspendLayout();
			this.gesturesTabPage.SuspendLayout();
			this.gestureTabControl.SuspendLayout();
			this.upTabPage.SuspendLayout();
			this.upProgramPanel.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.downRunProgramPanel.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.rightRunProgramPanel.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.leftRunProgramPanel.SuspendLayout();
			this.notificationsTabPage.SuspendLayout();
			this.notificationsPanel.SuspendLayout();
			this.exclusionsTabPage.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			this.transcriberExclusionTabPage.SuspendLayout();
			this.advancedTabPage.SuspendLayout();
			this.aboutTabPage.SuspendLayout();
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
			// mainTabControl
			// 
			this.mainTabControl.Controls.Add(this.engineTabPage);
			this.mainTabControl.Controls.Add(this.scrollingTabPage);
			this.mainTabControl.Controls.Add(this.gesturesTabPage);
			this.mainTabControl.Controls.Add(this.notificationsTabPage);
			this.mainTabControl.Controls.Add(this.exclusionsTabPage);
			this.mainTabControl.Controls.Add(this.transcriberExclusionTabPage);
			this.mainTabControl.Controls.Add(this.advancedTabPage);
			this.mainTabControl.Controls.Add(this.aboutTabPage);
			this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainTabControl.Location = new System.Drawing.Point(0, 0);
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.SelectedIndex = 0;
			this.mainTabControl.Size = new System.Drawing.Size(240, 268);
			this.mainTabControl.TabIndex = 0;
			// 
			// engineTabPage
			// 
			this.engineTabPage.AutoScroll = true;
			this.engineTabPage.Controls.Add(this.disableHtcCubeLabel);
			this.engineTabPage.Controls.Add(this.disableHTCCubeCheckBox);
			this.engineTabPage.Controls.Add(this.disableTouchControlDescriptionLabel);
			this.engineTabPage.Controls.Add(this.disableTouchControlRadioButton);
			this.engineTabPage.Controls.Add(this.enableTouchControlDescriptionLabel);
			this.engineTabPage.Controls.Add(this.enableTouchControllRadioButton);
			this.engineTabPage.Controls.Add(this.engineLabel);
			this.engineTabPage.Controls.Add(this.panel2);
			this.engineTabPage.Location = new System.Drawing.Point(0, 0);
			this.engineTabPage.Name = "engineTabPage";
			this.engineTabPage.Size = new System.Drawing.Size(240, 245);
			this.engineTabPage.Text = "Engine";
			// 
			// disableHtcCubeLabel
			// 
			this.disableHtcCubeLabel.Location = new System.Drawing.Point(30, 215);
			this.disableHtcCubeLabel.Name = "disableHtcCubeLabel";
			this.disableHtcCubeLabel.Size = new System.Drawing.Size(200, 20);
			this.disableHtcCubeLabel.Text = "Disable HTC Cube";
			// 
			// disableHTCCubeCheckBox
			// 
			this.disableHTCCubeCheckBox.Location = new System.Drawing.Point(7, 213);
			this.disableHTCCubeCheckBox.Name = "disableHTCCubeCheckBox";
			this.disableHTCCubeCheckBox.Size = new System.Drawing.Size(27, 20);
			this.disableHTCCubeCheckBox.TabIndex = 20;
			this.disableHTCCubeCheckBox.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
			// 
			// disableTouchControlDescriptionLabel
			// 
			this.disableTouchControlDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.disableTouchControlDescriptionLabel.Location = new System.Drawing.Point(33, 125);
			this.disableTouchControlDescriptionLabel.Name = "disableTouchControlDescriptionLabel";
			this.disableTouchControlDescriptionLabel.Size = new System.Drawing.Size(200, 71);
			this.disableTouchControlDescriptionLabel.Text = "- need to recalibrate the device\r\n- using transcriber, caligraf, etc.\r\n- using HTC " +
				"TouchFLO device\r\n- have troubles with touch detection";
			// 
			// disableTouchControlRadioButton
			// 
			this.disableTouchControlRadioButton.Location = new System.Drawing.Point(4, 102);
			this.disableTouchControlRadioButton.Name = "disableTouchControlRadioButton";
			this.disableTouchControlRadioButton.Size = new System.Drawing.Size(213, 20);
			this.disableTouchControlRadioButton.TabIndex = 16;
			this.disableTouchControlRadioButton.TabStop = false;
			this.disableTouchControlRadioButton.Text = "Disable Touch Controll if you";
			// 
			// enableTouchControlDescriptionLabel
			// 
			this.enableTouchControlDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.enableTouchControlDescriptionLabel.Location = new System.Drawing.Point(33, 54);
			this.enableTouchControlDescriptionLabel.Name = "enableTouchControlDescriptionLabel";
			this.enableTouchControlDescriptionLabel.Size = new System.Drawing.Size(200, 45);
			this.enableTouchControlDescriptionLabel.Text = "- use sweep control\r\n- drag contents to scroll (navigate) at lists";
			// 
			// enableTouchControllRadioButton
			// 
			this.enableTouchControllRadioButton.Location = new System.Drawing.Point(4, 31);
			this.enableTouchControllRadioButton.Name = "enableTouchControllRadioButton";
			this.enableTouchControllRadioButton.Size = new System.Drawing.Size(213, 20);
			this.enableTouchControllRadioButton.TabIndex = 15;
			this.enableTouchControllRadioButton.TabStop = false;
			this.enableTouchControllRadioButton.Text = "Enable Touch Control and";
			// 
			// engineLabel
			// 
			this.engineLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.engineLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.engineLabel.Location = new System.Drawing.Point(4, 4);
			this.engineLabel.Name = "engineLabel";
			this.engineLabel.Size = new System.Drawing.Size(223, 16);
			this.engineLabel.Text = "Engine";
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel2.Location = new System.Drawing.Point(0, 23);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 1);
			// 
			// scrollingTabPage
			// 
			this.scrollingTabPage.Controls.Add(this.inertiaSpeedNumericUpDown);
			this.scrollingTabPage.Controls.Add(this.inertiaSpeedLabel);
			this.scrollingTabPage.Controls.Add(this.enableScrollingCheckBox);
			this.scrollingTabPage.Controls.Add(this.enableInertiaCheckBox);
			this.scrollingTabPage.Controls.Add(this.panel14);
			this.scrollingTabPage.Controls.Add(this.scrollingLabel);
			this.scrollingTabPage.Location = new System.Drawing.Point(0, 0);
			this.scrollingTabPage.Name = "scrollingTabPage";
			this.scrollingTabPage.Size = new System.Drawing.Size(232, 242);
			this.scrollingTabPage.Text = "Scrolling";
			// 
			// inertiaSpeedNumericUpDown
			// 
			this.inertiaSpeedNumericUpDown.Increment = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.inertiaSpeedNumericUpDown.Location = new System.Drawing.Point(153, 82);
			this.inertiaSpeedNumericUpDown.Maximum = new System.Decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.inertiaSpeedNumericUpDown.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.inertiaSpeedNumericUpDown.Name = "inertiaSpeedNumericUpDown";
			this.inertiaSpeedNumericUpDown.Size = new System.Drawing.Size(69, 22);
			this.inertiaSpeedNumericUpDown.TabIndex = 12;
			this.inertiaSpeedNumericUpDown.Value = new System.Decimal(new int[] {
            50,
            0,
            0,
            0});
			// 
			// inertiaSpeedLabel
			// 
			this.inertiaSpeedLabel.Location = new System.Drawing.Point(28, 84);
			this.inertiaSpeedLabel.Name = "inertiaSpeedLabel";
			this.inertiaSpeedLabel.Size = new System.Drawing.Size(205, 20);
			this.inertiaSpeedLabel.Text = "Inertia speed:";
			// 
			// enableScrollingCheckBox
			// 
			this.enableScrollingCheckBox.Checked = true;
			this.enableScrollingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableScrollingCheckBox.Location = new System.Drawing.Point(4, 30);
			this.enableScrollingCheckBox.Name = "enableScrollingCheckBox";
			this.enableScrollingCheckBox.Size = new System.Drawing.Size(229, 20);
			this.enableScrollingCheckBox.TabIndex = 7;
			this.enableScrollingCheckBox.Text = "Enable scrolling feature";
			this.enableScrollingCheckBox.CheckStateChanged += new System.EventHandler(this.enableScrollingCheckBox_CheckStateChanged);
			// 
			// enableInertiaCheckBox
			// 
			this.enableInertiaCheckBox.Checked = true;
			this.enableInertiaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableInertiaCheckBox.Location = new System.Drawing.Point(4, 56);
			this.enableInertiaCheckBox.Name = "enableInertiaCheckBox";
			this.enableInertiaCheckBox.Size = new System.Drawing.Size(229, 20);
			this.enableInertiaCheckBox.TabIndex = 4;
			this.enableInertiaCheckBox.Text = "Enable inertia";
			this.enableInertiaCheckBox.CheckStateChanged += new System.EventHandler(this.enableInertiaCheckBox_CheckStateChanged);
			// 
			// panel14
			// 
			this.panel14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel14.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel14.Location = new System.Drawing.Point(-1, 23);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(316, 1);
			// 
			// scrollingLabel
			// 
			this.scrollingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.scrollingLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.scrollingLabel.Location = new System.Drawing.Point(4, 4);
			this.scrollingLabel.Name = "scrollingLabel";
			this.scrollingLabel.Size = new System.Drawing.Size(234, 16);
			this.scrollingLabel.Text = "Scrolling";
			// 
			// gesturesTabPage
			// 
			this.gesturesTabPage.AutoScroll = true;
			this.gesturesTabPage.Controls.Add(this.gestureTabControl);
			this.gesturesTabPage.Location = new System.Drawing.Point(0, 0);
			this.gesturesTabPage.Name = "gesturesTabPage";
			this.gesturesTabPage.Size = new System.Drawing.Size(232, 242);
			this.gesturesTabPage.Text = "Gestures";
			// 
			// gestureTabControl
			// 
			this.gestureTabControl.Controls.Add(this.upTabPage);
			this.gestureTabControl.Controls.Add(this.tabPage2);
			this.gestureTabControl.Controls.Add(this.tabPage1);
			this.gestureTabControl.Controls.Add(this.tabPage3);
			this.gestureTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gestureTabControl.Location = new System.Drawing.Point(0, 0);
			this.gestureTabControl.Name = "gestureTabControl";
			this.gestureTabControl.SelectedIndex = 0;
			this.gestureTabControl.Size = new System.Drawing.Size(232, 242);
			this.gestureTabControl.TabIndex = 4;
			// 
			// upTabPage
			// 
			this.upTabPage.AutoScroll = true;
			this.upTabPage.Controls.Add(this.upProgramPanel);
			this.upTabPage.Controls.Add(this.panel4);
			this.upTabPage.Controls.Add(this.upRunProgramRadioButton);
			this.upTabPage.Controls.Add(this.upGestureLabel);
			this.upTabPage.Controls.Add(this.upOpenCubeRadioButton);
			this.upTabPage.Controls.Add(this.upDoNothingRadioButton);
			this.upTabPage.Location = new System.Drawing.Point(0, 0);
			this.upTabPage.Name = "upTabPage";
			this.upTabPage.Size = new System.Drawing.Size(232, 219);
			this.upTabPage.Text = "Up";
			// 
			// upProgramPanel
			// 
			this.upProgramPanel.Controls.Add(this.upArgumentsTextBox);
			this.upProgramPanel.Controls.Add(this.upArgumentsLabel);
			this.upProgramPanel.Controls.Add(this.upGestureBrowseButton);
			this.upProgramPanel.Controls.Add(this.upProgramTextBox);
			this.upProgramPanel.Enabled = false;
			this.upProgramPanel.Location = new System.Drawing.Point(22, 108);
			this.upProgramPanel.Name = "upProgramPanel";
			this.upProgramPanel.Size = new System.Drawing.Size(211, 76);
			// 
			// upArgumentsTextBox
			// 
			this.upArgumentsTextBox.Location = new System.Drawing.Point(3, 50);
			this.upArgumentsTextBox.Name = "upArgumentsTextBox";
			this.upArgumentsTextBox.Size = new System.Drawing.Size(179, 21);
			this.upArgumentsTextBox.TabIndex = 3;
			// 
			// upArgumentsLabel
			// 
			this.upArgumentsLabel.Location = new System.Drawing.Point(3, 27);
			this.upArgumentsLabel.Name = "upArgumentsLabel";
			this.upArgumentsLabel.Size = new System.Drawing.Size(205, 20);
			this.upArgumentsLabel.Text = "Arguments:";
			// 
			// upGestureBrowseButton
			// 
			this.upGestureBrowseButton.Location = new System.Drawing.Point(188, 3);
			this.upGestureBrowseButton.Name = "upGestureBrowseButton";
			this.upGestureBrowseButton.Size = new System.Drawing.Size(20, 20);
			this.upGestureBrowseButton.TabIndex = 1;
			this.upGestureBrowseButton.Text = "...";
			this.upGestureBrowseButton.Click += new System.EventHandler(this.button1_Click);
			// 
			// upProgramTextBox
			// 
			this.upProgramTextBox.Location = new System.Drawing.Point(3, 3);
			this.upProgramTextBox.Name = "upProgramTextBox";
			this.upProgramTextBox.ReadOnly = true;
			this.upProgramTextBox.Size = new System.Drawing.Size(179, 21);
			this.upProgramTextBox.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel4.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel4.Location = new System.Drawing.Point(0, 23);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(400, 1);
			// 
			// upRunProgramRadioButton
			// 
			this.upRunProgramRadioButton.Location = new System.Drawing.Point(4, 82);
			this.upRunProgramRadioButton.Name = "upRunProgramRadioButton";
			this.upRunProgramRadioButton.Size = new System.Drawing.Size(226, 20);
			this.upRunProgramRadioButton.TabIndex = 2;
			this.upRunProgramRadioButton.TabStop = false;
			this.upRunProgramRadioButton.Text = "Run program:";
			this.upRunProgramRadioButton.CheckedChanged += new System.EventHandler(this.upRunProgramRadioButton_CheckedChanged);
			// 
			// upGestureLabel
			// 
			this.upGestureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.upGestureLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.upGestureLabel.Location = new System.Drawing.Point(4, 4);
			this.upGestureLabel.Name = "upGestureLabel";
			this.upGestureLabel.Size = new System.Drawing.Size(234, 16);
			this.upGestureLabel.Text = "Up gesture";
			// 
			// upOpenCubeRadioButton
			// 
			this.upOpenCubeRadioButton.Checked = true;
			this.upOpenCubeRadioButton.Location = new System.Drawing.Point(4, 56);
			this.upOpenCubeRadioButton.Name = "upOpenCubeRadioButton";
			this.upOpenCubeRadioButton.Size = new System.Drawing.Size(226, 20);
			this.upOpenCubeRadioButton.TabIndex = 1;
			this.upOpenCubeRadioButton.Text = "Open Cube";
			// 
			// upDoNothingRadioButton
			// 
			this.upDoNothingRadioButton.Location = new System.Drawing.Point(4, 30);
			this.upDoNothingRadioButton.Name = "upDoNothingRadioButton";
			this.upDoNothingRadioButton.Size = new System.Drawing.Size(229, 20);
			this.upDoNothingRadioButton.TabIndex = 0;
			this.upDoNothingRadioButton.TabStop = false;
			this.upDoNothingRadioButton.Text = "Do nothing";
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Controls.Add(this.panel7);
			this.tabPage2.Controls.Add(this.downGestureLabel);
			this.tabPage2.Controls.Add(this.downRunProgramPanel);
			this.tabPage2.Controls.Add(this.downRunProgramRadioButton);
			this.tabPage2.Controls.Add(this.downMinimizeRadioButton);
			this.tabPage2.Controls.Add(this.downDoNothingRadioButton);
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(232, 219);
			this.tabPage2.Text = "Down";
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel7.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel7.Location = new System.Drawing.Point(-1, 23);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(652, 1);
			// 
			// downGestureLabel
			// 
			this.downGestureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.downGestureLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.downGestureLabel.Location = new System.Drawing.Point(4, 4);
			this.downGestureLabel.Name = "downGestureLabel";
			this.downGestureLabel.Size = new System.Drawing.Size(234, 16);
			this.downGestureLabel.Text = "Down gesture";
			// 
			// downRunProgramPanel
			// 
			this.downRunProgramPanel.Controls.Add(this.downArgumentsTextBox);
			this.downRunProgramPanel.Controls.Add(this.downArgumentsLabel);
			this.downRunProgramPanel.Controls.Add(this.downGestureBrowseButton);
			this.downRunProgramPanel.Controls.Add(this.downProgramTextBox);
			this.downRunProgramPanel.Enabled = false;
			this.downRunProgramPanel.Location = new System.Drawing.Point(22, 108);
			this.downRunProgramPanel.Name = "downRunProgramPanel";
			this.downRunProgramPanel.Size = new System.Drawing.Size(211, 76);
			// 
			// downArgumentsTextBox
			// 
			this.downArgumentsTextBox.Location = new System.Drawing.Point(3, 50);
			this.downArgumentsTextBox.Name = "downArgumentsTextBox";
			this.downArgumentsTextBox.Size = new System.Drawing.Size(179, 21);
			this.downArgumentsTextBox.TabIndex = 3;
			// 
			// downArgumentsLabel
			// 
			this.downArgumentsLabel.Location = new System.Drawing.Point(3, 27);
			this.downArgumentsLabel.Name = "downArgumentsLabel";
			this.downArgumentsLabel.Size = new System.Drawing.Size(205, 20);
			this.downArgumentsLabel.Text = "Arguments:";
			// 
			// downGestureBrowseButton
			// 
			this.downGestureBrowseButton.Location = new System.Drawing.Point(188, 3);
			this.downGestureBrowseButton.Name = "downGestureBrowseButton";
			this.downGestureBrowseButton.Size = new System.Drawing.Size(20, 20);
			this.downGestureBrowseButton.TabIndex = 1;
			this.downGestureBrowseButton.Text = "...";
			this.downGestureBrowseButton.Click += new System.EventHandler(this.button2_Click);
			// 
			// downProgramTextBox
			// 
			this.downProgramTextBox.Location = new System.Drawing.Point(3, 3);
			this.downProgramTextBox.Name = "downProgramTextBox";
			this.downProgramTextBox.ReadOnly = true;
			this.downProgramTextBox.Size = new System.Drawing.Size(179, 21);
			this.downProgramTextBox.TabIndex = 0;
			// 
			// downRunProgramRadioButton
			// 
			this.downRunProgramRadioButton.Location = new System.Drawing.Point(4, 82);
			this.downRunProgramRadioButton.Name = "downRunProgramRadioButton";
			this.downRunProgramRadioButton.Size = new System.Drawing.Size(226, 20);
			this.downRunProgramRadioButton.TabIndex = 6;
			this.downRunProgramRadioButton.TabStop = false;
			this.downRunProgramRadioButton.Text = "Run program:";
			this.downRunProgramRadioButton.CheckedChanged += new System.EventHandler(this.downRunProgramRadioButton_CheckedChanged);
			// 
			// downMinimizeRadioButton
			// 
			this.downMinimizeRadioButton.Checked = true;
			this.downMinimizeRadioButton.Location = new System.Drawing.Point(4, 56);
			this.downMinimizeRadioButton.Name = "downMinimizeRadioButton";
			this.downMinimizeRadioButton.Size = new System.Drawing.Size(226, 20);
			this.downMinimizeRadioButton.TabIndex = 5;
			this.downMinimizeRadioButton.Text = "Minimize";
			// 
			// downDoNothingRadioButton
			// 
			this.downDoNothingRadioButton.Location = new System.Drawing.Point(4, 30);
			this.downDoNothingRadioButton.Name = "downDoNothingRadioButton";
			this.downDoNothingRadioButton.Size = new System.Drawing.Size(226, 20);
			this.downDoNothingRadioButton.TabIndex = 3;
			this.downDoNothingRadioButton.TabStop = false;
			this.downDoNothingRadioButton.Text = "Do nothing";
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Controls.Add(this.panel8);
			this.tabPage1.Controls.Add(this.rightGestureLabel);
			this.tabPage1.Controls.Add(this.rightRunProgramPanel);
			this.tabPage1.Controls.Add(this.rightRunProgramRadioButton);
			this.tabPage1.Controls.Add(this.rightDoNothingRadioButton);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(232, 219);
			this.tabPage1.Text = "Right";
			// 
			// panel8
			// 
			this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel8.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel8.Location = new System.Drawing.Point(0, 23);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(626, 1);
			// 
			// rightGestureLabel
			// 
			this.rightGestureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.rightGestureLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.rightGestureLabel.Location = new System.Drawing.Point(4, 4);
			this.rightGestureLabel.Name = "rightGestureLabel";
			this.rightGestureLabel.Size = new System.Drawing.Size(234, 16);
			this.rightGestureLabel.Text = "Right gesture";
			// 
			// rightRunProgramPanel
			// 
			this.rightRunProgramPanel.Controls.Add(this.rightArgumentsTextBox);
			this.rightRunProgramPanel.Controls.Add(this.rightArgumentsLabel);
			this.rightRunProgramPanel.Controls.Add(this.rightGestureBrowseButton);
			this.rightRunProgramPanel.Controls.Add(this.rightProgramTextBox);
			this.rightRunProgramPanel.Enabled = false;
			this.rightRunProgramPanel.Location = new System.Drawing.Point(22, 82);
			this.rightRunProgramPanel.Name = "rightRunProgramPanel";
			this.rightRunProgramPanel.Size = new System.Drawing.Size(211, 76);
			// 
			// rightArgumentsTextBox
			// 
			this.rightArgumentsTextBox.Location = new System.Drawing.Point(3, 50);
			this.rightArgumentsTextBox.Name = "rightArgumentsTextBox";
			this.rightArgumentsTextBox.Size = new System.Drawing.Size(179, 21);
			this.rightArgumentsTextBox.TabIndex = 3;
			// 
			// rightArgumentsLabel
			// 
			this.rightArgumentsLabel.Location = new System.Drawing.Point(3, 27);
			this.rightArgumentsLabel.Name = "rightArgumentsLabel";
			this.rightArgumentsLabel.Size = new System.Drawing.Size(205, 20);
			this.rightArgumentsLabel.Text = "Arguments:";
			// 
			// rightGestureBrowseButton
			// 
			this.rightGestureBrowseButton.Location = new System.Drawing.Point(188, 3);
			this.rightGestureBrowseButton.Name = "rightGestureBrowseButton";
			this.rightGestureBrowseButton.Size = new System.Drawing.Size(20, 20);
			this.rightGestureBrowseButton.TabIndex = 1;
			this.rightGestureBrowseButton.Text = "...";
			this.rightGestureBrowseButton.Click += new System.EventHandler(this.button3_Click);
			// 
			// rightProgramTextBox
			// 
			this.rightProgramTextBox.Location = new System.Drawing.Point(3, 3);
			this.rightProgramTextBox.Name = "rightProgramTextBox";
			this.rightProgramTextBox.ReadOnly = true;
			this.rightProgramTextBox.Size = new System.Drawing.Size(179, 21);
			this.rightProgramTextBox.TabIndex = 0;
			// 
			// rightRunProgramRadioButton
			// 
			this.rightRunProgramRadioButton.Location = new System.Drawing.Point(4, 56);
			this.rightRunProgramRadioButton.Name = "rightRunProgramRadioButton";
			this.rightRunProgramRadioButton.Size = new System.Drawing.Size(229, 20);
			this.rightRunProgramRadioButton.TabIndex = 10;
			this.rightRunProgramRadioButton.TabStop = false;
			this.rightRunProgramRadioButton.Text = "Run program:";
			this.rightRunProgramRadioButton.CheckedChanged += new System.EventHandler(this.runProgramRadioButton_CheckedChanged);
			// 
			// rightDoNothingRadioButton
			// 
			this.rightDoNothingRadioButton.Checked = true;
			this.rightDoNothingRadioButton.Location = new System.Drawing.Point(4, 30);
			this.rightDoNothingRadioButton.Name = "rightDoNothingRadioButton";
			this.rightDoNothingRadioButton.Size = new System.Drawing.Size(226, 20);
			this.rightDoNothingRadioButton.TabIndex = 8;
			this.rightDoNothingRadioButton.Text = "Do nothing";
			// 
			// tabPage3
			// 
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Controls.Add(this.leftTaskManagerRadioButton);
			this.tabPage3.Controls.Add(this.panel9);
			this.tabPage3.Controls.Add(this.leftGestureLabel);
			this.tabPage3.Controls.Add(this.leftRunProgramPanel);
			this.tabPage3.Controls.Add(this.leftRunProgramRadioButton);
			this.tabPage3.Controls.Add(this.leftDoNothingRadioButton);
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(232, 219);
			this.tabPage3.Text = "Left";
			// 
			// leftTaskManagerRadioButton
			// 
			this.leftTaskManagerRadioButton.Location = new System.Drawing.Point(4, 56);
			this.leftTaskManagerRadioButton.Name = "leftTaskManagerRadioButton";
			this.leftTaskManagerRadioButton.Size = new System.Drawing.Size(226, 20);
			this.leftTaskManagerRadioButton.TabIndex = 15;
			this.leftTaskManagerRadioButton.TabStop = false;
			this.leftTaskManagerRadioButton.Text = "Open Task Manager";
			// 
			// panel9
			// 
			this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel9.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel9.Location = new System.Drawing.Point(-1, 23);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(612, 1);
			// 
			// leftGestureLabel
			// 
			this.leftGestureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.leftGestureLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.leftGestureLabel.Location = new System.Drawing.Point(4, 4);
			this.leftGestureLabel.Name = "leftGestureLabel";
			this.leftGestureLabel.Size = new System.Drawing.Size(234, 16);
			this.leftGestureLabel.Text = "Left gesture";
			// 
			// leftRunProgramPanel
			// 
			this.leftRunProgramPanel.Controls.Add(this.leftArgumentsTextBox);
			this.leftRunProgramPanel.Controls.Add(this.leftArgumentsLabel);
			this.leftRunProgramPanel.Controls.Add(this.leftGestureBrowseButton);
			this.leftRunProgramPanel.Controls.Add(this.leftProgramTextBox);
			this.leftRunProgramPanel.Enabled = false;
			this.leftRunProgramPanel.Location = new System.Drawing.Point(22, 108);
			this.leftRunProgramPanel.Name = "leftRunProgramPanel";
			this.leftRunProgramPanel.Size = new System.Drawing.Size(211, 76);
			// 
			// leftArgumentsTextBox
			// 
			this.leftArgumentsTextBox.Location = new System.Drawing.Point(3, 50);
			this.leftArgumentsTextBox.Name = "leftArgumentsTextBox";
			this.leftArgumentsTextBox.Size = new System.Drawing.Size(179, 21);
			this.leftArgumentsTextBox.TabIndex = 3;
			// 
			// leftArgumentsLabel
			// 
			this.leftArgumentsLabel.Location = new System.Drawing.Point(3, 27);
			this.leftArgumentsLabel.Name = "leftArgumentsLabel";
			this.leftArgumentsLabel.Size = new System.Drawing.Size(196, 20);
			this.leftArgumentsLabel.Text = "Arguments:";
			// 
			// leftGestureBrowseButton
			// 
			this.leftGestureBrowseButton.Location = new System.Drawing.Point(188, 3);
			this.leftGestureBrowseButton.Name = "leftGestureBrowseButton";
			this.leftGestureBrowseButton.Size = new System.Drawing.Size(20, 20);
			this.leftGestureBrowseButton.TabIndex = 1;
			this.leftGestureBrowseButton.Text = "...";
			this.leftGestureBrowseButton.Click += new System.EventHandler(this.button4_Click);
			// 
			// leftProgramTextBox
			// 
			this.leftProgramTextBox.Location = new System.Drawing.Point(3, 3);
			this.leftProgramTextBox.Name = "leftProgramTextBox";
			this.leftProgramTextBox.ReadOnly = true;
			this.leftProgramTextBox.Size = new System.Drawing.Size(179, 21);
			this.leftProgramTextBox.TabIndex = 0;
			// 
			// leftRunProgramRadioButton
			// 
			this.leftRunProgramRadioButton.Location = new System.Drawing.Point(4, 82);
			this.leftRunProgramRadioButton.Name = "leftRunProgramRadioButton";
			this.leftRunProgramRadioButton.Size = new System.Drawing.Size(226, 20);
			this.leftRunProgramRadioButton.TabIndex = 14;
			this.leftRunProgramRadioButton.TabStop = false;
			this.leftRunProgramRadioButton.Text = "Run program:";
			this.leftRunProgramRadioButton.CheckedChanged += new System.EventHandler(this.leftRunProgramRadioButton_CheckedChanged);
			// 
			// leftDoNothingRadioButton
			// 
			this.leftDoNothingRadioButton.Checked = true;
			this.leftDoNothingRadioButton.Location = new System.Drawing.Point(4, 30);
			this.leftDoNothingRadioButton.Name = "leftDoNothingRadioButton";
			this.leftDoNothingRadioButton.Size = new System.Drawing.Size(229, 20);
			this.leftDoNothingRadioButton.TabIndex = 12;
			this.leftDoNothingRadioButton.Text = "Do nothing";
			// 
			// notificationsTabPage
			// 
			this.notificationsTabPage.AutoScroll = true;
			this.notificationsTabPage.Controls.Add(this.notificationsPanel);
			this.notificationsTabPage.Controls.Add(this.enableNotificationsCheckBox);
			this.notificationsTabPage.Controls.Add(this.panel1);
			this.notificationsTabPage.Controls.Add(this.notificationsLabel);
			this.notificationsTabPage.Location = new System.Drawing.Point(0, 0);
			this.notificationsTabPage.Name = "notificationsTabPage";
			this.notificationsTabPage.Size = new System.Drawing.Size(240, 245);
			this.notificationsTabPage.Text = "Notifications";
			// 
			// notificationsPanel
			// 
			this.notificationsPanel.Controls.Add(this.browseSoundButton);
			this.notificationsPanel.Controls.Add(this.playSoundMyButton);
			this.notificationsPanel.Controls.Add(this.soundPathTextBox);
			this.notificationsPanel.Controls.Add(this.notificationPlaySoundRadioButton);
			this.notificationsPanel.Controls.Add(this.notificationVibrateRadioButton);
			this.notificationsPanel.Controls.Add(this.notificationNothingRadioButton);
			this.notificationsPanel.Controls.Add(this.eventComboBox);
			this.notificationsPanel.Controls.Add(this.eventLabel);
			this.notificationsPanel.Location = new System.Drawing.Point(7, 56);
			this.notificationsPanel.Name = "notificationsPanel";
			this.notificationsPanel.Size = new System.Drawing.Size(226, 166);
			// 
			// browseSoundButton
			// 
			this.browseSoundButton.Location = new System.Drawing.Point(202, 106);
			this.browseSoundButton.Name = "browseSoundButton";
			this.browseSoundButton.Size = new System.Drawing.Size(21, 21);
			this.browseSoundButton.TabIndex = 11;
			this.browseSoundButton.Text = "...";
			this.browseSoundButton.Click += new System.EventHandler(this.browseSoundButton_Click);
			// 
			// playSoundMyButton
			// 
			this.playSoundMyButton.Image = ((System.Drawing.Image)(resources.GetObject("playSoundMyButton.Image")));
			this.playSoundMyButton.Location = new System.Drawing.Point(175, 106);
			this.playSoundMyButton.Name = "playSoundMyButton";
			this.playSoundMyButton.Size = new System.Drawing.Size(21, 21);
			this.playSoundMyButton.TabIndex = 10;
			this.playSoundMyButton.Click += new System.EventHandler(this.playSoundMyButton_Click);
			// 
			// soundPathTextBox
			// 
			this.soundPathTextBox.Location = new System.Drawing.Point(41, 106);
			this.soundPathTextBox.Name = "soundPathTextBox";
			this.soundPathTextBox.ReadOnly = true;
			this.soundPathTextBox.Size = new System.Drawing.Size(128, 21);
			this.soundPathTextBox.TabIndex = 9;
			this.soundPathTextBox.TextChanged += new System.EventHandler(this.soundPathTextBox_TextChanged);
			// 
			// notificationPlaySoundRadioButton
			// 
			this.notificationPlaySoundRadioButton.Location = new System.Drawing.Point(21, 80);
			this.notificationPlaySoundRadioButton.Name = "notificationPlaySoundRadioButton";
			this.notificationPlaySoundRadioButton.Size = new System.Drawing.Size(195, 20);
			this.notificationPlaySoundRadioButton.TabIndex = 8;
			this.notificationPlaySoundRadioButton.Text = "Play sound:";
			this.notificationPlaySoundRadioButton.CheckedChanged += new System.EventHandler(this.notificationPlaySoundRadioButton_CheckedChanged);
			// 
			// notificationVibrateRadioButton
			// 
			this.notificationVibrateRadioButton.Location = new System.Drawing.Point(21, 54);
			this.notificationVibrateRadioButton.Name = "notificationVibrateRadioButton";
			this.notificationVibrateRadioButton.Size = new System.Drawing.Size(195, 20);
			this.notificationVibrateRadioButton.TabIndex = 7;
			this.notificationVibrateRadioButton.Text = "Vibrate";
			this.notificationVibrateRadioButton.CheckedChanged += new System.EventHandler(this.notificationVibrateRadioButton_CheckedChanged);
			// 
			// notificationNothingRadioButton
			// 
			this.notificationNothingRadioButton.Location = new System.Drawing.Point(21, 28);
			this.notificationNothingRadioButton.Name = "notificationNothingRadioButton";
			this.notificationNothingRadioButton.Size = new System.Drawing.Size(195, 20);
			this.notificationNothingRadioButton.TabIndex = 6;
			this.notificationNothingRadioButton.Text = "Nothing";
			this.notificationNothingRadioButton.CheckedChanged += new System.EventHandler(this.notificationNothingRadioButton_CheckedChanged);
			// 
			// eventComboBox
			// 
			this.eventComboBox.Location = new System.Drawing.Point(72, 0);
			this.eventComboBox.Name = "eventComboBox";
			this.eventComboBox.Size = new System.Drawing.Size(151, 22);
			this.eventComboBox.TabIndex = 5;
			this.eventComboBox.SelectedIndexChanged += new System.EventHandler(this.eventComboBox_SelectedIndexChanged);
			// 
			// eventLabel
			// 
			this.eventLabel.Location = new System.Drawing.Point(0, 3);
			this.eventLabel.Name = "eventLabel";
			this.eventLabel.Size = new System.Drawing.Size(51, 20);
			this.eventLabel.Text = "Event:";
			// 
			// enableNotificationsCheckBox
			// 
			this.enableNotificationsCheckBox.Checked = true;
			this.enableNotificationsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableNotificationsCheckBox.Location = new System.Drawing.Point(4, 30);
			this.enableNotificationsCheckBox.Name = "enableNotificationsCheckBox";
			this.enableNotificationsCheckBox.Size = new System.Drawing.Size(226, 20);
			this.enableNotificationsCheckBox.TabIndex = 6;
			this.enableNotificationsCheckBox.Text = "Enable";
			this.enableNotificationsCheckBox.CheckStateChanged += new System.EventHandler(this.enableNotificationsCheckBox_CheckStateChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel1.Location = new System.Drawing.Point(-1, 23);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 1);
			// 
			// notificationsLabel
			// 
			this.notificationsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.notificationsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.notificationsLabel.Location = new System.Drawing.Point(4, 4);
			this.notificationsLabel.Name = "notificationsLabel";
			this.notificationsLabel.Size = new System.Drawing.Size(219, 16);
			this.notificationsLabel.Text = "Notifications";
			// 
			// exclusionsTabPage
			// 
			this.exclusionsTabPage.AutoScroll = true;
			this.exclusionsTabPage.Controls.Add(this.panel13);
			this.exclusionsTabPage.Controls.Add(this.panel12);
			this.exclusionsTabPage.Controls.Add(this.panel11);
			this.exclusionsTabPage.Location = new System.Drawing.Point(0, 0);
			this.exclusionsTabPage.Name = "exclusionsTabPage";
			this.exclusionsTabPage.Size = new System.Drawing.Size(232, 242);
			this.exclusionsTabPage.Text = "Exclusions";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.exclusionsListView);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel13.Location = new System.Drawing.Point(0, 60);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(232, 150);
			// 
			// exclusionsListView
			// 
			this.exclusionsListView.Columns.Add(this.columnHeader1);
			this.exclusionsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exclusionsListView.Location = new System.Drawing.Point(0, 0);
			this.exclusionsListView.Name = "exclusionsListView";
			this.exclusionsListView.Size = new System.Drawing.Size(232, 150);
			this.exclusionsListView.SmallImageList = this.iconsImageList;
			this.exclusionsListView.TabIndex = 10;
			this.exclusionsListView.View = System.Windows.Forms.View.SmallIcon;
			this.exclusionsListView.SelectedIndexChanged += new System.EventHandler(this.exclusionsListView_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ColumnHeader";
			this.columnHeader1.Width = 60;
			// 
			// iconsImageList
			// 
			this.iconsImageList.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.addProgramButton);
			this.panel12.Controls.Add(this.addByTitleButton);
			this.panel12.Controls.Add(this.deleteExclusionButton);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel12.Location = new System.Drawing.Point(0, 210);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(232, 32);
			// 
			// addProgramButton
			// 
			this.addProgramButton.Location = new System.Drawing.Point(3, 6);
			this.addProgramButton.Name = "addProgramButton";
			this.addProgramButton.Size = new System.Drawing.Size(94, 20);
			this.addProgramButton.TabIndex = 3;
			this.addProgramButton.Text = "Add program";
			this.addProgramButton.Click += new System.EventHandler(this.button5_Click);
			// 
			// addByTitleButton
			// 
			this.addByTitleButton.Location = new System.Drawing.Point(103, 6);
			this.addByTitleButton.Name = "addByTitleButton";
			this.addByTitleButton.Size = new System.Drawing.Size(72, 20);
			this.addByTitleButton.TabIndex = 4;
			this.addByTitleButton.Text = "By title";
			this.addByTitleButton.Click += new System.EventHandler(this.button6_Click);
			// 
			// deleteExclusionButton
			// 
			this.deleteExclusionButton.Enabled = false;
			this.deleteExclusionButton.Location = new System.Drawing.Point(184, 6);
			this.deleteExclusionButton.Name = "deleteExclusionButton";
			this.deleteExclusionButton.Size = new System.Drawing.Size(48, 20);
			this.deleteExclusionButton.TabIndex = 5;
			this.deleteExclusionButton.Text = "Delete";
			this.deleteExclusionButton.Click += new System.EventHandler(this.deleteExclusionButton_Click);
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.excludedApplicationsDescriptionLabel);
			this.panel11.Controls.Add(this.excludedApplicationsLabel);
			this.panel11.Controls.Add(this.panel5);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(232, 60);
			this.panel11.GotFocus += new System.EventHandler(this.panel11_GotFocus);
			// 
			// excludedApplicationsDescriptionLabel
			// 
			this.excludedApplicationsDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.excludedApplicationsDescriptionLabel.Location = new System.Drawing.Point(4, 27);
			this.excludedApplicationsDescriptionLabel.Name = "excludedApplicationsDescriptionLabel";
			this.excludedApplicationsDescriptionLabel.Size = new System.Drawing.Size(221, 32);
			this.excludedApplicationsDescriptionLabel.Text = "Disable Touch Control in the following applications:";
			// 
			// excludedApplicationsLabel
			// 
			this.excludedApplicationsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.excludedApplicationsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.excludedApplicationsLabel.Location = new System.Drawing.Point(4, 4);
			this.excludedApplicationsLabel.Name = "excludedApplicationsLabel";
			this.excludedApplicationsLabel.Size = new System.Drawing.Size(234, 16);
			this.excludedApplicationsLabel.Text = "Excluded applications";
			// 
			// panel5
			// 
			this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel5.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel5.Location = new System.Drawing.Point(0, 23);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(232, 1);
			// 
			// transcriberExclusionTabPage
			// 
			this.transcriberExclusionTabPage.AutoScroll = true;
			this.transcriberExclusionTabPage.Controls.Add(this.deleteTranscriberExclusionButton);
			this.transcriberExclusionTabPage.Controls.Add(this.addTranscriberExclusionButton);
			this.transcriberExclusionTabPage.Controls.Add(this.transcriberExclusionsListBox);
			this.transcriberExclusionTabPage.Controls.Add(this.panel10);
			this.transcriberExclusionTabPage.Controls.Add(this.transcriberExclusionsLabel);
			this.transcriberExclusionTabPage.Location = new System.Drawing.Point(0, 0);
			this.transcriberExclusionTabPage.Name = "transcriberExclusionTabPage";
			this.transcriberExclusionTabPage.Size = new System.Drawing.Size(240, 245);
			this.transcriberExclusionTabPage.Text = "Transcriber";
			// 
			// deleteTranscriberExclusionButton
			// 
			this.deleteTranscriberExclusionButton.Location = new System.Drawing.Point(161, 222);
			this.deleteTranscriberExclusionButton.Name = "deleteTranscriberExclusionButton";
			this.deleteTranscriberExclusionButton.Size = new System.Drawing.Size(72, 20);
			this.deleteTranscriberExclusionButton.TabIndex = 6;
			this.deleteTranscriberExclusionButton.Text = "Delete";
			this.deleteTranscriberExclusionButton.Click += new System.EventHandler(this.deleteTranscriberExclusionButton_Click);
			// 
			// addTranscriberExclusionButton
			// 
			this.addTranscriberExclusionButton.Location = new System.Drawing.Point(63, 222);
			this.addTranscriberExclusionButton.Name = "addTranscriberExclusionButton";
			this.addTranscriberExclusionButton.Size = new System.Drawing.Size(92, 20);
			this.addTranscriberExclusionButton.TabIndex = 5;
			this.addTranscriberExclusionButton.Text = "Add transc.";
			this.addTranscriberExclusionButton.Click += new System.EventHandler(this.button1_Click_1);
			// 
			// transcriberExclusionsListBox
			// 
			this.transcriberExclusionsListBox.Location = new System.Drawing.Point(7, 33);
			this.transcriberExclusionsListBox.Name = "transcriberExclusionsListBox";
			this.transcriberExclusionsListBox.Size = new System.Drawing.Size(226, 184);
			this.transcriberExclusionsListBox.TabIndex = 4;
			// 
			// panel10
			// 
			this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel10.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel10.Location = new System.Drawing.Point(0, 23);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(426, 1);
			// 
			// transcriberExclusionsLabel
			// 
			this.transcriberExclusionsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.transcriberExclusionsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.transcriberExclusionsLabel.Location = new System.Drawing.Point(4, 4);
			this.transcriberExclusionsLabel.Name = "transcriberExclusionsLabel";
			this.transcriberExclusionsLabel.Size = new System.Drawing.Size(234, 16);
			this.transcriberExclusionsLabel.Text = "Transcriber Exclusions";
			// 
			// advancedTabPage
			// 
			this.advancedTabPage.AutoScroll = true;
			this.advancedTabPage.Controls.Add(this.gestureDelayNumericUpDown);
			this.advancedTabPage.Controls.Add(this.gestureDelayLabel);
			this.advancedTabPage.Controls.Add(this.timeoutNumericUpDown);
			this.advancedTabPage.Controls.Add(this.timeoutLabel);
			this.advancedTabPage.Controls.Add(this.drawTailCheckBox);
			this.advancedTabPage.Controls.Add(this.gestureTunnelMinLengthNumericUpDown);
			this.advancedTabPage.Controls.Add(this.gestureTunnelMinLengthLabel);
			this.advancedTabPage.Controls.Add(this.gestureTunnelMaxWidthNumericUpDown);
			this.advancedTabPage.Controls.Add(this.gestureTunnelMaxWidthLabel);
			this.advancedTabPage.Controls.Add(this.gestureBorderWidthNumericUpDown);
			this.advancedTabPage.Controls.Add(this.gestureBorderWidthLabel);
			this.advancedTabPage.Controls.Add(this.panel6);
			this.advancedTabPage.Controls.Add(this.advancedSettingsLabel);
			this.advancedTabPage.Location = new System.Drawing.Point(0, 0);
			this.advancedTabPage.Name = "advancedTabPage";
			this.advancedTabPage.Size = new System.Drawing.Size(240, 245);
			this.advancedTabPage.Text = "Advanced";
			// 
			// gestureDelayNumericUpDown
			// 
			this.gestureDelayNumericUpDown.Increment = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.gestureDelayNumericUpDown.Location = new System.Drawing.Point(4, 109);
			this.gestureDelayNumericUpDown.Maximum = new System.Decimal(new int[] {
            10082390,
            0,
            0,
            0});
			this.gestureDelayNumericUpDown.Name = "gestureDelayNumericUpDown";
			this.gestureDelayNumericUpDown.Size = new System.Drawing.Size(86, 22);
			this.gestureDelayNumericUpDown.TabIndex = 23;
			this.gestureDelayNumericUpDown.Value = new System.Decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// gestureDelayLabel
			// 
			this.gestureDelayLabel.Location = new System.Drawing.Point(4, 86);
			this.gestureDelayLabel.Name = "gestureDelayLabel";
			this.gestureDelayLabel.Size = new System.Drawing.Size(219, 20);
			this.gestureDelayLabel.Text = "Gesture waiting delay (in milliseconds):";
			// 
			// timeoutNumericUpDown
			// 
			this.timeoutNumericUpDown.Increment = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.timeoutNumericUpDown.Location = new System.Drawing.Point(4, 50);
			this.timeoutNumericUpDown.Maximum = new System.Decimal(new int[] {
            10082390,
            0,
            0,
            0});
			this.timeoutNumericUpDown.Name = "timeoutNumericUpDown";
			this.timeoutNumericUpDown.Size = new System.Drawing.Size(86, 22);
			this.timeoutNumericUpDown.TabIndex = 22;
			this.timeoutNumericUpDown.Value = new System.Decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.Location = new System.Drawing.Point(4, 27);
			this.timeoutLabel.Name = "timeoutLabel";
			this.timeoutLabel.Size = new System.Drawing.Size(178, 20);
			this.timeoutLabel.Text = "Timeout (in milliseconds):";
			// 
			// drawTailCheckBox
			// 
			this.drawTailCheckBox.Location = new System.Drawing.Point(4, 337);
			this.drawTailCheckBox.Name = "drawTailCheckBox";
			this.drawTailCheckBox.Size = new System.Drawing.Size(219, 20);
			this.drawTailCheckBox.TabIndex = 14;
			this.drawTailCheckBox.Text = "Draw tail";
			// 
			// gestureTunnelMinLengthNumericUpDown
			// 
			this.gestureTunnelMinLengthNumericUpDown.Increment = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.gestureTunnelMinLengthNumericUpDown.Location = new System.Drawing.Point(4, 295);
			this.gestureTunnelMinLengthNumericUpDown.Maximum = new System.Decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.gestureTunnelMinLengthNumericUpDown.Name = "gestureTunnelMinLengthNumericUpDown";
			this.gestureTunnelMinLengthNumericUpDown.Size = new System.Drawing.Size(100, 22);
			this.gestureTunnelMinLengthNumericUpDown.TabIndex = 13;
			this.gestureTunnelMinLengthNumericUpDown.Value = new System.Decimal(new int[] {
            90,
            0,
            0,
            0});
			// 
			// gestureTunnelMinLengthLabel
			// 
			this.gestureTunnelMinLengthLabel.Location = new System.Drawing.Point(4, 272);
			this.gestureTunnelMinLengthLabel.Name = "gestureTunnelMinLengthLabel";
			this.gestureTunnelMinLengthLabel.Size = new System.Drawing.Size(219, 20);
			this.gestureTunnelMinLengthLabel.Text = "Gesture tunnel min length:";
			// 
			// gestureTunnelMaxWidthNumericUpDown
			// 
			this.gestureTunnelMaxWidthNumericUpDown.Increment = new System.Decimal(new int[] {
            5,
            0,
            0,
            0});
			this.gestureTunnelMaxWidthNumericUpDown.Location = new System.Drawing.Point(4, 235);
			this.gestureTunnelMaxWidthNumericUpDown.Maximum = new System.Decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.gestureTunnelMaxWidthNumericUpDown.Name = "gestureTunnelMaxWidthNumericUpDown";
			this.gestureTunnelMaxWidthNumericUpDown.Size = new System.Drawing.Size(100, 22);
			this.gestureTunnelMaxWidthNumericUpDown.TabIndex = 10;
			this.gestureTunnelMaxWidthNumericUpDown.Value = new System.Decimal(new int[] {
            150,
            0,
            0,
            0});
			// 
			// gestureTunnelMaxWidthLabel
			// 
			this.gestureTunnelMaxWidthLabel.Location = new System.Drawing.Point(4, 212);
			this.gestureTunnelMaxWidthLabel.Name = "gestureTunnelMaxWidthLabel";
			this.gestureTunnelMaxWidthLabel.Size = new System.Drawing.Size(219, 20);
			this.gestureTunnelMaxWidthLabel.Text = "Gesture tunnel max width:";
			// 
			// gestureBorderWidthNumericUpDown
			// 
			this.gestureBorderWidthNumericUpDown.Location = new System.Drawing.Point(4, 177);
			this.gestureBorderWidthNumericUpDown.Name = "gestureBorderWidthNumericUpDown";
			this.gestureBorderWidthNumericUpDown.Size = new System.Drawing.Size(100, 22);
			this.gestureBorderWidthNumericUpDown.TabIndex = 7;
			this.gestureBorderWidthNumericUpDown.Value = new System.Decimal(new int[] {
            40,
            0,
            0,
            0});
			// 
			// gestureBorderWidthLabel
			// 
			this.gestureBorderWidthLabel.Location = new System.Drawing.Point(4, 154);
			this.gestureBorderWidthLabel.Name = "gestureBorderWidthLabel";
			this.gestureBorderWidthLabel.Size = new System.Drawing.Size(219, 20);
			this.gestureBorderWidthLabel.Text = "Gesture border width:";
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel6.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel6.Location = new System.Drawing.Point(0, 23);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(227, 1);
			// 
			// advancedSettingsLabel
			// 
			this.advancedSettingsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.advancedSettingsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.advancedSettingsLabel.Location = new System.Drawing.Point(4, 4);
			this.advancedSettingsLabel.Name = "advancedSettingsLabel";
			this.advancedSettingsLabel.Size = new System.Drawing.Size(219, 16);
			this.advancedSettingsLabel.Text = "Advanced settings";
			// 
			// aboutTabPage
			// 
			this.aboutTabPage.Controls.Add(this.aboutControl);
			this.aboutTabPage.Location = new System.Drawing.Point(0, 0);
			this.aboutTabPage.Name = "aboutTabPage";
			this.aboutTabPage.Size = new System.Drawing.Size(240, 245);
			this.aboutTabPage.Text = "About";
			// 
			// aboutControl
			// 
			this.aboutControl.AutoScroll = true;
			this.aboutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.aboutControl.Location = new System.Drawing.Point(0, 0);
			this.aboutControl.Name = "aboutControl";
			this.aboutControl.Size = new System.Drawing.Size(240, 245);
			this.aboutControl.TabIndex = 9;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.BackColor = System.Drawing.SystemColors.ControlText;
			this.panel3.Location = new System.Drawing.Point(-1, 23);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 1);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Increment = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown1.Location = new System.Drawing.Point(4, 197);
			this.numericUpDown1.Maximum = new System.Decimal(new int[] {
            10082390,
            0,
            0,
            0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(86, 22);
			this.numericUpDown1.TabIndex = 8;
			this.numericUpDown1.Value = new System.Decimal(new int[] {
            500,
            0,
            0,
            0});
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 174);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(229, 20);
			this.label6.Text = "Gesture waiting delay (in milliseconds):";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Increment = new System.Decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown2.Location = new System.Drawing.Point(4, 112);
			this.numericUpDown2.Maximum = new System.Decimal(new int[] {
            10082390,
            0,
            0,
            0});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(86, 22);
			this.numericUpDown2.TabIndex = 6;
			this.numericUpDown2.Value = new System.Decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(4, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(178, 20);
			this.label7.Text = "Timeout (in milliseconds):";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(4, 30);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(229, 20);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "Disable scrolling feature";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.SystemColors.GrayText;
			this.label8.Location = new System.Drawing.Point(4, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(234, 16);
			this.label8.Text = "General";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.mainTabControl);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "Touch Control Configuration";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.mainTabControl.ResumeLayout(false);
			this.engineTabPage.ResumeLayout(false);
			this.scrollingTabPage.ResumeLayout(false);
			this.gesturesTabPage.ResumeLayout(false);
			this.gestureTabControl.ResumeLayout(false);
			this.upTabPage.ResumeLayout(false);
			this.upProgramPanel.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.downRunProgramPanel.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.rightRunProgramPanel.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.leftRunProgramPanel.ResumeLayout(false);
			this.notificationsTabPage.ResumeLayout(false);
			this.notificationsPanel.ResumeLayout(false);
			this.exclusionsTabPage.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.transcriberExclusionTabPage.ResumeLayout(false);
			this.advancedTabPage.ResumeLayout(false);
			this.aboutTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Program path and arguments can be edited only while Run program is checked. The panel
        /// starts disabled in the designer.
        /// </summary>
        private void upRunProgramRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            upProgramPanel.Enabled = upRunProgramRadioButton.Checked;
        }

        /// <summary>
        /// A cancelled browse returns null and leaves the current path in place.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string file = browse();
            
            if(file != null)
                upProgramTextBox.Text = file;
        }

        /// <summary>
        /// Accepts any file type. Used for gesture programs and for exclusions added by file.
        /// </summary>
        private string browse()
        {
            return browse(new string[] { "*.*" });
        }

        private string browse(string[] filters)
        {
            SelectDialog.SelectDialog dialog = new SelectDialog.SelectDialog();
            dialog.OpenDialog = true;
            // Every browse starts in the Programs special folder, whatever the filter, including
            // the sound browse.
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            dialog.Filters = filters;
            // SelectedName is returned only on OK. Any other result gives null, which callers
            // treat as no change.
            if(dialog.ShowDialog()==DialogResult.OK)
                return dialog.SelectedName;
            return null;
        }

        private void downRunProgramRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            downRunProgramPanel.Enabled = downRunProgramRadioButton.Checked;
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            string file = browse();

            if (file != null)
                downProgramTextBox.Text = file;
        }

        private void runProgramRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            rightRunProgramPanel.Enabled = rightRunProgramRadioButton.Checked;
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            string file = browse();

            if (file != null)
                rightProgramTextBox.Text = file;
        }

        private void leftRunProgramRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            leftRunProgramPanel.Enabled = leftRunProgramRadioButton.Checked;
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            string file = browse();

            if (file != null)
                leftProgramTextBox.Text = file;
        }

        /// <summary>
        /// Adds an exclusion chosen by file. A file already present by full path is ignored, so
        /// picking the same file twice adds it once.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            string file = browse();
            if (file != null)
            {
                ExcludedApplication app = _excludedApps.FindByPath(file);
                if (app == null)
                {
                    // The title is empty, so when this entry is deleted it is found by
                    // FindByFilename, the fallback that deleteExclusionButton_Click tries second.
                    ExcludedApplication excApp = new ExcludedApplication(file, "");
                    // The new icon goes at the end of the image list, so its index is the count
                    // before adding.
                    int imageIndex = iconsImageList.Images.Count;
                    iconsImageList.Images.Add(UnmanagedIcons.ExtractSmallIconFromFile(file));
                    // The item shows excApp.Filename, which is the text that
                    // deleteExclusionButton_Click later looks up.
                    ListViewItem item = new ListViewItem(excApp.Filename);
                    item.ImageIndex = imageIndex;
                    exclusionsListView.Items.Add(item);
                    _excludedApps.Add(excApp);
                }
            }
        }

        /// <summary>
        /// Adds an exclusion picked from the running tasks. The item shows the task's title rather
        /// than its filename.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            // The current exclusions are handed to the task list form, which may use them to
            // filter its choices.
            TaskListForm frm = new TaskListForm(_excludedApps);
            frm.ShowDialog();
            if(frm.Exit_OK)
            {
                // Nothing is added when GetSelectedProcess returns null.
                ExcludedApplication app = frm.GetSelectedProcess();
                if(app!=null)
                    if(_excludedApps.FindByPath(app.Path)==null)
                    {
                        _excludedApps.Add(app);
                        // Same index rule as in button5_Click: the icon goes at the end of the
                        // list, so its index is the count before adding.
                        int imageIndex = iconsImageList.Images.Count;
                        iconsImageList.Images.Add(UnmanagedIcons.ExtractSmallIconFromFile(app.Path));
                        ListViewItem item = new ListViewItem(app.Title);
                        item.ImageIndex = imageIndex;
                        exclusionsListView.Items.Add(item);
                    }
            }
        }

        private void deleteExclusionButton_Click(object sender, System.EventArgs e)
        {
            // This assumes one item is selected. The button is enabled only when SelectedIndices
            // is non-empty.
            string title = exclusionsListView.Items[exclusionsListView.SelectedIndices[0]].Text;
            // List items show either a title (from the task list) or a filename (from a file or
            // config). Lookup tries the title first, then the filename.
            ExcludedApplication app = _excludedApps.FindByTitle(title);
            if (app == null)
                app = _excludedApps.FindByFilename(title);
            _excludedApps.Remove(app);
            // The same selected index is used again, so the view and _excludedApps each lose one
            // entry.
            exclusionsListView.Items.Remove(exclusionsListView.Items[exclusionsListView.SelectedIndices[0]]);
        }

        /// <summary>
        /// Clears the save flag before Close, so MainForm_Closing skips every save step.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            _saveChanges = false;
            Close();
        }

        private void exclusionsListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            deleteExclusionButton.Enabled = !(exclusionsListView.SelectedIndices.Count == 0);
        }

        /// <summary>
        /// Returns the next line, or null with eof set to true at the end of the file. Both checks
        /// in ReadConfig rely on this.
        /// </summary>
        private string FileReadString(StreamReader fs, out bool eof)
        {
            string tmp = fs.ReadLine();
            eof = tmp == null;
            return tmp;
        }
        
        /// <summary>
        /// Fills the controls from the key:value file. When a key repeats, the later line wins,
        /// except Exclude and ExcludeIM, which accumulate. Unknown keys are ignored, and controls
        /// that the file leaves out keep their current values.
        /// </summary>
        public void ReadConfig(string filename, bool readIfCreatedDefault)
        {
            try
            {
                // The file is read with Encoding.Default, the same encoding that WriteConfig
                // writes with.
                StreamReader fs = new StreamReader(filename, Encoding.Default);

                bool eof = false;

                // The first line is read and discarded before the loop, so line one of the file is
                // never parsed as a setting. WriteConfig always writes a comment header there.
                string tmp = FileReadString(fs, out eof);

                // Exclusions are cleared before reading so a second read does not duplicate
                // entries. The transcriber list and _notifyEvents are not cleared here.
                _excludedApps.Clear();

                // eof is set by the read at the top of each pass, and the null check ends the loop
                // before an end-of-file null is parsed.
                while(!eof)
                {
                    tmp = FileReadString(fs, out eof);

                    if(tmp==null)
                        break;

                    // A line is a setting only if it has a colon and does not start with ';'. The
                    // key is split at the first colon, so a value such as a path with a drive
                    // colon stays whole. Example: "UpDownApp:\a:b.exe" gives key "UpDownApp" and
                    // value "\a:b.exe".
                    if(tmp.IndexOf(':')!=-1 && tmp[0]!=';')
                    {
                        string param = tmp.Substring(0, tmp.IndexOf(':'));
                        string val = tmp.Substring(tmp.IndexOf(':')+1);

                        if(param=="Delay")
                        {
                            // decimal.Parse throws if the value is not a number. A value outside
                            // the control's Minimum or Maximum also throws when it is assigned.
                            // Only FileNotFoundException is caught, so either of these reaches the
                            // caller.
                            timeoutNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "ReplaceHtcCube")
                        {
                            // Any value other than "0" checks the box, including an empty value.
                            // WriteConfig writes only "1" or "0".
                            disableHTCCubeCheckBox.Checked = (val!="0");
                        }
                        else if (param == "GestureWaitingDelay")
                        {
                            // The same parsing and range rules apply as for Delay. The range here
                            // is 0 to 10082390, as set in InitializeComponent.
                            gestureDelayNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "DisableScroll")
                        {
                            // The file stores the inverse of the checkbox. "0" means scrolling is
                            // on.
                            enableScrollingCheckBox.Checked = (val=="0");
                        }
                        else if(param=="UpDownApp")
                        {
                            // The minimize choice is recognised only by an exact match with the
                            // path WriteConfig builds from touchCommanderPath. If that folder
                            // changes, a saved minimize setting is read back as "Run program" with
                            // that path.
                            if(val == touchCommanderPath+"\\SlideMinimize.exe")
                            {
                                downMinimizeRadioButton.Checked = true;
                            }
                            // The three tests exclude one another: a value is the minimize path,
                            // empty, or a program path, so only one radio button is set.
                            if(val=="")
                            {
                                downDoNothingRadioButton.Checked = true;
                            }
                            if(val!=touchCommanderPath+"\\SlideMinimize.exe" && val!="")
                            {
                                downRunProgramRadioButton.Checked = true;
                                downProgramTextBox.Text = val;
                            }
                        }
                        else if(param == "UpDownAppCmdLine")
                        {
                            // Arguments are read whatever the choice, not only for Run program.
                            downArgumentsTextBox.Text = val;
                        }
                        else if(param=="DownUpApp")
                        {
                            // Same exact-path rule as UpDownApp, using TouchCommander.exe for the
                            // "Open Cube" choice.
                            if(val==touchCommanderPath+"\\TouchCommander.exe")
                            {
                                upOpenCubeRadioButton.Checked = true;
                            }
                            if(val=="")
                            {
                                upDoNothingRadioButton.Checked = true;
                            }
                            if(val!=touchCommanderPath+"\\TouchCommander.exe" && val!="")
                            {
                                upRunProgramRadioButton.Checked = true;
                                upProgramTextBox.Text = val;
                            }
                        }
                        else if(param == "DownUpAppCmdLine")
                        {
                            upArgumentsTextBox.Text = val;
                        }
                        else if(param=="LeftRightApp")
                        {
                            // The right gesture has no built-in choice: an empty value means Do
                            // nothing, and any other value is a program path.
                            if(val=="")
                            {
                                rightDoNothingRadioButton.Checked = true;
                            }
                            if(val!="")
                            {
                                rightRunProgramRadioButton.Checked = true;
                                rightProgramTextBox.Text = val;
                            }
                        }
                        else if(param == "LeftRightAppCmdLine")
                        {
                            rightArgumentsTextBox.Text = val;
                        }
                        else if(param=="RightLeftApp")
                        {
                            // This branch uses else-if, and the task manager path comes from
                            // Config.GetTouchTaskManagerPath rather than from touchCommanderPath.
                            if(val=="")
                            {
                                leftDoNothingRadioButton.Checked = true;
                            }
                            else if(val==Config.GetTouchTaskManagerPath())
                            {
                                leftTaskManagerRadioButton.Checked = true;
                            }
                            else
                            {
                                leftRunProgramRadioButton.Checked = true;
                                leftProgramTextBox.Text = val;
                            }
                        }
                        else if(param == "RightLeftAppCmdLine")
                        {
                            leftArgumentsTextBox.Text = val;
                        }
                        else if (param == "Exclude")
                        {
                            // Built-in exclusions are written on every save. They are skipped here
                            // so they never show in the user list and are not written twice.
                            if (!IsDefaultExclusion(val))
                            {
                                // The whole value becomes the Filename with an empty title.
                                // Deleting it later therefore falls back to FindByFilename.
                                _excludedApps.Add(new ExcludedApplication(val, ""));
                                // Items loaded from the file get no ImageIndex, unlike items added
                                // through the buttons.
                                exclusionsListView.Items.Add(new ListViewItem(val));
                            }
                        }
                        else if (param == "ExcludeIM")
                        {
                            // Entries go straight into the list box and are not checked for
                            // duplicates, unlike the add button.
                            transcriberExclusionsListBox.Items.Add(val);
                        }
                        else if (param == "GestureBorderWidth")
                        {
                            // InitializeComponent sets no Minimum or Maximum for this box, so the
                            // NumericUpDown default range of 0 to 100 applies.
                            gestureBorderWidthNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "GestureTunnelMaxWidth")
                        {
                            // This box and the min-length box below both accept 0 to 10000, the
                            // Maximum set in InitializeComponent.
                            gestureTunnelMaxWidthNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "GestureTunnelMinLength")
                        {
                            gestureTunnelMinLengthNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "DrawTail")
                        {
                            // Same rule as ReplaceHtcCube: anything other than "0" checks the box.
                            drawTailCheckBox.Checked = (val != "0");
                        }
                        else if (param == "ScrollInertia")
                        {
                            // If this changes the box's state,
                            // enableInertiaCheckBox_CheckStateChanged runs and enables or disables
                            // the speed controls to match.
                            enableInertiaCheckBox.Checked = (val != "0");
                        }
                        else if (param == "EnableNotifications")
                        {
                            // If this changes the box's state, its handler enables or disables
                            // notificationsPanel.
                            enableNotificationsCheckBox.Checked = (val != "0");
                        }
                        else if (param == "ScrollTickSoundPath")
                        {
                            // Sound and notification values are kept under the same keys that
                            // GetKeyFromIndex returns. They are shown only when an event is picked
                            // in the combo box.
                            _notifyEvents["EventScrollTick"] = val;
                        }
                        else if (param == "ScrollFinishSoundPath")
                        {
                            _notifyEvents["EventScrollFinish"] = val;
                        }
                        else if (param == "ScrollStopSoundPath")
                        {
                            _notifyEvents["EventScrollStop"] = val;
                        }
                        else if (param == "ScrollInertiaSpeed")
                        {
                            // The speed box accepts 1 to 1000 as set in InitializeComponent, so
                            // "0" or "1001" throws on assignment.
                            inertiaSpeedNumericUpDown.Value = decimal.Parse(val);
                        }
                        else if (param == "NotifyTap")
                        {
                            // The Notify keys and the scroll sound keys fill one dictionary. All
                            // nine keys are the ones that GetKeyFromIndex returns.
                            _notifyEvents["EventTap"] = val;
                        }
                        else if (param == "NotifyRelease")
                        {
                            _notifyEvents["EventRelease"] = val;
                        }
                        else if (param == "NotifyUpGesture")
                        {
                            _notifyEvents["EventUpGesture"] = val;
                        }
                        else if (param == "NotifyDownGesture")
                        {
                            _notifyEvents["EventDownGesture"] = val;
                        }
                        else if (param == "NotifyLeftGesture")
                        {
                            _notifyEvents["EventLeftGesture"] = val;
                        }
                        else if (param == "NotifyRightGesture")
                        {
                            _notifyEvents["EventRightGesture"] = val;
                        }
                    }
                }
                
                // This snapshot of exclusions as loaded is what GetNewExclusions compares against
                // at close to find entries the user added.
                foreach (ExcludedApplication app in _excludedApps.ExApps)
                {
                    // The copy keeps only Filename, the field that GetNewExclusions compares.
                    _initialExcludedApps.Add(new ExcludedApplication(app.Filename, ""));
                }

                // The reader is closed here only after the whole file has been parsed.
                fs.Close();
            }
            catch(FileNotFoundException)
            {
                Config.WriteDefaultConfig();
                // The file is read again only when the caller allowed it. The inner call passes
                // false, so if the file is still missing the form keeps its designer values.
                if(readIfCreatedDefault)
                    ReadConfig(filename, false);
            }
        }

        private void WriteString(StreamWriter fs, string s)
        {
            fs.WriteLine(s);
        }

        /// <summary>
        /// Writes every setting in a fixed order, one key:value pair per line, after a ';' header.
        /// Booleans are written as "1" or "0" and numbers through decimal ToString, so ReadConfig
        /// can parse them back.
        /// </summary>
        public void WriteConfig(string filename)
        {
            // With append set to false, the file is overwritten. If writing fails partway, the
            // file is left truncated.
            StreamWriter fs = new StreamWriter(filename, false, Encoding.Default);
            
            WriteString(fs, "; Touch Control configuration file");
            // Delay holds the timeout box. The waiting delay box is written under
            // GestureWaitingDelay on the next line.
            WriteString(fs, "Delay:"+timeoutNumericUpDown.Value.ToString());
            WriteString(fs, "GestureWaitingDelay:"+gestureDelayNumericUpDown.Value.ToString());
            WriteString(fs, "DisableScroll:"+ (enableScrollingCheckBox.Checked ? "0" : "1"));
            WriteString(fs, "ReplaceHtcCube:" + (disableHTCCubeCheckBox.Checked ? "1" : "0"));
            // Minimize and Open Cube are stored as fixed program paths under touchCommanderPath.
            // ReadConfig turns them back into radio choices only on an exact match.
            if(downDoNothingRadioButton.Checked)
            {
                WriteString(fs, "UpDownApp:");
            }
            else if(downMinimizeRadioButton.Checked)
            {
                WriteString(fs, "UpDownApp:"+touchCommanderPath+"\\SlideMinimize.exe");
            }
            else
            {
                // The text box is written as it is. With Run program checked and no path chosen,
                // the line is "UpDownApp:", which the next read turns into Do nothing.
                WriteString(fs, "UpDownApp:"+downProgramTextBox.Text);
            }  
            
            // Arguments are written whatever the choice, so they are kept when the user switches
            // to Do nothing.
            WriteString(fs, "UpDownAppCmdLine:"+downArgumentsTextBox.Text);

            if(upDoNothingRadioButton.Checked)
            {
                WriteString(fs, "DownUpApp:");
            }
            else if(upOpenCubeRadioButton.Checked)
            {
                WriteString(fs, "DownUpApp:"+touchCommanderPath+"\\TouchCommander.exe");
            }
            else
            {
                WriteString(fs, "DownUpApp:"+upProgramTextBox.Text);
            }

            WriteString(fs, "DownUpAppCmdLine:"+upArgumentsTextBox.Text);

            // Only two choices are written for the right gesture: empty, or the program text box.
            if(rightDoNothingRadioButton.Checked)
            {
                WriteString(fs, "LeftRightApp:");
            }
            else
            {
                WriteString(fs, "LeftRightApp:"+rightProgramTextBox.Text);
            }

            WriteString(fs, "LeftRightAppCmdLine:"+rightArgumentsTextBox.Text);

            if(leftDoNothingRadioButton.Checked)
            {
                WriteString(fs, "RightLeftApp:");
            }
            else if(leftTaskManagerRadioButton.Checked)
            {
                // The path comes from the same call that ReadConfig compares with, so the task
                // manager choice reads back as the same radio button.
                WriteString(fs, "RightLeftApp:"+ Config.GetTouchTaskManagerPath());

            }
            else
            {
                WriteString(fs, "RightLeftApp:"+leftProgramTextBox.Text);
            }

            WriteString(fs, "RightLeftAppCmdLine:"+leftArgumentsTextBox.Text);

            // These fixed exclusions must stay in step with IsDefaultExclusion. If one is missing
            // there, it is read back as a user exclusion and written twice.
            WriteString(fs, "Exclude:TouchCommander.exe");
            WriteString(fs, "Exclude:PocketCM.exe");
            WriteString(fs, "Exclude:TomTom Navigator");
            WriteString(fs, "Exclude:Flash lite");
            WriteString(fs, "Exclude:iContact.exe");
            WriteString(fs, "Exclude:jmm.exe");
            WriteString(fs, "Exclude:Picsel Browser");
            WriteString(fs, "Exclude:TouchTaskManager.exe");
            WriteString(fs, "Exclude:Create Ringtone.exe");
            foreach(ExcludedApplication app in _excludedApps.ExApps)
            {
                // Only Filename is written. The title of an app added by window title is not kept
                // across a save and load.
                WriteString(fs, "Exclude:"+app.Filename);
            }
            foreach (object o in transcriberExclusionsListBox.Items)
            {
                // o is a string added by ReadConfig or by button1_Click_1. Concatenation writes
                // its ToString.
                WriteString(fs, "ExcludeIM:" + o);
            }
            WriteString(fs, "GestureBorderWidth:" + gestureBorderWidthNumericUpDown.Value.ToString());
            WriteString(fs, "GestureTunnelMaxWidth:" + gestureTunnelMaxWidthNumericUpDown.Value.ToString());
            WriteString(fs, "GestureTunnelMinLength:" + gestureTunnelMinLengthNumericUpDown.Value.ToString());
            WriteString(fs, "DrawTail:" + (drawTailCheckBox.Checked ? "1" : "0"));
            WriteString(fs, "ScrollInertia:" + (enableInertiaCheckBox.Checked ? "1" : "0"));
            WriteString(fs, "ScrollInertiaSpeed:" + (inertiaSpeedNumericUpDown.Value.ToString()));
            WriteString(fs, "EnableNotifications:" + (enableNotificationsCheckBox.Checked ? "1" : "0"));
            // A missing key writes an empty value, which SetNotificationEventInfo shows as Nothing
            // when it is read back.
            WriteString(fs, "ScrollTickSoundPath:" + (_notifyEvents.ContainsKey("EventScrollTick") ? _notifyEvents["EventScrollTick"] : ""));
            WriteString(fs, "ScrollFinishSoundPath:" + (_notifyEvents.ContainsKey("EventScrollFinish") ? _notifyEvents["EventScrollFinish"] : ""));
            WriteString(fs, "ScrollStopSoundPath:" + (_notifyEvents.ContainsKey("EventScrollStop") ? _notifyEvents["EventScrollStop"] : ""));
            WriteString(fs, "NotifyTap:" + (_notifyEvents.ContainsKey("EventTap") ? _notifyEvents["EventTap"] : ""));
            WriteString(fs, "NotifyRelease:" + (_notifyEvents.ContainsKey("EventRelease") ? _notifyEvents["EventRelease"] : ""));
            WriteString(fs, "NotifyUpGesture:" + (_notifyEvents.ContainsKey("EventUpGesture") ? _notifyEvents["EventUpGesture"] : ""));
            WriteString(fs, "NotifyDownGesture:" + (_notifyEvents.ContainsKey("EventDownGesture") ? _notifyEvents["EventDownGesture"] : ""));
            WriteString(fs, "NotifyLeftGesture:" + (_notifyEvents.ContainsKey("EventLeftGesture") ? _notifyEvents["EventLeftGesture"] : ""));
            WriteString(fs, "NotifyRightGesture:" + (_notifyEvents.ContainsKey("EventRightGesture") ? _notifyEvents["EventRightGesture"] : ""));
            // Close flushes the buffered lines to the file.
            fs.Close();
        }

        /// <summary>
        /// This list must match the fixed Exclude lines written in WriteConfig.
        /// </summary>
        private bool IsDefaultExclusion(string exclusion)
        {
            // The comparison is exact and case-sensitive: "touchcommander.exe" does not match, so
            // it is read as a user exclusion and written a second time.
            return exclusion == "TouchCommander.exe" || exclusion == "PocketCM.exe" ||
                exclusion == "TomTom Navigator" || exclusion == "Flash lite" ||
                exclusion == "iContact.exe" || exclusion == "jmm.exe" ||
                exclusion == "Picsel Browser" || exclusion == "TouchTaskManager.exe" || exclusion == "Create Ringtone.exe";
        }

        /// <summary>
        /// OK sets the flag explicitly, then Close runs MainForm_Closing, which does all the
        /// saving.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            _saveChanges = true;
            Close();
        }

        /// <summary>
        /// The About page shows this component's info, not the main program's info read in the
        /// constructor. A language picked there comes back through OnChangeCurrentLanguage.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            ProductInfo info = TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(TouchControlRegistryInfo.SubKey);
            DialogHelper.UpdateAboutControl(aboutControl,
                                            info, new ChangedCurrentLanguageHandler(OnChangeCurrentLanguage));
        }

        /// <summary>
        /// On save the steps run in order: exclusion prompt, engine choice check, cube setting,
        /// engine start or stop, file write, then reboot prompts.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancel sets _saveChanges to false, so the exclusion prompt, engine changes and file
            // write are all skipped.
            if (_saveChanges)
            {
                // The prompt comes before the engine check below. If closing is then blocked, the
                // same exclusions are offered again on the next try, because the snapshot is
                // unchanged.
                string[] newExclusions = GetNewExclusions();
                if(newExclusions.Length != 0)
                {
                    try
                    {
                        // Any failure while showing or sending the exclusion list is swallowed so
                        // it cannot stop the settings from being saved.
                        DialogHelper.ShowExclusionDialog(touchControlExclusions, touchControlExclusionsDesc, newExclusions);
                    }
                    catch(Exception)
                    {
                    }
                }
                
                // Closing is blocked until one of the two engine radio buttons is checked. Both
                // can be unchecked when neither is set from mgr.IsAutoRunned.
                e.Cancel = !enableTouchControllRadioButton.Checked && !disableTouchControlRadioButton.Checked;
                if(!e.Cancel)
                {
                    bool rebootForTFLO = false;
                    // The cube state is updated only when the checkbox is enabled. The constructor
                    // disables it when the cube was turned off manually. A false return from
                    // UpdateTouchFloCube means a reboot is needed.
                    if(disableHTCCubeCheckBox.Enabled)
                        rebootForTFLO = !TouchControlEnviromentManager.UpdateTouchFloCube(!disableHTCCubeCheckBox.Checked);
                    // DisableTouchControl returns false when the engine window is still there
                    // after WM_CLOSE, and that becomes a reboot request.
                    bool rebootForDisable = false;
                    // Enabling creates the startup shortcut and starts the engine only when its
                    // window is not found.
                    if (enableTouchControllRadioButton.Checked)
                        mgr.EnableTouchControl();
                    else
                    rebootForDisable=!mgr.DisableTouchControl();
                    // The configuration is written after the engine is enabled or disabled but
                    // before any reboot prompt, so SoftReset cannot stop it from being saved.
                    this.WriteConfig(this.confName);

                    if (rebootForTFLO)
                    {
                        if (MessageBox.Show(applyChangesRebootMessage, reboot,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button2) ==
                            DialogResult.Yes)
                        {
                            // A soft reset here restarts the device. Nothing after this is
                            // expected to run.
                            PInvokeLibrary.SystemReset.SoftReset();
                        }
                        else
                        {
                            // If the user declines the first reboot prompt, the second one for
                            // disabling is suppressed. The user is asked at most once.
                            rebootForDisable = false;
                        }
                    }
                    if (rebootForDisable)
                    {
                        if(MessageBox.Show(rebootMessage, reboot,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            PInvokeLibrary.SystemReset.SoftReset();
                        }
                    }
                }
            }
            // e.Cancel is set only by the engine check above. Closing through Cancel leaves it
            // false, so this warning appears only for a blocked save.
            if (e.Cancel)
                MessageBox.Show("Enable or disable Touch Control please.", "Touch Control", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            // This resets the flag so that after a blocked close, a later close from outside the
            // menu still saves.
            _saveChanges = true;
        }

        /// <summary>
        /// Adds a transcriber exclusion picked from the input-method list form.
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            SipInputMethodsListForm frm = new SipInputMethodsListForm();
            frm.ShowDialog();
            // A null SelectedIM means nothing was chosen. Duplicates are skipped by an exact
            // string comparison.
            if (frm.SelectedIM != null)
            {
                bool already = false;

                foreach (object o in transcriberExclusionsListBox.Items)
                {
                    if ((o as string) == frm.SelectedIM)
                    {
                        already = true;
                        break;
                    }
                }
                if (!already)
                    transcriberExclusionsListBox.Items.Add(frm.SelectedIM);
            }
        }

        private void deleteTranscriberExclusionButton_Click(object sender, System.EventArgs e)
        {
            // -1 means no selection, so nothing is removed.
            if (transcriberExclusionsListBox.SelectedIndex != -1)
            {
                // Removes by value. If the list holds equal strings, for example two equal lines
                // read from the file, the first one goes rather than the selected one.
                transcriberExclusionsListBox.Items.Remove(transcriberExclusionsListBox.Items[transcriberExclusionsListBox.SelectedIndex]);
            }
        }

        /// <summary>
        /// Only the Enabled state changes. The speed value is still written when inertia is off.
        /// </summary>
        private void enableInertiaCheckBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            inertiaSpeedLabel.Enabled = inertiaSpeedNumericUpDown.Enabled = enableInertiaCheckBox.Checked;
        }

        /// <summary>
        /// Disabling the panel keeps _notifyEvents intact. WriteConfig writes those values together
        /// with EnableNotifications:0.
        /// </summary>
        private void enableNotificationsCheckBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            notificationsPanel.Enabled = enableNotificationsCheckBox.Checked;
        }

        /// <summary>
        /// An empty or null value means nothing, "&lt;vibrate&gt;" means vibrate, and any other
        /// value is a sound path. SaveNotificationEventInfo writes the same encoding.
        /// </summary>
        private void SetNotificationEventInfo(string value)
        {
            // Setting the radio buttons and text raises handlers that call
            // SaveNotificationEventInfo for the selected event. The text is cleared first so a
            // path from the previous event is not saved under this one.
            soundPathTextBox.Text = "";
            if (value == null || value == "")
            {
                // Checking a radio button raises CheckedChanged on it and on the button it
                // unchecks, and each handler saves under the selected event.
                notificationNothingRadioButton.Checked = true;
            }
            else if (value == "<vibrate>")
            {
                notificationVibrateRadioButton.Checked = true;
            }
            else
            {
                // Play sound is checked before the path is set. The first save stores the empty
                // text, and the TextChanged that follows stores the path.
                notificationPlaySoundRadioButton.Checked = true;
                soundPathTextBox.Text = value;
            }
        }

        /// <summary>
        /// Turns the radio buttons and path box back into the same encoding for the selected event.
        /// </summary>
        private void SaveNotificationEventInfo()
        {
            string value = "";
            // Play sound stores the text as it is, possibly empty. An empty value is shown as
            // Nothing when the event is picked again.
            if (notificationPlaySoundRadioButton.Checked)
            {
                value = soundPathTextBox.Text;
            }
            else if (notificationVibrateRadioButton.Checked)
            {
                value = "<vibrate>";
            }
            // With no event selected, the index is -1 and the key is null, so changes from the
            // handlers are dropped.
            string key = GetKeyFromIndex(eventComboBox.SelectedIndex);
            if(key != null)
                _notifyEvents[key] = value;
        }

        /// <summary>
        /// These indexes must follow the order that FillEvents adds items to eventComboBox.
        /// </summary>
        private string GetKeyFromIndex(int index)
        {
            if (index == 0)
                return "EventTap";
            else if (index == 1)
                return "EventRelease";
            else if (index == 2)
                return "EventUpGesture";
            else if (index == 3)
                return "EventDownGesture";
            else if (index == 4)
                return "EventLeftGesture";
            else if (index == 5)
                return "EventRightGesture";
            else if (index == 6)
                return "EventScrollTick";
            else if (index == 7)
                return "EventScrollFinish";
            else if (index == 8)
                return "EventScrollStop";
            // Null covers -1 and any index past the nine items.
            return null;
        }

        private void eventComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The stored value is read before the text is cleared, because clearing it raises
            // TextChanged, which saves the controls' state under the new key.
            string key = GetKeyFromIndex(eventComboBox.SelectedIndex);
            if(key != null && _notifyEvents.ContainsKey(key))
            {
                SetNotificationEventInfo(_notifyEvents[key]);
            }
            else
            {
                // Clearing the text raises TextChanged, which stores an empty value under the new
                // key before Nothing is checked.
                soundPathTextBox.Text = "";
                // If the event has no stored value, checking Nothing stores an empty value for it
                // through the CheckedChanged handler.
                notificationNothingRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// This handler and the three that follow store the current controls under the selected
        /// event. They fire for changes made in code as well as by the user.
        /// </summary>
        private void notificationNothingRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            SaveNotificationEventInfo();
        }

        private void notificationVibrateRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            SaveNotificationEventInfo();
        }

        private void notificationPlaySoundRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            SaveNotificationEventInfo();
        }

        private void soundPathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SaveNotificationEventInfo();
        }

        private void playSoundMyButton_Click(object sender, System.EventArgs e)
        {
            // Only an existing ".wav" in lower case is played. The file is copied to a fixed root
            // path and deleted once Play returns or throws.
            if (Path.GetExtension(soundPathTextBox.Text) == ".wav" && File.Exists(soundPathTextBox.Text))
            {
                // Passing true overwrites a leftover copy from an earlier play.
                File.Copy(soundPathTextBox.Text, "\\temp.wav", true);
                try
                {
                    PInvokeLibrary.WaveOut wav = new PInvokeLibrary.WaveOut();
                    wav.Play("\\temp.wav", 0, 0xFFFF, 0xFFFF);
                }
                finally
                {
                    File.Delete("\\temp.wav");
                }
            }
        }

        private void browseSoundButton_Click(object sender, System.EventArgs e)
        {
            string file = browse(new string[] { "*.wav" });

            // Setting the text raises TextChanged, which stores the path under the selected event
            // when Play sound is checked.
            if (file != null)
                soundPathTextBox.Text = file;
        }

        /// <summary>
        /// Comparison is by Filename against the snapshot taken in ReadConfig. Example: loaded
        /// {a.exe}, now {a.exe, b.exe} gives ["b.exe"].
        /// </summary>
        private string[] GetNewExclusions()
        {
            // Builds a separate list, so _excludedApps is left unchanged.
            ExcludedApplications newExclusions = new ExcludedApplications();
            foreach (ExcludedApplication ea in _excludedApps.ExApps)
            {
                bool already = false;
                foreach (ExcludedApplication ia in _initialExcludedApps.ExApps)
                {
                    // Compared by exact Filename. An app added by window title is compared by the
                    // Filename it carries, not by its title.
                    if(ia.Filename == ea .Filename)
                    {
                        already = true;
                        break;
                    }
                }
                if (!already)
                    newExclusions.Add(new ExcludedApplication(ea.Filename, ""));
            }
            // Example: current {a.exe, b.exe, c.exe} and loaded {b.exe} give ["a.exe", "c.exe"],
            // in current order; with nothing added the array is empty and no prompt is shown.
            string[] exclusions = new string[newExclusions.ExApps.Count];
            for (int i = 0; i < newExclusions.ExApps.Count; i++)
            {
                exclusions[i] = newExclusions.ExApps[i].Filename;
            }
            return exclusions;
        }

        private void checkBox2_CheckStateChanged(object sender, System.EventArgs e)
        {
        }

        private void enableScrollingCheckBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Inertia controls follow the scrolling checkbox. Turning scrolling back on re-enables
            // the speed box even if inertia is unchecked.
            enableInertiaCheckBox.Enabled = inertiaSpeedLabel.Enabled = inertiaSpeedNumericUpDown.Enabled = enableScrollingCheckBox.Checked;
        }

        private void panel11_GotFocus(object sender, System.EventArgs e)
        {
        }
    }
}
