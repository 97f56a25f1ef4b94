/*
 * Loads the Start menu and pop-up menu settings and the exclusion list from TouchStartMenuConfig,
 * lets the user edit them on four tabs, and writes them back when the form closes. The constructor
 * must run InitializeComponent first, because the later steps fill and check the controls it
 * creates. The constructor also keeps a copy of the exclusion list, so that the Closing handler
 * can tell which entries are new. Unless Cancel was chosen, the Closing handler saves every
 * setting. It then either turns the helper off or puts it in autorun, and it may offer a reboot.
 * The translated message texts are static, so every instance shares them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TouchCommanderEnviromentConfig;
using CommonDialog;
using SelectDialog;
using PInvokeLibrary;
using l10n;
namespace TouchStart_configuration {
  /// <summary>
  /// Settings form for both menus. The tab order built in InitializeComponent fixes the tab indexes
  /// that the constructor and tabControl_SelectedIndexChanged use.
  /// </summary>
  public class MainForm : Form {
    /// <summary>
    /// These defaults are replaced by translations in the constructor and in ReloadLocalization.
    /// Because they are static, all instances share them.
    /// </summary>
    static string rebootMessage = "To apply changes you need to reboot your device. Continue?";
    static string rebootWord = "Reboot";
    static string exclusion = "Touch Popup Menu exclusions";
    static string exclusionDesc = "You have added application(s) to the Touch Popup Menu exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?";
    static string tpmEnableWarningCaption = "Touch Pop-up Menus";
    static string tpmEnableWarningDesc = "Warning! This feature may work incorrectly with some software: device may freeze or work slowly. Please let us know with what software it happens.";
    /// <summary>
    /// True from the start. Only menuItem1_Click sets it to false, which makes MainForm_Closing
    /// skip all saving.
    /// </summary>
    private bool _saveChanges = true;
    /// <summary>
    /// Filled once in the constructor. Later edits go only to the list box, never to this list.
    /// </summary>
    private List<String> _initialExcludedApps = new List<string>();
    /// <summary>
    /// Becomes true the first time the Exclusions tab is selected and is never reset.
    /// MainForm_Closing needs it before offering to send the list.
    /// </summary>
    private bool exclusionPageOpened = false;
    /// <summary>
    /// Set to true only while the constructor loads the saved pop-up menu state.
    /// </summary>
    private bool dontShowMessageBoxTPM = false;

    private IContainer components = null;
    private MainMenu mainMenu;
    private MenuItem cancelMenuItem;
    private MenuItem okMenuItem;
    private TabControl tabControl;
    private TabPage generalTabPage;
    private Panel panel1;
    private Label startMenuLabel;
    private RadioButton touchStartRadioButton;
    private RadioButton defaultStartMenuRadioButton;
    private TabPage popupTabPage;
    private RadioButton touchPopupMenusRadioButton;
    private RadioButton defaultPopupMenusRadioButton;
    private Panel panel2;
    private Label popupMenusLabel;
    private TabPage popupMenuExclusionsTabPage;
    private CheckBox enableCaptionCheckBox;
    private CheckBox enableTSMCaptionCheckBox;
    private CheckBox fadeEnableCheckBox;
    private CheckBox openSubmenuOnRightKeyCheckBox;
    private CheckBox skipDisabledCheckBox;
    private TabPage aboutTabPage;
    private AboutControl aboutControl;
    private Panel panel3;
    private Label popupMenuExclusionsLabel;
    private Button deleteButton;
    private Button addByTitleButton;
    private Button addProgramButton;
    private ListBox popupMenusExclusionsListBox;
    private Label popupMenuExclusionsDescriptionLabel;

    /// <summary>
    /// The page argument is the index of the first tab to show.
    /// </summary>
    public MainForm(int page) {
      InitializeComponent();

      // Keep the loaded list as a snapshot so that GetNewExclusions can report only entries added
      // during this session.
      TouchStartMenuConfig.LoadExcludeList(popupMenusExclusionsListBox);
      foreach (object o in popupMenusExclusionsListBox.Items) {
        _initialExcludedApps.Add(o as string);
      }
      // If localization fails, the error is shown and the English defaults stay in place, so the
      // form still opens. The two warning texts pass the field itself as their fallback, so a
      // failed lookup keeps whatever text an earlier instance or translation left there.
      try {
        Localization l = new Localization("TouchStartMenu-Configuration", TouchCommanderSuiteEnviroments.CreateSuiteInfo());
        l.TranslateAllControls(this);
        rebootMessage = l.TryTranslate("rebootMessage", "To apply changes you need to reboot your device. Continue?");
        rebootWord = l.TryTranslate("rebootWord", "Reboot");

        exclusion = l.TryTranslate("exclusion", "Touch Popup Menu exclusions");
        exclusionDesc = l.TryTranslate("exclusionDesc", "You have added application(s) to the Touch Popup Menu exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?");

        tpmEnableWarningCaption = l.TryTranslate("tpmEnableWarningCaption", tpmEnableWarningCaption);
        tpmEnableWarningDesc = l.TryTranslate("tpmEnableWarningDesc", tpmEnableWarningDesc);
      }
      catch (Exception ex) {
        DialogHelper.ShowDialogException(ex, "TouchMenu-Configuration");
      }
      // The designer checks both Default buttons, and checking the other button of a pair clears
      // it, so each pair ends up with exactly one button checked.
      if (TouchStartMenuConfig.IsStartMenuEnabled()) {
        touchStartRadioButton.Checked = true;
      } else {
        defaultStartMenuRadioButton.Checked = true;
      }
      if (TouchStartMenuConfig.IsTouchMenuEnabled()) {
        // Suppress the pop-up menu warning while the saved state is loaded, so that checking the
        // radio button here does not show it.
        dontShowMessageBoxTPM = true;
        // Checking this button runs touchPopupMenusRadioButton_CheckedChanged, which enables
        // enableCaptionCheckBox even while the warning is suppressed.
        touchPopupMenusRadioButton.Checked = true;
      } else {
        defaultPopupMenusRadioButton.Checked = true;
      }
      // Reset the flag so that a later change by the user does show the warning.
      dontShowMessageBoxTPM = false;

      // The caller passes a tab index, which must be between 0 and 3 for the four tabs.
      tabControl.SelectedIndex = page;

      // The check boxes are loaded after the radio buttons, so they keep their saved state
      // whatever the radio buttons show.
      enableCaptionCheckBox.Checked = TouchStartMenuConfig.IsTouchPopupMenuCaptionEnabled();
      enableTSMCaptionCheckBox.Checked = TouchStartMenuConfig.IsTouchStartMenuCaptionEnabled();
      fadeEnableCheckBox.Checked = TouchStartMenuConfig.IsTouchPopupMenuFadeEnabled();
      skipDisabledCheckBox.Checked = TouchStartMenuConfig.IsTouchPopupMenuSkipDisabled();
      openSubmenuOnRightKeyCheckBox.Checked = TouchStartMenuConfig.IsTouchPopupMenuOpenSubmenuOnRightKey();
    }

    /// <summary>
    /// Called by the about control when the user picks another language. It re-translates the open
    /// form.
    /// </summary>
    private void OnChangeCurrentLanguage(EnvironmentConfig.DataValue.ProductLanguageInfo lang) {
      // The language is updated first, so that the CreateSuiteInfo call in ReloadLocalization
      // builds its info after the change.
      TouchCommanderSuiteEnviroments.UpdateLanguage(lang);
      ReloadLocalization();
    }

    /// <summary>
    /// Rebuilds all translated texts. Unlike the constructor, this method does not catch
    /// localization errors.
    /// </summary>
    private void ReloadLocalization() {
      // Here every fallback is a fixed English literal, so a failed lookup resets the text to
      // English instead of keeping an earlier value.
      EnvironmentConfig.DataValue.ProductInfo info = TouchCommanderSuiteEnviroments.CreateSuiteInfo();
      Localization l = new Localization("TouchStartMenu-Configuration", info);
      l.TranslateAllControls(this);
      rebootMessage = l.TryTranslate("rebootMessage", "To apply changes you need to reboot your device. Continue?");
      rebootWord = l.TryTranslate("rebootWord", "Reboot");

      exclusion = l.TryTranslate("exclusion", "Touch Popup Menu exclusions");
      exclusionDesc = l.TryTranslate("exclusionDesc", "You have added application(s) to the Touch Popup Menu exclude list. This information will help developers to improve the software. Do you want to send your exclude list to developers?");
      tpmEnableWarningCaption = l.TryTranslate("tpmEnableWarningCaption", "Touch Pop-up Menus");
      tpmEnableWarningDesc = l.TryTranslate("tpmEnableWarningDesc", "Warning! This feature may work incorrectly with some software: device may freeze or work slowly. Please let us know with what software it happens.");
    }

    /// <summary>
    /// Wired to cancelMenuItem in InitializeComponent.
    /// </summary>
    private void menuItem1_Click(object sender, EventArgs e) {
      // Clearing this flag makes the Closing handler skip saving. OK only closes the form, and
      // Closing does the saving.
      _saveChanges = false;
      Close();
    }

    /// <summary>
    /// Wired to okMenuItem. Saving depends on _saveChanges still being true.
    /// </summary>
    private void menuItem2_Click(object sender, EventArgs e) {
      Close();
    }
    /// <summary>
    /// All settings are saved here, so closing the form by any means other than Cancel also saves.
    /// </summary>
    private void MainForm_Closing(object sender, CancelEventArgs e) {
      // Closing with Cancel skips this whole block, so the settings and the exclusion list are
      // left as they were before the form opened.
      if (_saveChanges) {
        string[] newExclusions = GetNewExclusions();
        // Offer to send the list only when entries were added and the Exclusions tab was visited.
        // A failure of the dialog is ignored so that saving continues.
        if (newExclusions.Length != 0 && exclusionPageOpened) {
          try {
            DialogHelper.ShowExclusionDialog(exclusion, exclusionDesc, newExclusions);
          } catch (Exception) {

          }
        }
        // The check boxes and the exclusion list are saved whichever menu mode is chosen.
        TouchStartMenuConfig.SetTouchPopupMenuCaptionEnabled(enableCaptionCheckBox.Checked);
        TouchStartMenuConfig.SetTouchStartMenuCaptionEnabled(enableTSMCaptionCheckBox.Checked);
        TouchStartMenuConfig.SetTouchPopupMenuFadeEnabled(fadeEnableCheckBox.Checked);
        TouchStartMenuConfig.SetTouchPopupMenuSkipDisabled(skipDisabledCheckBox.Checked);
        TouchStartMenuConfig.SetTouchPopupMenuOpenSubmenuOnRightKey(openSubmenuOnRightKeyCheckBox.Checked);
        TouchStartMenuConfig.SaveExcludeList(popupMenusExclusionsListBox);

        // When both menus are set to Default, the helper is turned off completely: it is stopped,
        // removed from autorun, and the menu animation is restored.
        if (defaultStartMenuRadioButton.Checked == defaultPopupMenusRadioButton.Checked && defaultPopupMenusRadioButton.Checked == true) {
          TouchStartMenuConfig.EnableTouchMenu(false);
          TouchStartMenuConfig.EnableStartMenu(false);
          TouchStartMenuConfig.StopApp();
          TouchStartMenuConfig.RemoveAppFromAutorun();         
          TouchStartMenuConfig.RestoreMenuAnimationType();
        } else {
          // The reboot prompt below depends on this result.
          bool setReset = TouchStartMenuConfig.SetMenuAnimationEnable(false);

          // Autorun is set each time, whether or not the helper is already running.
          TouchStartMenuConfig.PutAppInAutorun();
          // If the helper is not running, enable the chosen features before starting it so it
          // starts with them.
          if (!TouchStartMenuConfig.IsRunned()) {
            if (defaultPopupMenusRadioButton.Checked == false) {
              TouchStartMenuConfig.EnableTouchMenu(true);
            }
            if (defaultStartMenuRadioButton.Checked == false) {
              TouchStartMenuConfig.EnableStartMenu(true);
            }
            TouchStartMenuConfig.RunApp();
          }

          // Both flags are set again in every case. This also switches off a feature the user
          // deselected while the helper was already running.
          TouchStartMenuConfig.EnableTouchMenu(touchPopupMenusRadioButton.Checked);
          TouchStartMenuConfig.EnableStartMenu(touchStartRadioButton.Checked);

          // Because && short-circuits, the question is asked only when setReset is true. Answering
          // Yes soft-resets the device right away.
          if (setReset && MessageBox.Show(rebootMessage, rebootWord, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
            PInvokeLibrary.SystemReset.SoftReset();
          }


        }
      }

    }

    private void MainForm_Load(object sender, EventArgs e) {
      // The Load event runs after the constructor. The about control gets OnChangeCurrentLanguage
      // as its language-change callback.
      EnvironmentConfig.DataValue.ProductInfo info = TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(TouchStartMenuRegistryInfo.SubKey);
      DialogHelper.UpdateAboutControl(aboutControl, info, new ChangedCurrentLanguageHandler(this.OnChangeCurrentLanguage));

    }

    /// <summary>
    /// Only the change to checked is handled. Switching back to Default leaves
    /// enableCaptionCheckBox as it is.
    /// </summary>
    private void touchPopupMenusRadioButton_CheckedChanged(object sender, EventArgs e) {
      if (touchPopupMenusRadioButton.Checked) {
        enableCaptionCheckBox.Enabled = true;
        if (!dontShowMessageBoxTPM) {
          MessageBox.Show(tpmEnableWarningDesc,
    tpmEnableWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
      }
    }

    /// <summary>
    /// Returns the full path of the chosen file, or null if the dialog was cancelled.
    /// </summary>
    private String browse() {
      // The dialog starts in the Programs folder and shows all files.
      SelectDialog.SelectDialog dlg = new SelectDialog.SelectDialog();
      dlg.OpenDialog = true;
      dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
      dlg.Filters = new String[] {
				"*.*"
            };

      if (dlg.ShowDialog() == DialogResult.OK) {
        return dlg.SelectedName;
      }

      return null;
    }

    /// <summary>
    /// Duplicates are ignored. The comparison is exact and case-sensitive.
    /// </summary>
    private void AddExclusionByFilename(String filename) {
      // A linear scan over the list. An item that is not a string compares as null.
      foreach (object o in popupMenusExclusionsListBox.Items) {
        if ((o as String) == filename) {
          return;
        }
      }
      popupMenusExclusionsListBox.Items.Add(filename);
    }

    /// <summary>
    /// A cancelled dialog returns null, and nothing is added.
    /// </summary>
    private void addProgramButton_Click(object sender, EventArgs e) {
      String filename = browse();
      if (filename != null) {
        // Only the bare name is stored. For example, "\Program Files\Foo\foo.exe" becomes "foo".
        AddExclusionByFilename(Path.GetFileNameWithoutExtension(filename));
      }
    }

    /// <summary>
    /// form.Result stays null when the user closes the task list without choosing a task.
    /// </summary>
    private void addByTitleButton_Click(object sender, EventArgs e) {
      TaskListForm form = new TaskListForm();
      form.ShowDialog();
      if (form.Result != null) {
        // The chosen task's path is reduced to its bare name, the same way as in
        // addProgramButton_Click.
        AddExclusionByFilename(Path.GetFileNameWithoutExtension(form.Result.Path));
      }
    }

    private void deleteButton_Click(object sender, EventArgs e) {
      // When nothing is selected, SelectedIndex is -1 and the click does nothing.
      if (popupMenusExclusionsListBox.SelectedIndex != -1) {
        // Remove deletes the first equal item. AddExclusionByFilename never adds duplicates, so
        // that item is the selected one.
        popupMenusExclusionsListBox.Items.Remove(popupMenusExclusionsListBox.Items[popupMenusExclusionsListBox.SelectedIndex]);
      }
    }

    /// <summary>
    /// Returns the entries not present in the snapshot. Entries that were removed are not reported.
    /// If nothing was added, the array is empty.
    /// </summary>
    private string[] GetNewExclusions() {
      // For example, if the snapshot is {"a","b"} and the list now holds {"b","c"}, the result is
      // {"c"}.
      List<string> newOne = new List<string>();
      for (int i = 0; i < popupMenusExclusionsListBox.Items.Count; i++) {
        string app = popupMenusExclusionsListBox.Items[i] as String;
        if (!_initialExcludedApps.Contains(app)) {
          newOne.Add(app);
        }
      }
      return newOne.ToArray();
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
      // Index 2 is the Exclusions tab, the third page added to tabControl. Reordering the tabs
      // breaks this check.
      if (tabControl.SelectedIndex == 2) {
        exclusionPageOpened = true;
      }
    }

    /// <summary>
    /// Releases the components container if one exists, then lets Form dispose the controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The tabs are added in this order: General 0, Popup 1, Exclusions 2, About 3. The event
    /// handlers are attached here, before the constructor loads any state, so the state changes
    /// made in the constructor already raise them.
    /// </summary>
    private void InitializeComponent() {
      this.mainMenu = new MainMenu();
      this.cancelMenuItem = new MenuItem();
      this.okMenuItem = new MenuItem();
      this.tabControl = new TabControl();
      this.generalTabPage = new TabPage();
      this.enableTSMCaptionCheckBox = new CheckBox();
      this.touchStartRadioButton = new RadioButton();
      this.defaultStartMenuRadioButton = new RadioButton();
      this.panel1 = new Panel();
      this.startMenuLabel = new Label();
      this.popupTabPage = new TabPage();
      this.openSubmenuOnRightKeyCheckBox = new CheckBox();
      this.skipDisabledCheckBox = new CheckBox();
      this.fadeEnableCheckBox = new CheckBox();
      this.enableCaptionCheckBox = new CheckBox();
      this.touchPopupMenusRadioButton = new RadioButton();
      this.defaultPopupMenusRadioButton = new RadioButton();
      this.panel2 = new Panel();
      this.popupMenusLabel = new Label();
      this.popupMenuExclusionsTabPage = new TabPage();
      this.deleteButton = new Button();
      this.addByTitleButton = new Button();
      this.addProgramButton = new Button();
      this.popupMenusExclusionsListBox = new ListBox();
      this.popupMenuExclusionsDescriptionLabel = new Label();
      this.panel3 = new Panel();
      this.popupMenuExclusionsLabel = new Label();
      this.aboutTabPage = new TabPage();
      this.aboutControl = new AboutControl();
      this.tabControl.SuspendLayout();
      this.generalTabPage.SuspendLayout();
      this.popupTabPage.SuspendLayout();
      this.popupMenuExclusionsTabPage.SuspendLayout();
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
      this.cancelMenuItem.Click += new EventHandler(this.menuItem1_Click);
      // 
      // okMenuItem
      // 
      this.okMenuItem.Text = "OK";
      this.okMenuItem.Click += new EventHandler(this.menuItem2_Click);
      // 
      // tabControl
      // 
      this.tabControl.Controls.Add(this.generalTabPage);
      this.tabControl.Controls.Add(this.popupTabPage);
      this.tabControl.Controls.Add(this.popupMenuExclusionsTabPage);
      this.tabControl.Controls.Add(this.aboutTabPage);
      this.tabControl.Dock = DockStyle.Fill;
      this.tabControl.Location = new Point(0, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new Size(240, 268);
      this.tabControl.TabIndex = 0;
      this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
      // 
      // generalTabPage
      // 
      this.generalTabPage.AutoScroll = true;
      this.generalTabPage.Controls.Add(this.enableTSMCaptionCheckBox);
      this.generalTabPage.Controls.Add(this.touchStartRadioButton);
      this.generalTabPage.Controls.Add(this.defaultStartMenuRadioButton);
      this.generalTabPage.Controls.Add(this.panel1);
      this.generalTabPage.Controls.Add(this.startMenuLabel);
      this.generalTabPage.Location = new Point(0, 0);
      this.generalTabPage.Name = "generalTabPage";
      this.generalTabPage.Size = new Size(240, 245);
      this.generalTabPage.Text = "Start";
      // 
      // enableTSMCaptionCheckBox
      // 
      this.enableTSMCaptionCheckBox.Location = new Point(22, 82);
      this.enableTSMCaptionCheckBox.Name = "enableTSMCaptionCheckBox";
      this.enableTSMCaptionCheckBox.Size = new Size(211, 20);
      this.enableTSMCaptionCheckBox.TabIndex = 6;
      this.enableTSMCaptionCheckBox.Text = "Show footer";
      // 
      // touchStartRadioButton
      // 
      this.touchStartRadioButton.Location = new Point(4, 56);
      this.touchStartRadioButton.Name = "touchStartRadioButton";
      this.touchStartRadioButton.Size = new Size(229, 20);
      this.touchStartRadioButton.TabIndex = 3;
      this.touchStartRadioButton.TabStop = false;
      this.touchStartRadioButton.Text = "Finger-friendly";
      // 
      // defaultStartMenuRadioButton
      // 
      this.defaultStartMenuRadioButton.Checked = true;
      this.defaultStartMenuRadioButton.Location = new Point(4, 30);
      this.defaultStartMenuRadioButton.Name = "defaultStartMenuRadioButton";
      this.defaultStartMenuRadioButton.Size = new Size(229, 20);
      this.defaultStartMenuRadioButton.TabIndex = 2;
      this.defaultStartMenuRadioButton.Text = "Default";
      // 
      // panel1
      // 
      this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panel1.BackColor = SystemColors.ControlText;
      this.panel1.Location = new Point(0, 23);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(240, 1);
      // 
      // startMenuLabel
      // 
      this.startMenuLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
      this.startMenuLabel.ForeColor = SystemColors.GrayText;
      this.startMenuLabel.Location = new Point(4, 4);
      this.startMenuLabel.Name = "startMenuLabel";
      this.startMenuLabel.Size = new Size(234, 16);
      this.startMenuLabel.Text = "Start Menu";
      // 
      // popupTabPage
      // 
      this.popupTabPage.AutoScroll = true;
      this.popupTabPage.Controls.Add(this.openSubmenuOnRightKeyCheckBox);
      this.popupTabPage.Controls.Add(this.skipDisabledCheckBox);
      this.popupTabPage.Controls.Add(this.fadeEnableCheckBox);
      this.popupTabPage.Controls.Add(this.enableCaptionCheckBox);
      this.popupTabPage.Controls.Add(this.touchPopupMenusRadioButton);
      this.popupTabPage.Controls.Add(this.defaultPopupMenusRadioButton);
      this.popupTabPage.Controls.Add(this.panel2);
      this.popupTabPage.Controls.Add(this.popupMenusLabel);
      this.popupTabPage.Location = new Point(0, 0);
      this.popupTabPage.Name = "popupTabPage";
      this.popupTabPage.Size = new Size(240, 245);
      this.popupTabPage.Text = "Popup";
      // 
      // openSubmenuOnRightKeyCheckBox
      // 
      this.openSubmenuOnRightKeyCheckBox.Location = new Point(22, 160);
      this.openSubmenuOnRightKeyCheckBox.Name = "openSubmenuOnRightKeyCheckBox";
      this.openSubmenuOnRightKeyCheckBox.Size = new Size(211, 20);
      this.openSubmenuOnRightKeyCheckBox.TabIndex = 17;
      this.openSubmenuOnRightKeyCheckBox.Text = "Open submenu on right key";
      // 
      // skipDisabledCheckBox
      // 
      this.skipDisabledCheckBox.Location = new Point(22, 134);
      this.skipDisabledCheckBox.Name = "skipDisabledCheckBox";
      this.skipDisabledCheckBox.Size = new Size(211, 20);
      this.skipDisabledCheckBox.TabIndex = 16;
      this.skipDisabledCheckBox.Text = "Skip disabled";
      // 
      // fadeEnableCheckBox
      // 
      this.fadeEnableCheckBox.Location = new Point(22, 108);
      this.fadeEnableCheckBox.Name = "fadeEnableCheckBox";
      this.fadeEnableCheckBox.Size = new Size(211, 20);
      this.fadeEnableCheckBox.TabIndex = 13;
      this.fadeEnableCheckBox.Text = "Fade back menu";
      // 
      // enableCaptionCheckBox
      // 
      this.enableCaptionCheckBox.Location = new Point(22, 82);
      this.enableCaptionCheckBox.Name = "enableCaptionCheckBox";
      this.enableCaptionCheckBox.Size = new Size(211, 20);
      this.enableCaptionCheckBox.TabIndex = 10;
      this.enableCaptionCheckBox.Text = "Show header";
      // 
      // touchPopupMenusRadioButton
      // 
      this.touchPopupMenusRadioButton.Location = new Point(4, 56);
      this.touchPopupMenusRadioButton.Name = "touchPopupMenusRadioButton";
      this.touchPopupMenusRadioButton.Size = new Size(229, 20);
      this.touchPopupMenusRadioButton.TabIndex = 7;
      this.touchPopupMenusRadioButton.TabStop = false;
      this.touchPopupMenusRadioButton.Text = "Finger-friendly";
      this.touchPopupMenusRadioButton.CheckedChanged += new EventHandler(this.touchPopupMenusRadioButton_CheckedChanged);
      // 
      // defaultPopupMenusRadioButton
      // 
      this.defaultPopupMenusRadioButton.Checked = true;
      this.defaultPopupMenusRadioButton.Location = new Point(4, 30);
      this.defaultPopupMenusRadioButton.Name = "defaultPopupMenusRadioButton";
      this.defaultPopupMenusRadioButton.Size = new Size(229, 20);
      this.defaultPopupMenusRadioButton.TabIndex = 6;
      this.defaultPopupMenusRadioButton.Text = "Default";
      // 
      // panel2
      // 
      this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panel2.BackColor = SystemColors.ControlText;
      this.panel2.Location = new Point(-1, 23);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(264, 1);
      // 
      // popupMenusLabel
      // 
      this.popupMenusLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
      this.popupMenusLabel.ForeColor = SystemColors.GrayText;
      this.popupMenusLabel.Location = new Point(4, 4);
      this.popupMenusLabel.Name = "popupMenusLabel";
      this.popupMenusLabel.Size = new Size(234, 16);
      this.popupMenusLabel.Text = "Popup Menus";
      // 
      // popupMenuExclusionsTabPage
      // 
      this.popupMenuExclusionsTabPage.AutoScroll = true;
      this.popupMenuExclusionsTabPage.Controls.Add(this.deleteButton);
      this.popupMenuExclusionsTabPage.Controls.Add(this.addByTitleButton);
      this.popupMenuExclusionsTabPage.Controls.Add(this.addProgramButton);
      this.popupMenuExclusionsTabPage.Controls.Add(this.popupMenusExclusionsListBox);
      this.popupMenuExclusionsTabPage.Controls.Add(this.popupMenuExclusionsDescriptionLabel);
      this.popupMenuExclusionsTabPage.Controls.Add(this.panel3);
      this.popupMenuExclusionsTabPage.Controls.Add(this.popupMenuExclusionsLabel);
      this.popupMenuExclusionsTabPage.Location = new Point(0, 0);
      this.popupMenuExclusionsTabPage.Name = "popupMenuExclusionsTabPage";
      this.popupMenuExclusionsTabPage.Size = new Size(240, 245);
      this.popupMenuExclusionsTabPage.Text = "Exclusions";
      // 
      // deleteButton
      // 
      this.deleteButton.Location = new Point(178, 222);
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.Size = new Size(55, 20);
      this.deleteButton.TabIndex = 8;
      this.deleteButton.Text = "Delete";
      this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
      // 
      // addByTitleButton
      // 
      this.addByTitleButton.Location = new Point(103, 222);
      this.addByTitleButton.Name = "addByTitleButton";
      this.addByTitleButton.Size = new Size(69, 20);
      this.addByTitleButton.TabIndex = 7;
      this.addByTitleButton.Text = "By title";
      this.addByTitleButton.Click += new EventHandler(this.addByTitleButton_Click);
      // 
      // addProgramButton
      // 
      this.addProgramButton.Location = new Point(7, 222);
      this.addProgramButton.Name = "addProgramButton";
      this.addProgramButton.Size = new Size(90, 20);
      this.addProgramButton.TabIndex = 6;
      this.addProgramButton.Text = "Add program";
      this.addProgramButton.Click += new EventHandler(this.addProgramButton_Click);
      // 
      // popupMenusExclusionsListBox
      // 
      this.popupMenusExclusionsListBox.Location = new Point(0, 65);
      this.popupMenusExclusionsListBox.Name = "popupMenusExclusionsListBox";
      this.popupMenusExclusionsListBox.Size = new Size(240, 142);
      this.popupMenusExclusionsListBox.TabIndex = 5;
      // 
      // popupMenuExclusionsDescriptionLabel
      // 
      this.popupMenuExclusionsDescriptionLabel.Location = new Point(4, 27);
      this.popupMenuExclusionsDescriptionLabel.Name = "popupMenuExclusionsDescriptionLabel";
      this.popupMenuExclusionsDescriptionLabel.Size = new Size(229, 35);
      this.popupMenuExclusionsDescriptionLabel.Text = "Touch Popup Menus won`t appear in following applications:";
      // 
      // panel3
      // 
      this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.panel3.BackColor = SystemColors.ControlText;
      this.panel3.Location = new Point(-2, 23);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(246, 1);
      // 
      // popupMenuExclusionsLabel
      // 
      this.popupMenuExclusionsLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
      this.popupMenuExclusionsLabel.ForeColor = SystemColors.GrayText;
      this.popupMenuExclusionsLabel.Location = new Point(4, 4);
      this.popupMenuExclusionsLabel.Name = "popupMenuExclusionsLabel";
      this.popupMenuExclusionsLabel.Size = new Size(234, 16);
      this.popupMenuExclusionsLabel.Text = "Popup Menus Exclusions";
      // 
      // aboutTabPage
      // 
      this.aboutTabPage.Controls.Add(this.aboutControl);
      this.aboutTabPage.Location = new Point(0, 0);
      this.aboutTabPage.Name = "aboutTabPage";
      this.aboutTabPage.Size = new Size(232, 242);
      this.aboutTabPage.Text = "About";
      // 
      // aboutControl
      // 
      this.aboutControl.AutoScroll = true;
      this.aboutControl.Dock = DockStyle.Fill;
      this.aboutControl.Location = new Point(0, 0);
      this.aboutControl.Name = "aboutControl";
      this.aboutControl.Size = new Size(232, 242);
      this.aboutControl.TabIndex = 7;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(240, 268);
      this.Controls.Add(this.tabControl);
      this.Menu = this.mainMenu;
      this.MinimizeBox = false;
      this.Name = "MainForm";
      this.Text = "Touch Menu Configuration";
      this.Closing += new CancelEventHandler(this.MainForm_Closing);
      this.Load += new EventHandler(this.MainForm_Load);
      this.tabControl.ResumeLayout(false);
      this.generalTabPage.ResumeLayout(false);
      this.popupTabPage.ResumeLayout(false);
      this.popupMenuExclusionsTabPage.ResumeLayout(false);
      this.aboutTabPage.ResumeLayout(false);
      this.ResumeLayout(false);
    }

  }

}
