/*
 * Runs the Touch Control configuration program through its Main with install and uninstall, and
 * through its settings form, checking the registry values, the config file beside the assembly and
 * the autorun shortcut in the startup folder. Install resets the suite, points each suite
 * component's AppPath at the logging program and removes any old shortcut, so every test starts
 * from a fresh install. The form is driven through its private fields and handlers, with modal
 * dialogs answered by Modal.Answer; a second form opened on the saved file checks that OK writes
 * values that read back unchanged.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TouchCommanderEnviromentConfig;
using TouchControl_configuration;
using Xunit;

public class TouchControlTests
{
    static readonly Assembly Program = typeof(MainForm).Assembly;
    /// <summary>
    /// The config file lives beside the program's assembly, not in the suite key.
    /// </summary>
    static readonly string Config = Path.Combine(Path.GetDirectoryName(Program.Location), "TouchControl.config");
    static readonly string Link = Path.Combine(PInvokeLibrary.Folders.StartUpFolder(), "TouchControl.lnk");
    /// <summary>
    /// Default gesture programs are expected in the same folder as the logging program.
    /// </summary>
    static readonly string ProgramsDir = Path.GetDirectoryName(Suite.Program);

    static string Install()
    {
        string languages = Suite.Reset();
        foreach (string component in new[] { "TouchCommander", "TouchTaskManager", "TouchControl" })
            Suite.SetComponent(component, "AppPath", Suite.Program);
        // Removing a leftover shortcut makes the link checks reflect this test alone.
        File.Delete(Link);
        Private.Start(Program, "install");
        return languages;
    }

    [Fact]
    public void InstallRegistersAndWritesTheDefaultConfig()
    {
        Install();

        Assert.Equal("Touch Control", Suite.GetComponent("TouchControl", "Title"));
        Assert.Equal(1, Suite.GetComponent("TouchControl", "NeverRunned"));
        Assert.Equal(2, Suite.GetComponent("TouchControl", "ComponentSetupState"));
        string[] config = File.ReadAllLines(Config);
        // Config lines are key:value, and Exclude may repeat.
        Assert.Contains("UpDownApp:" + ProgramsDir + "\\SlideMinimize.exe", config);
        Assert.Contains("DownUpApp:" + Suite.Program, config);
        Assert.Contains("RightLeftApp:" + Suite.Program, config);
        Assert.Contains("Exclude:TouchTaskManager.exe", config);
        int width = Screen.PrimaryScreen.Bounds.Width;
        // 80 on screens 640 or 480 wide, 40 otherwise.
        Assert.Contains("GestureBorderWidth:" + (width == 640 || width == 480 ? "80" : "40"), config);
        // Install writes the config but does not enable autorun.
        Assert.False(File.Exists(Link));
    }

    [Fact]
    public void UninstallDisablesAndRemovesTouchControl()
    {
        Install();
        new TouchControlEnviromentManager().EnableTouchControl();
        // Uninstall removes both shortcuts and the config and sets setup state 3.
        Private.Start(Program, "uninstall");

        Assert.False(File.Exists(Link));
        Assert.False(File.Exists(Config));
        Assert.False(File.Exists(Path.Combine(PInvokeLibrary.Folders.StartUpFolder(), "RemoveTouchControl.lnk")));
        Assert.Equal(3, Suite.GetComponent("TouchControl", "ComponentSetupState"));
    }

    [Fact]
    public void SettingsFormCreatesTheDefaultConfigAndCancelWritesNothing()
    {
        Install();
        // With no config file, the form builds defaults: delay 100 and Touch Control disabled.
        File.Delete(Config);
        using (MainForm form = new MainForm())
        {
            form.Show();
            Assert.Equal(100, Private.Field<NumericUpDown>(form, "timeoutNumericUpDown").Value);
            Assert.True(Private.Field<RadioButton>(form, "disableTouchControlRadioButton").Checked);
            Private.Field<NumericUpDown>(form, "timeoutNumericUpDown").Value = 300;
            Modal.Click(form, "Cancel");
        }
        // Cancel leaves the default config on disk but not the 300 typed in.
        Assert.Contains("Delay:100", File.ReadAllLines(Config));
        Assert.False(File.Exists(Link));
    }

    [Fact]
    public void SettingsFormReadsTheConfigAndOkWritesWhatReadsBack()
    {
        string languages = Install();
        Suite.Translate(languages, "french", "TouchControl-Configuration", "engineLabel\tMoteur");
        // The input-method exclusion dialog lists the names under this key, so Keyboard must exist
        // to be picked.
        RegistryKey sip = Registry.LocalMachine.CreateSubKey(@"ControlPanel\Sip\InputMethods");
        sip.SetValue("Keyboard", "");
        sip.Close();
        // A line starting with ; is a comment.
        File.WriteAllLines(Config, new[] {
            "; Touch Control configuration file", "Delay:150", "DisableScroll:1",
            "UpDownApp:" + ProgramsDir + "\\SlideMinimize.exe", "DownUpApp:/apps/notes.exe", "DownUpAppCmdLine:-new",
            "RightLeftApp:" + Suite.Program, "Exclude:TouchCommander.exe", "Exclude:/apps/game.exe", "ExcludeIM:Transcriber",
            "EnableNotifications:1", "NotifyTap:<vibrate>", "ScrollTickSoundPath:/sounds/tick.wav" });
        string sound = Path.Combine(Suite.NewFolder("sounds"), "tap.wav");
        File.WriteAllBytes(sound, new byte[44]);

        using (MainForm form = new MainForm())
        {
            form.Show();
            Assert.Equal(150, Private.Field<NumericUpDown>(form, "timeoutNumericUpDown").Value);
            // DisableScroll:1 shows as scrolling unchecked.
            Assert.False(Private.Field<CheckBox>(form, "enableScrollingCheckBox").Checked);
            // UpDownApp naming SlideMinimize selects the down-minimize button, and DownUpApp's
            // path fills the up program box.
            Assert.True(Private.Field<RadioButton>(form, "downMinimizeRadioButton").Checked);
            Assert.Equal("/apps/notes.exe", Private.Field<TextBox>(form, "upProgramTextBox").Text);
            // RightLeftApp equals the TouchTaskManager AppPath, so the task manager button is
            // selected.
            Assert.True(Private.Field<RadioButton>(form, "leftTaskManagerRadioButton").Checked);
            // Only /apps/game.exe shows; TouchCommander.exe stays out of the list.
            Assert.Equal(new[] { "/apps/game.exe" }, Private.Field<ListView>(form, "exclusionsListView").Items.Cast<ListViewItem>().Select(i => i.Text));
            // Index 0 is the tap event, whose <vibrate> value selects vibration.
            Private.Field<ComboBox>(form, "eventComboBox").SelectedIndex = 0;
            Assert.True(Private.Field<RadioButton>(form, "notificationVibrateRadioButton").Checked);

            // Picking French retranslates the open form at once.
            Private.PickLanguage(form, "french");
            Assert.Equal("Moteur", Private.Field<Label>(form, "engineLabel").Text);

            Private.Field<RadioButton>(form, "enableTouchControllRadioButton").Checked = true;
            Private.Field<CheckBox>(form, "disableHTCCubeCheckBox").Checked = true;
            using (Modal.Answer(Modal.Choose("/apps/mail.exe")))
                Private.Call(form, "button5_Click");
            using (Modal.Answer(Modal.FirstTask))
                Private.Call(form, "button6_Click");
            Private.Field<TabControl>(form, "mainTabControl").SelectedIndex = 4;
            ListView exclusions = Private.Field<ListView>(form, "exclusionsListView");
            // Three entries, game.exe, the chosen mail.exe and the first task; removing the third
            // keeps the first two.
            Assert.Equal(3, exclusions.Items.Count);
            exclusions.Items[2].Selected = true;
            Private.Call(form, "deleteExclusionButton_Click");
            // The dialog's OK adds Keyboard after Transcriber.
            using (Modal.Answer(dialog => { dialog.Controls.OfType<ListBox>().Single().SelectedItem = "Keyboard"; Modal.Click(dialog, "OK"); }))
                Private.Call(form, "button1_Click_1");
            Private.Field<ComboBox>(form, "eventComboBox").SelectedIndex = 1;
            Private.Field<RadioButton>(form, "notificationPlaySoundRadioButton").Checked = true;
            Private.Field<TextBox>(form, "soundPathTextBox").Text = sound;
            // Playing a file that exists writes the WaveOut line to stderr.
            Assert.Contains("WaveOut: the device would play", Suite.DeviceLog(() => Private.Call(form, "playSoundMyButton_Click")));

            // OK asks two questions, and answering No to both still saves.
            using (Modal.Answer(Modal.Result(DialogResult.No), Modal.Result(DialogResult.No)))
                Modal.Click(form, "OK");
        }
        // Enabling created the shortcut and started the engine once, and the cube box disabled the
        // cube.
        Assert.True(File.Exists(Link));
        Assert.Single(Suite.StartedPrograms(1));
        Assert.Equal(TouchControlEnviromentManager.TFLOCubeState.Disabled, TouchControlEnviromentManager.GetTFLOCubeState());

        using (MainForm form = new MainForm())
        {
            form.Show();
            Assert.Equal(150, Private.Field<NumericUpDown>(form, "timeoutNumericUpDown").Value);
            Assert.True(Private.Field<RadioButton>(form, "enableTouchControllRadioButton").Checked);
            Assert.True(Private.Field<CheckBox>(form, "disableHTCCubeCheckBox").Checked);
            Assert.True(Private.Field<RadioButton>(form, "downMinimizeRadioButton").Checked);
            // DownUpAppCmdLine reads back in the arguments box.
            Assert.Equal("-new", Private.Field<TextBox>(form, "upArgumentsTextBox").Text);
            Assert.Equal(new[] { "/apps/game.exe", "/apps/mail.exe" }, Private.Field<ListView>(form, "exclusionsListView").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Transcriber", "Keyboard" }, Private.Field<ListBox>(form, "transcriberExclusionsListBox").Items.Cast<string>());
            // Index 1 is the event whose sound path was set before saving.
            Private.Field<ComboBox>(form, "eventComboBox").SelectedIndex = 1;
            Assert.Equal(sound, Private.Field<TextBox>(form, "soundPathTextBox").Text);
            Modal.Click(form, "Cancel");
        }
    }

    [Fact]
    public void EachEventKeepsItsNotificationWhenTheUserMovesBetweenThem()
    {
        Install();
        using (MainForm form = new MainForm())
        {
            form.Show();
            ComboBox events = Private.Field<ComboBox>(form, "eventComboBox");
            events.SelectedIndex = 0;
            Private.Field<RadioButton>(form, "notificationVibrateRadioButton").Checked = true;
            // Index 6 is saved as ScrollTickSoundPath, as the check at the end shows.
            events.SelectedIndex = 6;
            Private.Field<RadioButton>(form, "notificationPlaySoundRadioButton").Checked = true;
            Private.Field<TextBox>(form, "soundPathTextBox").Text = "/sounds/tick.wav";
            // A missing sound file plays nothing and logs nothing.
            Assert.Empty(Suite.DeviceLog(() => Private.Call(form, "playSoundMyButton_Click")));
            // Going back to event 0 shows its own vibrate choice, not the sound chosen for event
            // 6.
            events.SelectedIndex = 0;
            Assert.True(Private.Field<RadioButton>(form, "notificationVibrateRadioButton").Checked);
            using (Modal.Answer(Modal.Result(DialogResult.No), Modal.Result(DialogResult.No)))
                Modal.Click(form, "OK");
        }
        string[] config = File.ReadAllLines(Config);
        Assert.Contains("NotifyTap:<vibrate>", config);
        Assert.Contains("ScrollTickSoundPath:/sounds/tick.wav", config);
    }
}
