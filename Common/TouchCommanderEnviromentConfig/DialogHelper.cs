using System;
using System.Net;
using System.Windows.Forms;
using CommonDialog;
using EnvironmentConfig.DataValue;

namespace TouchCommanderEnviromentConfig
{
    public static class DialogHelper
    {
        /// <summary>
        /// The error dialog of every program.
        /// </summary>
        public static void ShowDialogException(Exception exception, string caption)
        {
            Console.Error.WriteLine(exception);
            MessageBox.Show(exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows the component on the About page, with the suite's languages to pick from.
        /// </summary>
        public static void UpdateAboutControl(AboutControl aboutControl, ProductInfo componentInfo, ChangedCurrentLanguageHandler changedLanguage)
        {
            ProductInfo suiteInfo = TouchCommanderSuiteEnviroments.CreateSuiteInfo();
            aboutControl.ShowProduct(componentInfo, suiteInfo == null ? null : suiteInfo.langInfo, changedLanguage);
        }

        /// <summary>
        /// Asks whether to send the new exclusions to the developers and, on Yes, posts them, one
        /// a line, to the suite's ExcludeListUrl.
        /// </summary>
        public static void ShowExclusionDialog(string caption, string description, string[] exclusions)
        {
            if (MessageBox.Show(description, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            ProductInfo suiteInfo = TouchCommanderSuiteEnviroments.CreateSuiteInfo();
            using (WebClient client = new WebClient())
                client.UploadString(suiteInfo.productOnlineInfo.ExcludeListUrl, string.Join("\r\n", exclusions));
        }

        public static void ShowModalRegisterForm()
        {
            using (RegisterForm form = new RegisterForm(SuiteLicenseProvider.CreateLocker()))
                form.ShowDialog();
        }
    }
}
