using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EnvironmentConfig.DataValue;

namespace CommonDialog
{
    public delegate void ChangedCurrentLanguageHandler(ProductLanguageInfo language);

    /// <summary>
    /// The About page: the component's title and version, and the suite's languages (the folders
    /// of the language directory, with how much of each is translated) to switch to.
    /// </summary>
    public class AboutControl : UserControl
    {
        private readonly Label titleLabel = new Label();
        private readonly Label versionLabel = new Label();
        private readonly Label languageLabel = new Label();
        private readonly ListBox languagesListBox = new ListBox();
        private readonly List<ProductLanguageInfo> languages = new List<ProductLanguageInfo>();
        private ChangedCurrentLanguageHandler changedLanguage;
        private bool showing;

        public AboutControl()
        {
            titleLabel.Name = "titleLabel";
            titleLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            titleLabel.Location = new Point(4, 4);
            titleLabel.Size = new Size(232, 20);
            versionLabel.Name = "versionLabel";
            versionLabel.Location = new Point(4, 26);
            versionLabel.Size = new Size(232, 20);
            languageLabel.Name = "languageLabel";
            languageLabel.Text = "Language:";
            languageLabel.Location = new Point(4, 56);
            languageLabel.Size = new Size(232, 18);
            languagesListBox.Name = "languagesListBox";
            languagesListBox.Location = new Point(4, 76);
            languagesListBox.Size = new Size(232, 140);
            languagesListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            languagesListBox.SelectedIndexChanged += languagesListBox_SelectedIndexChanged;
            Controls.AddRange(new Control[] { titleLabel, versionLabel, languageLabel, languagesListBox });
        }

        internal void ShowProduct(ProductInfo componentInfo, ProductLanguageInfo currentLanguage, ChangedCurrentLanguageHandler handler)
        {
            changedLanguage = handler;
            titleLabel.Text = componentInfo == null ? "" : componentInfo.Title;
            versionLabel.Text = componentInfo == null ? "" : componentInfo.ComponentVersionDateToStr();

            showing = true;
            languages.Clear();
            languagesListBox.Items.Clear();
            if (currentLanguage != null && Directory.Exists(currentLanguage.szLanguageDirectory))
            {
                string[] folders = Directory.GetDirectories(currentLanguage.szLanguageDirectory);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string folder in folders)
                {
                    ProductLanguageInfo language = new ProductLanguageInfo(Path.GetFileName(folder), currentLanguage.szLanguageDirectory);
                    languages.Add(language);
                    languagesListBox.Items.Add(language.szLanguageName + " (" + language.szLanguagePercentage + "%)");
                    if (language.szLanguageName == currentLanguage.szLanguageName)
                        languagesListBox.SelectedIndex = languages.Count - 1;
                }
            }
            showing = false;
        }

        private void languagesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!showing && languagesListBox.SelectedIndex != -1 && changedLanguage != null)
                changedLanguage(languages[languagesListBox.SelectedIndex]);
        }
    }
}
