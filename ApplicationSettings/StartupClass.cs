using System;
using System.Windows.Forms;
using TouchCommanderEnviromentConfig;

namespace ApplicationSettings {
    /// <summary>
    /// The translation editor's start: ApplicationSettings.exe [language], the suite's current
    /// language when none is given.
    /// </summary>
    public static class StartupClass {
        public static readonly string RG_PATH_LANGUAGE = TouchCommanderSuiteRegistryConfigInfo.SuiteKey + @"\Lang";

        public static readonly l10n.Localization Localizator = new l10n.Localization("ApplicationSettings", TouchCommanderSuiteEnviroments.CreateSuiteInfo());

        [STAThread]
        static void Main(string[] args) {
            LocalizationForm form = new LocalizationForm(args.Length > 0 ? args[0] : null);
            // The form closes itself for a language it refuses.
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
