using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TouchCommanderEnviromentConfig;

/// <summary>
/// The suite as the device's package installer leaves it: the suite key with its language
/// folder, and the suite's other programs standing at their AppPath.
/// </summary>
static class Suite
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
    public static readonly string Program = Path.Combine(Root, "stubs", "suite-program");
    public static readonly string ProgramLog = Path.Combine(Path.GetTempPath(), "suite-programs-tests.log");

    /// <summary>
    /// A fresh suite key whose languages live in a new folder, with English current.
    /// </summary>
    public static string Reset()
    {
        Registry.CurrentUser.DeleteSubKeyTree(TouchCommanderSuiteRegistryConfigInfo.SuiteKey, false);
        string languages = NewFolder("languages");
        RegistryKey suite = Registry.CurrentUser.CreateSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey);
        suite.SetValue("Title", "Suite");
        suite.SetValue("Version", "2.0");
        RegistryKey lang = suite.CreateSubKey("Lang");
        lang.SetValue("Current", "english");
        lang.SetValue("Dir", languages);
        lang.Close();
        suite.Close();
        Environment.SetEnvironmentVariable("SUITE_PROGRAM_LOG", ProgramLog);
        File.Delete(ProgramLog);
        return languages;
    }

    public static string NewFolder(string name)
    {
        string folder = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Writes a translation file &lt;languages&gt;/&lt;lang&gt;/&lt;component&gt;.&lt;lang&gt;.txt.
    /// </summary>
    public static void Translate(string languages, string language, string component, params string[] lines)
    {
        Directory.CreateDirectory(Path.Combine(languages, language));
        File.WriteAllLines(Path.Combine(languages, language, component + "." + language + ".txt"), lines);
    }

    /// <summary>
    /// Sets a component's values as the device's package installer writes them.
    /// </summary>
    public static void SetComponent(string subKey, string name, object value)
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + subKey);
        key.SetValue(name, value);
        key.Close();
    }

    public static object GetComponent(string subKey, string name)
    {
        RegistryKey key = Registry.CurrentUser.OpenSubKey(TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\" + subKey);
        object value = key == null ? null : key.GetValue(name);
        if (key != null)
            key.Close();
        return value;
    }

    /// <summary>
    /// The starts of the suite's other programs, once the expected count is logged.
    /// </summary>
    public static string[] StartedPrograms(int expected)
    {
        for (int i = 0; i < 100 && (!File.Exists(ProgramLog) || File.ReadAllLines(ProgramLog).Length < expected); i++)
            Thread.Sleep(50);
        Thread.Sleep(100);
        return File.Exists(ProgramLog) ? File.ReadAllLines(ProgramLog) : new string[0];
    }

    /// <summary>
    /// What the device's stand-ins said on stderr while the action ran.
    /// </summary>
    public static string DeviceLog(Action action)
    {
        TextWriter error = Console.Error;
        StringWriter log = new StringWriter();
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetError(error);
        }
        return log.ToString();
    }
}

/// <summary>
/// Answers the modal dialogs that a form opens, one action each in the order they open.
/// </summary>
static class Modal
{
    public static IDisposable Answer(params Action<Form>[] actions)
    {
        Queue<Action<Form>> answers = new Queue<Action<Form>>(actions);
        HashSet<Form> answered = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            Form dialog = forms.LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
            if (dialog == null || answers.Count == 0)
                return;
            answered.Add(dialog);
            answers.Dequeue()(dialog);
        };
        timer.Start();
        return timer;
    }

    public static Action<Form> Result(DialogResult result)
    {
        return form => form.DialogResult = result;
    }

    /// <summary>
    /// Chooses a file in the select dialog.
    /// </summary>
    public static Action<Form> Choose(string file)
    {
        return dialog =>
        {
            ((SelectDialog.SelectDialog)dialog).SelectedName = file;
            dialog.DialogResult = DialogResult.OK;
        };
    }

    /// <summary>
    /// Takes the first task of a task list.
    /// </summary>
    public static void FirstTask(Form dialog)
    {
        Descendants(dialog).OfType<ListView>().Single().Items[0].Selected = true;
        Click(dialog, "OK");
    }

    private static IEnumerable<Control> Descendants(Control control)
    {
        foreach (Control child in control.Controls)
            foreach (Control descendant in new[] { child }.Concat(Descendants(child)))
                yield return descendant;
    }

    public static void Click(Form form, string menuText)
    {
        form.Menu.MenuItems.Cast<MenuItem>().First(item => item.Text == menuText).PerformClick();
    }
}

/// <summary>
/// The maker's web server stand-in on a free port of this machine.
/// </summary>
public sealed class WebServer : IDisposable
{
    public readonly string Store = Suite.NewFolder("server-store");
    public readonly int Port;
    private readonly Process process;

    public WebServer()
    {
        TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        Port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Suite.Root, "stubs", "webserver.py") + "\" " + Port + " \"" + Store + "\"") { UseShellExecute = false, RedirectStandardError = true });
        process.ErrorDataReceived += delegate { };
        process.BeginErrorReadLine();
        for (int i = 0; i < 100; i++)
        {
            try
            {
                new TcpClient("127.0.0.1", Port).Close();
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(50);
            }
        }
    }

    public string Url
    {
        get { return "http://127.0.0.1:" + Port; }
    }

    public void Dispose()
    {
        process.Kill();
    }
}

/// <summary>
/// A form's own controls and handlers, as the designer named them.
/// </summary>
static class Private
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>
    /// Picks a language on the form's About page, as a user switching languages does.
    /// </summary>
    public static void PickLanguage(Form form, string language)
    {
        ListBox languages = Field<CommonDialog.AboutControl>(form, "aboutControl").Controls.OfType<ListBox>().Single();
        languages.SelectedIndex = languages.Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(language + " ("));
    }

    /// <summary>
    /// Runs a form's event handler as a tap on its control would.
    /// </summary>
    public static void Call(object owner, string handler)
    {
        owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
    }

    /// <summary>
    /// Runs a program's Main with the arguments a user would type.
    /// </summary>
    public static void Start(Assembly program, params string[] args)
    {
        program.EntryPoint.Invoke(null, new object[] { args });
    }
}
