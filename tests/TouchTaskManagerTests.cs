/*
 * Tests the TouchTaskManager configuration assembly through install, uninstall and its MainForm.
 * Results are read back from the suite registry key, the startup shortcut, the device log and the
 * started programs. Install rebuilds suite state and seeds AppPath and three DWORD flags before
 * running install, so every test starts from the same settings. The form keeps two lists,
 * Exclusions and HiddenTasks, each filled through dialogs answered by Modal. Private reaches the
 * private fields and handlers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TouchTaskManager_Configuration;
using Xunit;

public class TouchTaskManagerTests
{
    /// <summary>
    /// Assembly run by Private.Start with the install and uninstall arguments.
    /// </summary>
    static readonly Assembly Program = typeof(MainForm).Assembly;
    /// <summary>
    /// Startup shortcut whose presence means the task manager autoruns.
    /// </summary>
    static readonly string Link = Configuration.StartUpFolder + @"\TouchTaskManager.lnk";

    /// <summary>
    /// Installs after the device's package installer wrote the AppPath and the three DWORD flags.
    /// </summary>
    static string Install()
    {
        string languages = Suite.Reset();
        Suite.SetComponent("TouchTaskManager", "AppPath", Suite.Program);
        // Flags 1, 0, 1 are what the form test expects its check boxes to reflect on open.
        Suite.SetComponent("TouchTaskManager", "ShowFooter", 1);
        Suite.SetComponent("TouchTaskManager", "ShowTaskRamUsageLabel", 0);
        Suite.SetComponent("TouchTaskManager", "ShowTaskSettingsButton", 1);
        File.Delete(Link);
        Private.Start(Program, "install");
        return languages;
    }

    /// <summary>
    /// Runs a private handler with one queued dialog answer, dropping the answer hook when the
    /// handler returns.
    /// </summary>
    static void Answered(MainForm form, string handler, Action<Form> answer)
    {
        using (Modal.Answer(answer))
            Private.Call(form, handler);
    }

    [Fact]
    public void InstallPutsTheTaskManagerInAutorunAndStartsIt()
    {
        Install();

        Assert.Equal("Touch Task Manager", Suite.GetComponent("TouchTaskManager", "Title"));
        // Same length-prefixed, quoted-path format as the start menu shortcut.
        Assert.Equal((Suite.Program.Length + 2) + "#\"" + Suite.Program + "\"", File.ReadAllText(Link));
        Assert.Single(Suite.StartedPrograms(1));
    }

    [Fact]
    public void UninstallRemovesTheShortcutAndAsksTheTaskManagerToClose()
    {
        Install();
        // Uninstall logs a SendMessage of 0x7E8 to handle 0, the same message logged when the form
        // saves with Disable chosen.
        Assert.Contains("SendMessage(0x0, 0x7E8, 0, 0)", Suite.DeviceLog(() => Private.Start(Program, "uninstall")));
        Assert.False(File.Exists(Link));
    }

    [Fact]
    public void ExclusionListsKeepOnlyStringValues()
    {
        Install();
        Suite.SetComponent(@"TouchTaskManager\Exclusions", "0", "Calc");
        // A DWORD entry is skipped, so only the string Calc reaches ExApps.
        Suite.SetComponent(@"TouchTaskManager\Exclusions", "1", 5);
        Assert.Equal(new[] { "Calc" }, Configuration.GetExcludeList().ExApps.Select(app => app.Path));
    }

    [Fact]
    public void SettingsFormSavesFlagsAndListsAndEnableStartsTheTaskManager()
    {
        string languages = Install();
        Suite.Translate(languages, "french", "TouchTaskManager-Configuration", "hiddenLabel\tApplications cachées");
        // The first running task added by title is expected to carry this host name.
        string host = Path.GetFileNameWithoutExtension(PInvokeLibrary.Windows.GetModuleFileName(new System.IntPtr(Process.GetCurrentProcess().Id)));

        using (MainForm form = new MainForm())
        {
            form.Show();
            // With the seeded flags, the form opens enabled, with footer and settings button on
            // and the RAM label and close-on-click off.
            Assert.True(Private.Field<RadioButton>(form, "enableRadioButton").Checked);
            Assert.True(Private.Field<CheckBox>(form, "showFooterCheckBox").Checked);
            Assert.False(Private.Field<CheckBox>(form, "showTaskRamUsageLabelCheckBox").Checked);
            Assert.True(Private.Field<CheckBox>(form, "showTaskSetttingsButtonCheckBox").Checked);
            Assert.False(Private.Field<CheckBox>(form, "closeOnClickCheckBox").Checked);

            Private.PickLanguage(form, "french");
            Assert.Equal("Applications cachées", Private.Field<Label>(form, "hiddenLabel").Text);

            Private.Field<CheckBox>(form, "showFooterCheckBox").Checked = false;
            Private.Field<CheckBox>(form, "showTaskRamUsageLabelCheckBox").Checked = true;
            Private.Field<CheckBox>(form, "closeOnClickCheckBox").Checked = true;
            // Calc then the first task join the excluded list; deleting index 1 drops the task, so
            // only Calc remains.
            Answered(form, "addButton_Click", Modal.Choose("/apps/Calc.exe"));
            Answered(form, "byTitleButton_Click", Modal.FirstTask);
            ListBox excluded = Private.Field<ListBox>(form, "excludeListBox");
            excluded.SelectedIndex = 1;
            Private.Call(form, "deleteButton_Click");
            // Notes and the first task go to the hidden list instead.
            Answered(form, "addProgramButton_Click", Modal.Choose("/apps/Notes.exe"));
            Answered(form, "addByTitleButton_Click", Modal.FirstTask);

            // Saving while enabled logs SendMessage 0x1788 to handle 0.
            Assert.Contains("SendMessage(0x0, 0x1788, 0, 0)", Suite.DeviceLog(() => Modal.Click(form, "OK")));
        }
        Assert.Equal(0, Suite.GetComponent("TouchTaskManager", "ShowFooter"));
        Assert.Equal(1, Suite.GetComponent("TouchTaskManager", "ShowTaskRamUsageLabel"));
        Assert.Equal(1, Suite.GetComponent("TouchTaskManager", "CloseOnXButtonClick"));
        // Only the value name 0 may remain under Exclusions, so the deleted entry was not written.
        Assert.Equal(new[] { "0" }, Registry.CurrentUser.OpenSubKey(TouchCommanderEnviromentConfig.TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\TouchTaskManager\Exclusions").GetValueNames());
        Assert.Equal("Calc", Suite.GetComponent(@"TouchTaskManager\Exclusions", "0"));
        Assert.Equal("Notes", Suite.GetComponent(@"TouchTaskManager\HiddenTasks", "0"));
        Assert.Equal(host, Suite.GetComponent(@"TouchTaskManager\HiddenTasks", "1"));
        Assert.True(File.Exists(Link));
        // Enabling starts the task manager again, for two started programs in total.
        Assert.Equal(2, Suite.StartedPrograms(2).Length);
    }

    [Fact]
    public void DisableRemovesTheTaskManagerAndCancelWritesNothing()
    {
        Install();
        using (MainForm form = new MainForm())
        {
            form.Show();
            Private.Field<CheckBox>(form, "showFooterCheckBox").Checked = false;
            // Cancel discards both edits, so ShowFooter keeps 1 and the shortcut stays.
            Private.Field<RadioButton>(form, "disableRadioButton").Checked = true;
            Modal.Click(form, "Cancel");
        }
        Assert.Equal(1, Suite.GetComponent("TouchTaskManager", "ShowFooter"));
        Assert.True(File.Exists(Link));

        using (MainForm form = new MainForm())
        {
            form.Show();
            // Disabling then pressing OK logs the same 0x7E8 as uninstall and removes the
            // shortcut.
            Private.Field<RadioButton>(form, "disableRadioButton").Checked = true;
            Assert.Contains("SendMessage(0x0, 0x7E8, 0, 0)", Suite.DeviceLog(() => Modal.Click(form, "OK")));
        }
        Assert.False(File.Exists(Link));
    }
}
