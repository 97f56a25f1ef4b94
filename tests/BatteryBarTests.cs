/*
 * Runs the battery bar configuration program's install and uninstall entry points and its settings
 * form against a reset suite. It checks the registry entries, BatteryIndicator.config beside the
 * program, the startup shortcut and the indicator starts counted by Suite.StartedPrograms. Install
 * is the shared setup: it points the component's AppPath at Suite.Program and deletes the config
 * so defaults are written afresh. Form tests read private controls, close through the menu by
 * text, and answer the colour dialog through Modal.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BatteryBar_configuration;
using CommonDialog;
using TouchCommanderEnviromentConfig;
using Xunit;

public class BatteryBarTests
{
    static readonly Assembly Program = typeof(MainForm).Assembly;
    static readonly string Config = Path.Combine(Path.GetDirectoryName(Program.Location), "BatteryIndicator.config");
    static readonly string Link = BatteryBarConfiguration.StartUpFolder + "\\BatteryBar.lnk";

    static string Install()
    {
        string languages = Suite.Reset();
        Suite.SetComponent("BatteryIndicator", "AppPath", Suite.Program);
        File.Delete(Config);
        Private.Start(Program, "install");
        return languages;
    }

    [Fact]
    public void InstallRegistersWritesTheDefaultsAndStartsTheIndicator()
    {
        Install();

        Assert.Equal("Battery Indicator", Suite.GetComponent("BatteryIndicator", "Title"));
        Assert.Equal("v1.0.0.0 Release (2008.10.01)", TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo("BatteryIndicator").ComponentVersionDateToStr());
        Assert.Equal(Path.GetDirectoryName(Program.Location), Suite.GetComponent("BatteryIndicator", "InstallDir"));
        Assert.Equal(Config, Suite.GetComponent("BatteryIndicator", "ConfigPath"));
        // The defaults are a red-to-green gradient meter, background 0, charging colour 255 and
        // UseMask 0.
        Assert.Equal("PowerMeterColor:red-green-grad\r\nBackgroundColor:0\r\nChargingColor:255\r\nUseMask:0\r\n", File.ReadAllText(Config));
        // The shortcut is text: the target's length, '#', then the target. The target is the
        // program path in quotes, so a 10-character path gives "12#" followed by the quoted path.
        Assert.Equal((Suite.Program.Length + 2) + "#\"" + Suite.Program + "\"", File.ReadAllText(Link));
        Assert.Single(Suite.StartedPrograms(1));
        // Install leaves setup state 2, and uninstall below leaves 3.
        Assert.Equal(2, Suite.GetComponent("BatteryIndicator", "ComponentSetupState"));
    }

    [Fact]
    public void UninstallClosesTheIndicatorAndRemovesItsShortcut()
    {
        Install();
        string device = Suite.DeviceLog(() => Private.Start(Program, "uninstall"));

        // The close message 0x10 goes to window 0 because FindWindow finds no indicator window.
        Assert.Contains("SendMessage(0x0, 0x10, 0, 0)", device);
        Assert.False(File.Exists(Link));
        Assert.Equal(3, Suite.GetComponent("BatteryIndicator", "ComponentSetupState"));
    }

    [Fact]
    public void ConfigReadSkipsCommentsAndRecreatesAMissingFile()
    {
        Install();
        // The ';' line and the line without a colon are skipped, so PowerMeterColor keeps its
        // red-green default. ChargingColor 65280 is 0x00FF00, pure green, which Color.Lime
        // matches.
        File.WriteAllText(Config, "; PowerMeterColor:255\r\nno setting\r\nChargingColor:65280\r\n");
        BatteryBarConfiguration read = new BatteryBarConfiguration();
        Assert.True(read.PowerMeterRedGreen);
        Assert.Equal(Color.Lime.ToArgb(), read.ChargingColor.ToArgb());

        // Reading the configuration with no file present rewrites the defaults.
        File.Delete(Config);
        new BatteryBarConfiguration();
        Assert.Equal("PowerMeterColor:red-green-grad\r\nBackgroundColor:0\r\nChargingColor:255\r\nUseMask:0\r\n", File.ReadAllText(Config));
    }

    [Fact]
    public void SettingsFormShowsTheFileCancelKeepsItAndOkWritesIt()
    {
        Install();
        File.Delete(Link);
        // Colours are stored as 0xRRGGBB numbers: 255 is blue, 65280 green and 16711680 red.
        string config = "; colours\r\nPowerMeterColor:255\r\nBackgroundColor:65280\r\nChargingColor:16711680\r\nUseMask:1\r\n";
        File.WriteAllText(Config, config);

        using (MainForm form = new MainForm())
        {
            form.Show();
            Assert.True(Private.Field<RadioButton>(form, "colorMeterRadioButton").Checked);
            Assert.False(Private.Field<Panel>(form, "gradientDynamicPanel").Enabled);
            Assert.Equal(Color.Blue.ToArgb(), Private.Field<Panel>(form, "powerMeterColorPanel").BackColor.ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), Private.Field<Panel>(form, "backgroundColorPanel").BackColor.ToArgb());
            Assert.True(Private.Field<CheckBox>(form, "useMaskCheckBox").Checked);
            // The enable box follows the startup shortcut, which was deleted above.
            Assert.False(Private.Field<CheckBox>(form, "enableBatteryIndicatorCheckBox").Checked);
            Private.Field<CheckBox>(form, "useMaskCheckBox").Checked = false;
            Modal.Click(form, "Cancel");
        }
        // Cancel leaves the file byte for byte, comment line included, even though the mask box
        // was cleared.
        Assert.Equal(config, File.ReadAllText(Config));

        using (MainForm form = new MainForm())
        {
            form.Show();
            Private.Field<TabControl>(form, "tabControl").SelectedIndex = 1;
            // The colour dialog's track bars, in order red, green and blue, are set to 255, 255
            // and 0, then confirmed.
            using (Modal.Answer(dialog =>
            {
                TrackBar[] rgb = dialog.Controls.OfType<TrackBar>().ToArray();
                rgb[0].Value = 255;
                rgb[1].Value = 255;
                rgb[2].Value = 0;
                Modal.Click(dialog, "OK");
            }))
                Private.Field<Button>(form, "changeBackgroundColorButton").PerformClick();
            // With the red-to-green and gtrDynamic buttons chosen, the meter is written as
            // "red-green", not the default "red-green-grad".
            Private.Field<RadioButton>(form, "red2GreenRadioButton").Checked = true;
            Private.Field<RadioButton>(form, "gtrDynamicRadioButton").Checked = true;
            Private.Field<CheckBox>(form, "enableBatteryIndicatorCheckBox").Checked = true;
            Modal.Click(form, "OK");
        }
        // Yellow is 0xFFFF00, written as 16776960. ChargingColor and UseMask keep the values from
        // the file, and the comment line is not written back.
        Assert.Equal("PowerMeterColor:red-green\r\nBackgroundColor:16776960\r\nChargingColor:16711680\r\nUseMask:1\r\n", File.ReadAllText(Config));
        Assert.True(File.Exists(Link));
        // Enabling writes the shortcut and starts the indicator again, a second start after the
        // one at install.
        Assert.Equal(2, Suite.StartedPrograms(2).Length);
    }

    [Fact]
    public void AboutPageShowsTheComponentAndALanguageSwitchRetranslatesTheForm()
    {
        string languages = Install();
        // Each french line pairs a control name with its translated text.
        Suite.Translate(languages, "french", "BatteryBar_configuration", "okMenuItem\tValider", "indicatorTabPage\tIndicateur");

        using (MainForm form = new MainForm())
        {
            form.Show();
            AboutControl about = Private.Field<AboutControl>(form, "aboutControl");
            // The second label shows the version text that install registered.
            Assert.Equal("v1.0.0.0 Release (2008.10.01)", about.Controls.OfType<Label>().ElementAt(1).Text);
            // Choosing french updates the suite's language info and retranslates the open form's
            // controls and menu.
            Private.PickLanguage(form, "french");

            Assert.Equal("french", TouchCommanderSuiteEnviroments.CreateSuiteInfo().langInfo.szLanguageName);
            Assert.Equal("Indicateur", Private.Field<TabPage>(form, "indicatorTabPage").Text);
            Assert.Equal("Valider", Private.Field<MenuItem>(form, "okMenuItem").Text);
            Modal.Click(form, "Cancel");
        }
    }
}
