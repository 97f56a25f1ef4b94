/*
 * Drives the TouchStartMenu configuration assembly through its install and uninstall entry points
 * and its MainForm. It then checks registry values, the startup-folder shortcut, the device log
 * and the programs started. Each test first calls Install, which rebuilds suite state, writes
 * AppPath and an AniType of 6, deletes the shortcut and runs install. Form tests reach private
 * controls and handlers through Private. Any step that opens a dialog is wrapped in Modal.Answer
 * so the queued answers close it.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TouchStart_configuration;
using Xunit;

public class TouchStartTests
{
    /// <summary>
    /// The assembly holding MainForm, which Private.Start runs with the install and uninstall
    /// arguments.
    /// </summary>
    static readonly Assembly Program = typeof(MainForm).Assembly;
    /// <summary>
    /// Startup-folder shortcut whose existence shows whether the menu is set to autorun.
    /// </summary>
    static readonly string Link = TouchStartMenuConfig.StartUpFolder + "\\TouchStartMenu.lnk";
    /// <summary>
    /// Key under HKEY_LOCAL_MACHINE holding AniType, the device menu animation, and _userAni, which
    /// the tests read back after saving.
    /// </summary>
    const string Menu = @"system\gwe\menu";

    /// <summary>
    /// Installs with the device's menu animation on, as the device's key holds it.
    /// </summary>
    static string Install()
    {
        // The languages value Suite.Reset returns is what callers later pass to Suite.Translate.
        string languages = Suite.Reset();
        Suite.SetComponent("TouchStartMenu", "AppPath", Suite.Program);
        // Deleting the subtree first keeps a _userAni left by an earlier test out of the next one;
        // false keeps a missing key from throwing.
        Registry.LocalMachine.DeleteSubKeyTree(Menu, false);
        Registry.LocalMachine.CreateSubKey(Menu).SetValue("AniType", 6);
        // Removing the shortcut lets the tests see that install created it.
        File.Delete(Link);
        Private.Start(Program, "install");
        return languages;
    }

    /// <summary>
    /// GetValue returns null for an absent value, which the Cancel test relies on elsewhere.
    /// </summary>
    static object MenuValue(string name)
    {
        using (RegistryKey menu = Registry.LocalMachine.OpenSubKey(Menu))
            return menu.GetValue(name);
    }

    [Fact]
    public void InstallRegistersPutsTheMenuInAutorunAndStartsIt()
    {
        Install();

        Assert.Equal("Touch Start Menu", Suite.GetComponent("TouchStartMenu", "Title"));
        // The shortcut reads the quoted path after its length plus the two quotes and a '#', so a
        // 20-character path gives 22#"path".
        Assert.Equal((Suite.Program.Length + 2) + "#\"" + Suite.Program + "\"", File.ReadAllText(Link));
        Assert.Single(Suite.StartedPrograms(1));
        // ComponentSetupState is 2 after install and 3 after uninstall.
        Assert.Equal(2, Suite.GetComponent("TouchStartMenu", "ComponentSetupState"));
    }

    [Fact]
    public void UninstallAsksTheMenuToQuitAndRemovesItsShortcut()
    {
        Install();
        string device = Suite.DeviceLog(() => Private.Start(Program, "uninstall"));

        // The quit message id is registered by name, giving the same id the program sends to
        // handle 0.
        uint quit = PInvokeLibrary.Windows.RegisterWindowMessage("TOUCH_START_MENU_QUIT_MESSAGE");
        Assert.Contains(string.Format("SendMessage(0x0, 0x{0:X}, 0, 0)", quit), device);
        Assert.False(File.Exists(Link));
        Assert.Equal(3, Suite.GetComponent("TouchStartMenu", "ComponentSetupState"));
    }

    [Fact]
    public void SettingsFormSavesFlagsAndExclusionsAndTurnsTheMenuAnimationOff()
    {
        string languages = Install();
        Suite.Translate(languages, "french", "TouchStartMenu-Configuration", "popupMenusLabel\tMenus contextuels");
        string host = Path.GetFileNameWithoutExtension(PInvokeLibrary.Windows.GetModuleFileName(new System.IntPtr(Process.GetCurrentProcess().Id)));

        // The constructor argument 1 opens the form on tab index 1, as the next assertion checks.
        using (MainForm form = new MainForm(1))
        {
            form.Show();
            TabControl tabs = Private.Field<TabControl>(form, "tabControl");
            Assert.Equal(1, tabs.SelectedIndex);
            Assert.True(Private.Field<RadioButton>(form, "defaultPopupMenusRadioButton").Checked);

            // Picking French reloads labels from the translation written above.
            Private.PickLanguage(form, "french");
            Assert.Equal("Menus contextuels", Private.Field<Label>(form, "popupMenusLabel").Text);

            // Choosing touch popup menus opens a dialog, answered OK so the choice sticks.
            using (Modal.Answer(Modal.Result(DialogResult.OK)))
                Private.Field<RadioButton>(form, "touchPopupMenusRadioButton").Checked = true;
            Private.Field<CheckBox>(form, "fadeEnableCheckBox").Checked = true;
            Private.Field<CheckBox>(form, "skipDisabledCheckBox").Checked = true;

            tabs.SelectedIndex = 2;
            // Each program comes through a file dialog answered with its path, and is listed
            // without folder or extension.
            foreach (string program in new[] { "/apps/Notes.exe", "/apps/Game.exe" })
                using (Modal.Answer(Modal.Choose(program)))
                    Private.Call(form, "addProgramButton_Click");
            using (Modal.Answer(Modal.FirstTask))
                Private.Call(form, "addByTitleButton_Click");
            ListBox exclusions = Private.Field<ListBox>(form, "popupMenusExclusionsListBox");
            // Index 1 is Game, so deleting it leaves Notes then the host task added by title.
            exclusions.SelectedIndex = 1;
            Private.Call(form, "deleteButton_Click");
            Assert.Equal(new[] { "Notes", host }, exclusions.Items.Cast<string>());

            string device = null;
            // Saving raises two prompts, answered No then Yes in that order, and must log
            // SoftReset.
            using (Modal.Answer(Modal.Result(DialogResult.No), Modal.Result(DialogResult.Yes)))
                device = Suite.DeviceLog(() => Modal.Click(form, "OK"));
            Assert.Contains("SoftReset", device);
        }
        // Exclusions are stored as values named 0 and 1 in list order.
        Assert.Equal(1, Suite.GetComponent("TouchStartMenu", "IsTouchPopupMenuFadeEnable"));
        Assert.Equal(1, Suite.GetComponent("TouchStartMenu", "TouchPopupMenuSkipDisabled"));
        Assert.Equal(0, Suite.GetComponent("TouchStartMenu", "IsTouchPopupCaptionEnable"));
        Assert.Equal(1, Suite.GetComponent("TouchStartMenu", "IsTouchPopupMenuEnable"));
        Assert.Equal("Notes", Suite.GetComponent(@"TouchStartMenu\exclusions", "0"));
        Assert.Equal(host, Suite.GetComponent(@"TouchStartMenu\exclusions", "1"));
        // Turning animation off writes AniType 0 and keeps the earlier 6 in _userAni.
        Assert.Equal(0, MenuValue("AniType"));
        Assert.Equal(6, MenuValue("_userAni"));
        Assert.True(File.Exists(Link));
        Assert.Equal(2, Suite.StartedPrograms(2).Length);
    }

    [Fact]
    public void BothDefaultStopsTheMenuAndRestoresTheAnimationWhileCancelWritesNothing()
    {
        Install();
        // The key is set as if an earlier save had turned animation off and kept 6.
        Registry.LocalMachine.CreateSubKey(Menu).SetValue("AniType", 0);
        Registry.LocalMachine.CreateSubKey(Menu).SetValue("_userAni", 6);

        using (MainForm form = new MainForm(0))
        {
            form.Show();
            Private.Field<CheckBox>(form, "fadeEnableCheckBox").Checked = true;
            // Cancel must leave the fade flag unwritten and the shortcut in place.
            Modal.Click(form, "Cancel");
        }
        Assert.Null(Suite.GetComponent("TouchStartMenu", "IsTouchPopupMenuFadeEnable"));
        Assert.True(File.Exists(Link));

        using (MainForm form = new MainForm(0))
        {
            form.Show();
            Assert.True(Private.Field<RadioButton>(form, "defaultStartMenuRadioButton").Checked);
            // With both menus at default, OK removes the shortcut and writes AniType 1.
            Modal.Click(form, "OK");
        }
        Assert.False(File.Exists(Link));
        Assert.Equal(1, MenuValue("AniType"));
    }
}
