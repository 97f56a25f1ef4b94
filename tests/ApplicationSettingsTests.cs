/*
 * Drives the translation form through its private controls and handlers against a freshly reset
 * suite, where english holds three strings and french holds one. The first test checks which
 * strings are listed, what OK and Cancel write to the french file, and the language percentage
 * they leave. The second test points the default web proxy at the fixture's server and checks when
 * OK uploads. Modal dialogs raised by the handlers are answered in the order given.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ApplicationSettings;
using EnvironmentConfig.DataValue;
using Xunit;

public class ApplicationSettingsTests : IClassFixture<WebServer>
{
    private readonly WebServer server;

    public ApplicationSettingsTests(WebServer server)
    {
        this.server = server;
    }

    static string Languages()
    {
        string languages = Suite.Reset();
        // The line without a tab continues the entry before it, so multi is listed as "Line
        // one\nline two". French starts with one of the three strings translated.
        Suite.Translate(languages, "english", "Main", "title\tHello", "bye\tGood bye", "multi\tLine one", "line two");
        Suite.Translate(languages, "french", "Main", "title\tBonjour");
        return languages;
    }

    static string[] Strings(LocalizationForm form)
    {
        return Private.Field<ListBox>(form, "listBoxStrings").Items.Cast<string>().ToArray();
    }

    /// <summary>
    /// The answers go, in order, to the dialogs that menuOK_Click opens. The first test answers No,
    /// and the upload test answers Yes and then OK.
    /// </summary>
    static void Translate(int index, string translation, params DialogResult[] answers)
    {
        using (LocalizationForm form = new LocalizationForm("french"))
        {
            Private.Field<ListBox>(form, "listBoxStrings").SelectedIndex = index;
            Private.Field<TextBox>(form, "textBoxTranslation").Text = translation;
            using (Modal.Answer(answers.Select(Modal.Result).ToArray()))
                Private.Call(form, "menuOK_Click");
        }
    }

    [Fact]
    public void TranslationListsTheMissingStringsAndOkAppendsThemWithThePercentage()
    {
        string languages = Languages();
        string french = Path.Combine(languages, "french", "Main.french.txt");
        using (LocalizationForm form = new LocalizationForm("french"))
        {
            // Only the english strings missing from french are listed, shown by their english
            // text.
            Assert.Equal(new[] { "Good bye", "Line one\nline two" }, Strings(form));
            Private.Field<ListBox>(form, "listBoxStrings").SelectedIndex = 0;
            Assert.Equal("Good bye", Private.Field<TextBox>(form, "textBoxOriginal").Text);
        }
        Translate(0, "Au revoir", DialogResult.No);
        Assert.Equal(new[] { "title\tBonjour", "bye\tAu revoir" }, File.ReadAllLines(french));
        // 66 is two of three strings translated, 2/3 cut down to a whole percent.
        Assert.Equal("66", new ProductLanguageInfo("french", languages).szLanguagePercentage);

        using (LocalizationForm form = new LocalizationForm("french"))
        {
            Assert.Equal(new[] { "Line one\nline two" }, Strings(form));
            // Full translation lists every english string, and selecting one already translated
            // shows its french text.
            Private.Field<CheckBox>(form, "checkBoxFullTranslation").CheckState = CheckState.Checked;
            Assert.Equal(new[] { "Hello", "Good bye", "Line one\nline two" }, Strings(form));
            Private.Field<ListBox>(form, "listBoxStrings").SelectedIndex = 1;
            Assert.Equal("Au revoir", Private.Field<TextBox>(form, "textBoxTranslation").Text);
            Private.Field<TextBox>(form, "textBoxTranslation").Text = "Salut";
            Private.Call(form, "menuCancel_Click");
        }
        // Cancel writes nothing, so the file keeps its two lines.
        Assert.Equal(2, File.ReadAllLines(french).Length);

        using (LocalizationForm form = new LocalizationForm("french"))
        {
            Private.Field<CheckBox>(form, "checkBoxFullTranslation").CheckState = CheckState.Checked;
            Private.Field<ListBox>(form, "listBoxStrings").SelectedIndex = 1;
            Private.Field<TextBox>(form, "textBoxTranslation").Text = "Salut";
            using (Modal.Answer(Modal.Result(DialogResult.No)))
                Private.Call(form, "menuOK_Click");
        }
        // OK appends a new line even for a string already translated, and the older bye line
        // stays.
        Assert.Equal(new[] { "title\tBonjour", "bye\tAu revoir", "bye\tSalut" }, File.ReadAllLines(french));

        // For english the constructor raises a message, answered OK here, and leaves the form
        // disposed.
        using (Modal.Answer(Modal.Result(DialogResult.OK)))
            Assert.True(new LocalizationForm("english").IsDisposed);
    }

    [Fact]
    public void ShareSendsTheFilesOnlyWhenTheServerHoldsLess()
    {
        string languages = Languages();
        string serverFrench = Path.Combine(server.Store, "french");
        Directory.CreateDirectory(serverFrench);
        File.WriteAllText(Path.Combine(serverFrench, "french.Percentage.txt"), "5");
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        // Web requests go through the fixture's server as proxy. The old proxy is restored in
        // finally so later tests are not routed there.
        WebRequest.DefaultWebProxy = new WebProxy(server.Url);
        try
        {
            // The server's 5 is below the local 66, so both files go up. The '#', '+' and '%' in
            // the text arrive unchanged, as the file comparison shows.
            Translate(0, "Au revoir #1 + 50%", DialogResult.Yes, DialogResult.OK);
            Assert.Equal("66", File.ReadAllText(Path.Combine(serverFrench, "french.Percentage.txt")));
            Assert.Equal(File.ReadAllText(Path.Combine(languages, "french", "Main.french.txt")), File.ReadAllText(Path.Combine(serverFrench, "Main.french.txt")));

            // This translation fills the last string, so local is 3 of 3, 100. The server's 100 is
            // not less, so nothing is sent, and its percentage and two-line file stay as they
            // were.
            File.WriteAllText(Path.Combine(serverFrench, "french.Percentage.txt"), "100");
            Translate(0, "Ligne", DialogResult.Yes, DialogResult.OK);
            Assert.Equal("100", File.ReadAllText(Path.Combine(serverFrench, "french.Percentage.txt")));
            Assert.Equal(2, File.ReadAllLines(Path.Combine(serverFrench, "Main.french.txt")).Length);
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
