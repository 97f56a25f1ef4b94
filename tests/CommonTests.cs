/*
 * Exercises the suite-wide helpers against registry keys and language folders that Suite.Reset
 * rebuilds at the start of most tests: component registration and setup state, translating form
 * controls from language files, Touch Control autorun and the cube setting, the licence check, and
 * the shared dialogs. SharedDialogTests gets one WebServer from xUnit's class fixture, so all its
 * tests post to the same local server process. Dialogs are answered by Modal.Answer timers, so
 * each call that opens a modal form must run inside such a using block or it would block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonDialog;
using EnvironmentConfig.DataValue;
using TouchCommanderEnviromentConfig;
using Xunit;

public class SuiteEnvironmentTests
{
    [Fact]
    public void ComponentWrittenToTheSuiteIsReadBackWithItsSetupState()
    {
        Suite.Reset();
        ProductInfo component = new ProductInfo("Battery", null, new Version(1, 0), new DateTime(2009, 1, 2));
        component.ApplicationPath = "/apps/battery";
        // The component is written under the battery indicator key and then marked installed; the
        // later read takes both its values and its setup state from that key.
        TouchCommanderSuiteRegistryConfigInfo.WriteRegistryInfo(component, BatteryIndicatorRegistryInfo.RegistryKeyPath);
        TouchCommanderSuiteRegistryConfigInfo.SetSuccessInstallState(BatteryIndicatorRegistryInfo.RegistryKeyPath);

        ProductInfo read = TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo(BatteryIndicatorRegistryInfo.RegistryKeyPath);
        Assert.Equal("Battery", read.Title);
        Assert.Equal("/apps/battery", read.ApplicationPath);
        // Version 1.0 and 2 January 2009 format as v1.0, the release word, then the date in dotted
        // year.month.day form.
        Assert.Equal("v1.0 Release (2009.01.02)", read.ComponentVersionDateToStr());
        // The setup state is stored as an int under the BatteryIndicator subkey, so the enum is
        // cast for the comparison.
        Assert.Equal((int)ComponentSetupState.Installled, Suite.GetComponent("BatteryIndicator", "ComponentSetupState"));

        TouchCommanderSuiteRegistryConfigInfo.SetSuccessUnInstallState(BatteryIndicatorRegistryInfo.RegistryKeyPath);
        Assert.Equal((int)ComponentSetupState.Unintalled, Suite.GetComponent("BatteryIndicator", "ComponentSetupState"));
        // A key path with nothing written under it yields null rather than a ProductInfo.
        Assert.Null(TouchCommanderSuiteRegistryConfigInfo.CreateComponentProductInfo("Missing"));
    }

    [Fact]
    public void SwitchedLanguageTranslatesControlsFromItsFile()
    {
        string languages = Suite.Reset();
        // Lines are key, tab, text; the untabbed line after demoLabel continues its text, and the
        // comment, tilde and #constants# lines must not replace anything.
        Suite.Translate(languages, "french", "Demo",
            "// a comment\tskipped", "Demo\tDémo", "demoLabel\tPremière ligne", "deuxième ligne", "~demoLabel\tskipped", "#constants#\tskipped");
        // Reset left English current, so the French file is not consulted yet and the default
        // passed in comes back.
        Assert.Equal("Demo", new l10n.Localization("Demo", TouchCommanderSuiteEnviroments.CreateSuiteInfo()).TryTranslate("Demo", "Demo"));

        TouchCommanderSuiteEnviroments.UpdateLanguage(new ProductLanguageInfo("french", languages));
        Label demoLabel = new Label { Name = "demoLabel", Text = "First line" };
        Label otherLabel = new Label { Name = "otherLabel", Text = "Untranslated" };
        Panel panel = new Panel();
        panel.Controls.AddRange(new Control[] { demoLabel, otherLabel });
        using (Form form = new Form { Name = "Demo", Text = "Demo" })
        {
            form.Controls.Add(panel);
            // demoLabel sits inside a panel, so this passes only if translation walks nested child
            // controls.
            new l10n.Localization("Demo", TouchCommanderSuiteEnviroments.CreateSuiteInfo()).TranslateAllControls(form);
            Assert.Equal("Démo", form.Text);
            Assert.Equal("Première ligne\ndeuxième ligne", demoLabel.Text);
            Assert.Equal("Untranslated", otherLabel.Text);
        }
        // With no suite info there is no language to look in, so the default comes back.
        Assert.Equal("Demo", new l10n.Localization("Demo", null).TryTranslate("Demo", "Demo"));
    }

    [Fact]
    public void TouchControlEnabledThenDisabledLeavesNoShortcutAndStartedTheEngineOnce()
    {
        Suite.Reset();
        // The manager finds the engine through this AppPath; the program there logs each start to
        // the file Reset named.
        Suite.SetComponent(TouchControlRegistryInfo.SubKey, "AppPath", Suite.Program);
        string link = Path.Combine(PInvokeLibrary.Folders.StartUpFolder(), "TouchControl.lnk");
        TouchControlEnviromentManager manager = new TouchControlEnviromentManager();

        manager.EnableTouchControl();
        Assert.True(manager.IsAutoRunned());
        // The link holds the quoted target's length, a hash sign and the quoted path; a
        // 10-character path gives 12#"…", the two quotes adding 2.
        Assert.Equal((Suite.Program.Length + 2) + "#\"" + Suite.Program + "\"", File.ReadAllText(link));
        Assert.True(manager.DisableTouchControl());
        Assert.False(manager.IsAutoRunned());
        // Exactly one logged start, the path with a trailing space, so enabling started the engine
        // and disabling did not start it again.
        Assert.Equal(new[] { Suite.Program + " " }, Suite.StartedPrograms(1));
    }

    [Fact]
    public void CubeChangeNeedsARebootOnlyWhenTheSettingChanges()
    {
        Suite.Reset();
        // From the asserts, true means enabled, and the result is true when the request matches
        // the current state and false when it changes it: true at Enabled gives true, false moves
        // to Disabled and gives false, false again gives true.
        Assert.Equal(TouchControlEnviromentManager.TFLOCubeState.Enabled, TouchControlEnviromentManager.GetTFLOCubeState());
        Assert.True(TouchControlEnviromentManager.UpdateTouchFloCube(true));
        Assert.False(TouchControlEnviromentManager.UpdateTouchFloCube(false));
        Assert.Equal(TouchControlEnviromentManager.TFLOCubeState.Disabled, TouchControlEnviromentManager.GetTFLOCubeState());
        Assert.True(TouchControlEnviromentManager.UpdateTouchFloCube(false));
    }

    [Fact]
    public void LicenceCheckRefusesWithTheStandInLicence()
    {
        // Load is asserted to report false in these tests.
        Assert.False(new SuiteLicenseProvider().Load());
    }
}

/// <summary>
/// xUnit builds one WebServer for the class and disposes it, killing the server, after the last
/// test.
/// </summary>
public class SharedDialogTests : IClassFixture<WebServer>
{
    private readonly WebServer server;

    public SharedDialogTests(WebServer server)
    {
        this.server = server;
    }

    [Fact]
    public void ExclusionDialogPostsTheListOnYesOnly()
    {
        Suite.Reset();
        // Points the exclusion list URL at the local server; Reset must run first, or OpenSubKey
        // returns null.
        Microsoft.Win32.Registry.CurrentUser.OpenSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey, true).SetValue("ExcludeListUrl", server.Url + "/exclude/list.php");
        // The server stores each posted body under Store at the URL's path.
        string posted = Path.Combine(server.Store, "exclude", "list.php");

        // Disposing the answer stops its timer, so a leftover action cannot answer a later dialog.
        using (Modal.Answer(Modal.Result(DialogResult.No)))
            DialogHelper.ShowExclusionDialog("Exclusions", "Send them?", new[] { "a.exe" });
        Assert.False(File.Exists(posted));

        using (Modal.Answer(Modal.Result(DialogResult.Yes)))
            DialogHelper.ShowExclusionDialog("Exclusions", "Send them?", new[] { "a.exe", "b.exe" });
        // Only Yes posts, and the names are joined with CRLF.
        Assert.Equal("a.exe\r\nb.exe", File.ReadAllText(posted));
    }

    [Fact]
    public void RegistrationFormRefusesASerialKey()
    {
        string activationKey = null, answer = null;
        bool stillOpen = false;
        // This action answers the registration form; the nested Answer has its own queue and
        // answered set, so it takes the message box that OK opens.
        using (Modal.Answer(form =>
        {
            // The first text box shows the activation key, expected to be the host name.
            activationKey = form.Controls.OfType<TextBox>().First().Text;
            form.Controls.OfType<TextBox>().Last().Text = "ABCD-1234";
            using (Modal.Answer(box => { answer = box.Text; box.DialogResult = DialogResult.OK; }))
                Modal.Click(form, "OK");
            // After the refused serial the form is still visible; Cancel then closes it so
            // ShowModalRegisterForm returns.
            stillOpen = form.Visible;
            Modal.Click(form, "Cancel");
        }))
            DialogHelper.ShowModalRegisterForm();

        Assert.Equal(System.Net.Dns.GetHostName(), activationKey);
        Assert.Equal("Registration", answer);
        Assert.True(stillOpen);
    }

    [Fact]
    public void AboutControlListsTheLanguagesAndHandsOnThePickedOne()
    {
        string languages = Suite.Reset();
        Directory.CreateDirectory(Path.Combine(languages, "french"));
        Directory.CreateDirectory(Path.Combine(languages, "english"));
        // Percentages come from <lang>/<lang>.Percentage.txt in the language folder.
        File.WriteAllText(Path.Combine(languages, "french", "french.Percentage.txt"), "42");
        File.WriteAllText(Path.Combine(languages, "english", "english.Percentage.txt"), "100");
        ProductLanguageInfo picked = null;

        using (AboutControl about = new AboutControl())
        {
            DialogHelper.UpdateAboutControl(about, new ProductInfo("Battery", null, new Version(1, 2), DateTime.MinValue), language => picked = language);
            ListBox list = about.Controls.OfType<ListBox>().Single();
            Assert.Equal(new[] { "Battery", "v1.2" }, about.Controls.OfType<Label>().Take(2).Select(label => label.Text));
            // Items read name and percentage in brackets, English first although it was created
            // second.
            Assert.Equal(new[] { "english (100%)", "french (42%)" }, list.Items.Cast<string>());
            // The first item is preselected without calling the callback, so picked stays null.
            Assert.Equal(0, list.SelectedIndex);
            Assert.Null(picked);

            // Setting the index raises the selection event, which hands the French info with its
            // file's percentage to the callback.
            list.SelectedIndex = 1;
            Assert.Equal("french", picked.szLanguageName);
            Assert.Equal("42", picked.szLanguagePercentage);
        }
    }
}
