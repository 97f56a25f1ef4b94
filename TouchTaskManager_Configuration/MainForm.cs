/*
 * Loads the excluded and hidden application lists and the display and autorun settings from
 * Configuration into the form, lets the user edit both lists, and writes everything back when the
 * form closes. Each list is held twice: the ExcludedApplications object is what gets saved, and
 * its list box mirrors it, so every add and delete updates both in step. The Cancel and OK menu
 * items only set _saveChanges and call Close. The Closing handler then does all the saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TouchCommanderEnviromentConfig;
using CommonDialog;
using l10n;


namespace TouchTaskManager_Configuration
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Data

        /// <summary>
        /// Starts as true, so closing the form any way other than Cancel, including the title bar
        /// button, saves the settings.
        /// </summary>
        private bool                                _saveChanges                = true;
        /// <summary>
        /// Field initializers run before the constructor body, so both lists are already loaded
        /// when the constructor fills the list boxes from them.
        /// </summary>
        private TouchControl_configuration.ExcludedApplications _exApps             = Configuration.GetExcludeList();
        private TouchControl_configuration.ExcludedApplications _hiddenTasks        = Configuration.GetHiddenTasksList();

        #endregion

        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The box shows each entry's Path text, and deleteButton_Click later finds the entry
            // again by that same text.
            foreach (TouchControl_configuration.ExcludedApplication exApp in _exApps.ExApps)
                excludeListBox.Items.Add(exApp.Path);

            foreach (TouchControl_configuration.ExcludedApplication exApp in _hiddenTasks.ExApps)
                hiddenTasksListBox.Items.Add(exApp.Path);

            Localization loc = new Localization("TouchTaskManager-Configuration", TouchCommanderSuiteEnviroments.CreateSuiteInfo());
            loc.TranslateAllControls(this);

            
            // The inner assignment sets Enable to the autorun state and Disable to its negation,
            // so exactly one of the two is checked whatever the designer default was.
            disableRadioButton.Checked = ! (enableRadioButton.Checked = Configuration.IsAppInAutorun());

            EnvironmentConfig.DataValue.ProductInfo productInfo = TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(TouchTaskManagerRegistryInfo.SubKey);
            // Gives the about control OnChangeCurrentLanguage as its callback, so picking a
            // language there retranslates this form.
            DialogHelper.UpdateAboutControl(aboutControl, productInfo, OnChangeCurrentLanguage);

            showFooterCheckBox.Checked = Configuration.ShowFooter();
            showTaskRamUsageLabelCheckBox.Checked = Configuration.ShowTaskRamUsageLabel();
            showTaskSetttingsButtonCheckBox.Checked = Configuration.ShowTaskSettingsButton();
            closeOnClickCheckBox.Checked = Configuration.IsCloseOnXButtonClick();
        }

        #region Handlers

        /// <summary>
        /// The language is stored first, then ReloadLocalization builds fresh suite info and
        /// translates every control again.
        /// </summary>
        private void OnChangeCurrentLanguage(EnvironmentConfig.DataValue.ProductLanguageInfo lang)
        {
            TouchCommanderSuiteEnviroments.UpdateLanguage(lang);
            ReloadLocalization();
        }

        private void ReloadLocalization()
        {
            EnvironmentConfig.DataValue.ProductInfo productInfo = TouchCommanderSuiteEnviroments.CreateSuiteInfo();

            Localization locCommonDialog = new Localization("TouchTaskManager-Configuration", productInfo);
            locCommonDialog.TranslateAllControls(this);
        }

        /// <summary>
        /// Does nothing when Cancel cleared _saveChanges. Enable puts the app in autorun, runs it
        /// and sends the hidden-tasks update message after the lists are saved. Disable removes it
        /// from autorun and stops it.
        /// </summary>
        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_saveChanges)
            {
                Configuration.SetShowFooter(showFooterCheckBox.Checked);
                Configuration.SetCloseOnXButtonClick(closeOnClickCheckBox.Checked);
                Configuration.SaveExcludeList(_exApps);
                Configuration.SaveHiddenTasksList(_hiddenTasks);
                Configuration.SetShowTaskRamUsageLabel(showTaskRamUsageLabelCheckBox.Checked);
                Configuration.SetShowTaskSettingsButton(showTaskSetttingsButtonCheckBox.Checked);
                if (enableRadioButton.Checked)
                {
                    Configuration.PutAppInAutorun();
                    Configuration.RunApp();
                    Configuration.SendHiddenTasksUpdateMessage();
                }
                else
                {
                    Configuration.RemoveAppFromAutorun();
                    Configuration.StopApp();
                }
            }
        }

        /// <summary>
        /// Clearing the flag before Close makes Form1_Closing skip all saving.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            _saveChanges = false;
            Close();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            _saveChanges = true;
            Close();
        }

        /// <summary>
        /// Returns the chosen name, or null when the dialog is not confirmed with OK. Callers add
        /// nothing on null.
        /// </summary>
        private string browse()
        {
            SelectDialog.SelectDialog dlg = new SelectDialog.SelectDialog();
            dlg.OpenDialog = true;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            dlg.Filters = new string[] { "*.*" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return dlg.SelectedName;
            }

            return null;
        }

        /// <summary>
        /// Stores only the bare file name, so a chosen "\Windows\calc.exe" becomes "calc". The list
        /// box gains the item only when Add reports success, which keeps box and list matching.
        /// </summary>
        private void AddByFilename(string filename)
        {
            string proc = System.IO.Path.GetFileNameWithoutExtension(filename);
            if (_exApps.Add(proc, ""))
                excludeListBox.Items.Add(proc);
        }

        private void addButton_Click(object sender, System.EventArgs e)
        {
            string filename = browse();
            if (filename != null)
                AddByFilename(filename);
        }

        private void byTitleButton_Click(object sender, System.EventArgs e)
        {
            TaskListForm taskListForm = new TaskListForm();
            // Result stays null when no task was chosen. The form is disposed afterwards because a
            // form shown with ShowDialog is not disposed when it closes.
            taskListForm.ShowDialog();

            if (taskListForm.Result != null)
                AddByFilename(taskListForm.Result.Path);
            taskListForm.Dispose();
        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            // An index of -1 means nothing is selected, so nothing is removed.
            if (excludeListBox.SelectedIndex != -1)
            {
                string selected = excludeListBox.Items[excludeListBox.SelectedIndex] as string;
                // The entry is found by the displayed text and removed from the saved list, then
                // the same text is removed from the box.
                _exApps.Remove(_exApps.FindByPath(selected));
                excludeListBox.Items.Remove(selected);
            }
        }

        /// <summary>
        /// Works like AddByFilename, but fills the hidden-tasks list and its box.
        /// </summary>
        private void AddHiddenTaskByFilename(string filename)
        {
            string proc = System.IO.Path.GetFileNameWithoutExtension(filename);
            if (_hiddenTasks.Add(proc, ""))
                hiddenTasksListBox.Items.Add(proc);
        }

        private void addProgramButton_Click(object sender, System.EventArgs e)
        {
            string filename = browse();
            if (filename != null)
                AddHiddenTaskByFilename(filename);
        }

        private void addByTitleButton_Click(object sender, System.EventArgs e)
        {
            TaskListForm taskListForm = new TaskListForm();
            taskListForm.ShowDialog();

            if (taskListForm.Result != null)
                AddHiddenTaskByFilename(taskListForm.Result.Path);        
            taskListForm.Dispose();
        }

        private void deleteHiddenTaskButton_Click(object sender, System.EventArgs e)
        {
            // Works like deleteButton_Click, but on the hidden-tasks list. Nothing changes without
            // a selection.
            if (hiddenTasksListBox.SelectedIndex != -1)
            {
                var selected = hiddenTasksListBox.Items[hiddenTasksListBox.SelectedIndex] as string;
                _hiddenTasks.Remove(_hiddenTasks.FindByPath(selected));
                hiddenTasksListBox.Items.Remove(selected);
            }
        }

        #endregion
    }
}
