using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EnvironmentConfig.DataValue;

namespace l10n
{
    /// <summary>
    /// A component's texts in the suite's current language, read from
    /// &lt;Dir&gt;/&lt;lang&gt;/&lt;component&gt;.&lt;lang&gt;.txt, the files that the translation editor
    /// writes: a key, a tab and its text on each line; a line without a tab goes on with the text
    /// above; blank lines, lines starting with '~' or "//" and "#constants#" lines are skipped.
    /// Without a file every text stays as it is.
    /// </summary>
    public class Localization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public Localization(string component, ProductInfo suiteInfo)
        {
            if (suiteInfo == null || suiteInfo.langInfo == null || suiteInfo.langInfo.szLanguageName == null || suiteInfo.langInfo.szLanguageDirectory == null)
                return;
            string language = suiteInfo.langInfo.szLanguageName;
            string file = Path.Combine(Path.Combine(suiteInfo.langInfo.szLanguageDirectory, language), component + "." + language + ".txt");
            if (!File.Exists(file))
                return;

            string key = null;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Length == 0 || line.StartsWith("~") || line.StartsWith("//") || line.Contains("#constants#"))
                    continue;
                int separator = line.IndexOf('\t');
                if (separator != -1)
                    texts[key = line.Substring(0, separator)] = line.Substring(separator + 1);
                else if (key != null)
                    texts[key] += "\n" + line;
            }
        }

        public string TryTranslate(string key, string defaultText)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : defaultText;
        }

        /// <summary>
        /// Each control is translated under its Name, and a form's menu items under the names of
        /// the fields that hold them.
        /// </summary>
        public void TranslateAllControls(Control control)
        {
            control.Text = TryTranslate(control.Name, control.Text);
            foreach (Control child in control.Controls)
                TranslateAllControls(child);

            if (control is Form && ((Form)control).Menu != null)
            {
                foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    MenuItem item = field.GetValue(control) as MenuItem;
                    if (item != null)
                        item.Text = TryTranslate(field.Name, item.Text);
                }
            }
        }
    }
}
