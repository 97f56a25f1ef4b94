/*
 * Lets the user translate the program's text strings from the English language files into another
 * language, save the result and, if they choose, upload it over HTTP. The constructor picks the
 * target language from its argument or the registry, and LoadValues reads each *.english.txt file
 * together with its counterpart in the target folder. It builds tab-joined entries whose positions
 * match the list box rows. Typing in the translation box rewrites the selected entry. OK calls
 * SaveChangesToFiles, then, at 10 percent completeness or more and with the user's consent, the
 * HTTP helpers compare, upload files and post the percentage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.IO;

using System.Net;
using System.Text;

namespace ApplicationSettings {
    public class LocalizationForm : System.Windows.Forms.Form {
        #region Constants

        /// <summary>
        /// Splits a key from its value in a language file line; GetDictionaryFromFile splits only
        /// at the first one on the line.
        /// </summary>
        private const char _chSeparator = '\t';
        /// <summary>
        /// Lines that begin with this character are skipped when a language file is parsed.
        /// </summary>
        private const char _chTagChange = '~';
        /// <summary>
        /// Lines that begin with this text are skipped as comments when a language file is parsed.
        /// </summary>
        private const string _szTagComment = "//";

        #endregion

        #region Private Attributes

        /// <summary>
        /// One entry per list box row, in the same order: file name, key, English text and, when
        /// present, the translation, joined by tabs. A row's SelectedIndex indexes this list
        /// directly, so the two must be rebuilt together.
        /// </summary>
        private List<string> _vLocalizationLines = new List<string>();
        // The entries as LoadValues listed them, before any edit.
        private List<string> _vLoadedLines = new List<string>();
        /// <summary>
        /// Folder name and file name part of the target language, for example "french" for
        /// french\Main.french.txt; it is set once in the constructor.
        /// </summary>
        private string _szLanguageToTranslate = "";

        /// <summary>
        /// Designer positions captured in the constructor, restored by inputPanel_EnabledChanged
        /// when the soft keyboard closes.
        /// </summary>
        private int _nTextBoxOriginalTop;
        private int _nTextBoxTranslationTop;
        private int _nLabelOriginalTop;
        private int _nLabelTranslatedTop;
        #endregion


        #region Build-In Controls

        private System.ComponentModel.IContainer components;

        private MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.MenuItem menuItemOK;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Windows.Forms.Label labelTranslation;
        private System.Windows.Forms.ListBox listBoxStrings;
        private System.Windows.Forms.Label labelTextOriginal;
        private System.Windows.Forms.TextBox textBoxOriginal;
        private System.Windows.Forms.Label labelTextTranslated;
        private System.Windows.Forms.TextBox textBoxTranslation;
        private System.Windows.Forms.CheckBox checkBoxFullTranslation;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Auto-Generated Code
        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.labelTranslation = new System.Windows.Forms.Label();
            this.listBoxStrings = new System.Windows.Forms.ListBox();
            this.labelTextOriginal = new System.Windows.Forms.Label();
            this.textBoxOriginal = new System.Windows.Forms.TextBox();
            this.labelTextTranslated = new System.Windows.Forms.Label();
            this.textBoxTranslation = new System.Windows.Forms.TextBox();
            this.checkBoxFullTranslation = new System.Windows.Forms.CheckBox();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemCancel);
            this.mainMenu1.MenuItems.Add(this.menuItemOK);
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuCancel_Click);
            // 
            // menuItemOK
            // 
            this.menuItemOK.Text = "OK";
            this.menuItemOK.Click += new System.EventHandler(this.menuOK_Click);
            // 
            // panelSeparator
            // 
            this.panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeparator.BackColor = System.Drawing.SystemColors.ControlText;
            this.panelSeparator.Location = new System.Drawing.Point(0, 24);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(260, 1);
            // 
            // labelTranslation
            // 
            this.labelTranslation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelTranslation.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelTranslation.Location = new System.Drawing.Point(3, 5);
            this.labelTranslation.Name = "labelTranslation";
            this.labelTranslation.Size = new System.Drawing.Size(233, 16);
            this.labelTranslation.Text = "Translation";
            // 
            // listBoxStrings
            // 
            this.listBoxStrings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxStrings.BackColor = System.Drawing.SystemColors.Control;
            this.listBoxStrings.Location = new System.Drawing.Point(4, 56);
            this.listBoxStrings.Name = "listBoxStrings";
            this.listBoxStrings.Size = new System.Drawing.Size(232, 86);
            this.listBoxStrings.TabIndex = 7;
            this.listBoxStrings.SelectedIndexChanged += new System.EventHandler(this.listBoxStrings_SelectedIndexChanged);
            // 
            // labelTextOriginal
            // 
            this.labelTextOriginal.Location = new System.Drawing.Point(4, 146);
            this.labelTextOriginal.Name = "labelTextOriginal";
            this.labelTextOriginal.Size = new System.Drawing.Size(229, 20);
            this.labelTextOriginal.Text = "Original text:";
            // 
            // textBoxOriginal
            // 
            this.textBoxOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOriginal.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxOriginal.Location = new System.Drawing.Point(4, 164);
            this.textBoxOriginal.Multiline = true;
            this.textBoxOriginal.Name = "textBoxOriginal";
            this.textBoxOriginal.ReadOnly = true;
            this.textBoxOriginal.Size = new System.Drawing.Size(232, 38);
            this.textBoxOriginal.TabIndex = 9;
            // 
            // labelTextTranslated
            // 
            this.labelTextTranslated.Location = new System.Drawing.Point(4, 206);
            this.labelTextTranslated.Name = "labelTextTranslated";
            this.labelTextTranslated.Size = new System.Drawing.Size(229, 20);
            this.labelTextTranslated.Text = "Translated text:";
            // 
            // textBoxTranslation
            // 
            this.textBoxTranslation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTranslation.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxTranslation.Location = new System.Drawing.Point(4, 224);
            this.textBoxTranslation.Multiline = true;
            this.textBoxTranslation.Name = "textBoxTranslation";
            this.textBoxTranslation.ReadOnly = true;
            this.textBoxTranslation.Size = new System.Drawing.Size(232, 38);
            this.textBoxTranslation.TabIndex = 12;
            this.textBoxTranslation.TextChanged += new System.EventHandler(this.textBoxTranslation_TextChanged);
            // 
            // checkBoxFullTranslation
            // 
            this.checkBoxFullTranslation.Location = new System.Drawing.Point(4, 31);
            this.checkBoxFullTranslation.Name = "checkBoxFullTranslation";
            this.checkBoxFullTranslation.Size = new System.Drawing.Size(232, 20);
            this.checkBoxFullTranslation.TabIndex = 14;
            this.checkBoxFullTranslation.Text = "Full translation";
            this.checkBoxFullTranslation.CheckStateChanged += new System.EventHandler(this.checkBoxFullTranslation_CheckStateChanged);
            // 
            // inputPanel
            // 
            this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
            // 
            // LocalizationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxTranslation);
            this.Controls.Add(this.textBoxOriginal);
            this.Controls.Add(this.listBoxStrings);
            this.Controls.Add(this.panelSeparator);
            this.Controls.Add(this.labelTranslation);
            this.Controls.Add(this.labelTextTranslated);
            this.Controls.Add(this.labelTextOriginal);
            this.Controls.Add(this.checkBoxFullTranslation);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "LocalizationForm";
            this.Text = "Localization";
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Opens the form showing only untranslated entries.
        /// </summary>
        public LocalizationForm(string targetLanguage)
            : this(targetLanguage, false) {
        }

        public LocalizationForm(string arg_szTargetLanguage, bool arg_bFullTranslation) {
            InitializeComponent();

            // Control texts are translated before the original positions are recorded below.
            StartupClass.Localizator.TranslateAllControls(this);

            _nTextBoxOriginalTop = textBoxOriginal.Top;
            _nTextBoxTranslationTop = textBoxTranslation.Top;

            _nLabelOriginalTop = labelTextOriginal.Top;
            _nLabelTranslatedTop = labelTextTranslated.Top;

            // Starts with the soft keyboard hidden; if this raises EnabledChanged, the handler's
            // restore branch only resets the positions just captured.
            this.inputPanel.Enabled = false;

            if (!string.IsNullOrEmpty(arg_szTargetLanguage))
                labelTranslation.Text += " (" + arg_szTargetLanguage + ")";

            // With no language given, the registry's "Current" value under the language path
            // supplies it.
            if (!string.IsNullOrEmpty(arg_szTargetLanguage))
                _szLanguageToTranslate = arg_szTargetLanguage;
            else {
                Microsoft.Win32.RegistryKey rkeyPathLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StartupClass.RG_PATH_LANGUAGE);
                _szLanguageToTranslate = (string)rkeyPathLang.GetValue("Current");
                rkeyPathLang.Close();
            }

            // The comparison is case-insensitive, so "English" and "ENGLISH" are refused too; the
            // form closes before LoadValues runs, so no entries are loaded.
            if (_szLanguageToTranslate.ToLower() == "english") {
                MessageBox.Show("You can't edit English localization...");

                this.Close();
                return;
            }

            LoadValues(arg_bFullTranslation);
        }
        #endregion


        #region Private Methods
        #region General

        /// <summary>
        /// Completeness computed by SaveChangesToFiles and read by menuOK_Click right after it to
        /// decide whether to offer sharing.
        /// </summary>
        private int _nPercentage;

        /// <summary>
        /// Writes the user's edits and the completeness figure into the target language folder
        /// found under the registry "Dir" value. With no entries it returns before anything is
        /// written, leaving _nPercentage at its previous value.
        /// </summary>
        private void SaveChangesToFiles() {
            if (this._vLocalizationLines.Count == 0)
                return;

            Cursor.Current = Cursors.WaitCursor;

            // Get path of language
            Microsoft.Win32.RegistryKey rkeyPathLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StartupClass.RG_PATH_LANGUAGE);
            string szPathDirectory = (string)rkeyPathLang.GetValue("Dir");
            rkeyPathLang.Close();

            // Save the changes
            StreamWriter stwrFile = null;
            // Each edited entry with a non-empty translation is appended to the language file rather
            // than replacing it. GetDictionaryFromFile keeps the last value seen for a key, so the
            // newest appended line wins on the next load.
            foreach (string szLocalization in this._vLocalizationLines) {
                // Field 0 is the English file name, field 1 the key, field 3 the translation; the
                // translation goes to that file's target-language counterpart.
                string[] arLine = szLocalization.Split('\t');
                // Outside full mode an entry only has a fourth field once its translation text has
                // been edited; in full mode an entry as loaded holds the stored translation.
                if (arLine.Length > 3 && !string.IsNullOrEmpty(arLine[3]) && !this._vLoadedLines.Contains(szLocalization)) {
                    // The writer is opened in append mode and closed after each line, so every
                    // changed entry adds one "key<TAB>translation" line to the end of the file.
                    stwrFile = new StreamWriter(this.GetNonEnglishFile(szPathDirectory, arLine[0]), true, Encoding.UTF8);
                    stwrFile.WriteLine(arLine[1] + '\t' + arLine[3]);
                    stwrFile.Flush();
                    stwrFile.Close();
                }
            }

            // Outside full mode the list holds only keys that were missing from the files, so it
            // is reloaded in full mode to make the count below cover every English key, including
            // the entries just appended.
            if (!this.checkBoxFullTranslation.Checked)
                this.LoadValues(true);

            int nLocalizatedCount = 0;
            foreach (string szLocalization in this._vLocalizationLines) {
                string[] arLine = szLocalization.Split('\t');
                if (arLine.Length >= 4 && !string.IsNullOrEmpty(arLine[3])) {
                    nLocalizatedCount++;
                }
            }

            // Whole-number percentage, truncated. Example: 30 translated of 120 entries gives 100
            // * 0.25 = 25; 119 of 120 gives 99.
            this._nPercentage = (int)(100 * ((float)nLocalizatedCount / this._vLocalizationLines.Count));

            // Write file
            stwrFile = new StreamWriter(
                Path.Combine(Path.Combine(szPathDirectory, this._szLanguageToTranslate), this._szLanguageToTranslate + ".Percentage.txt"),
                false, Encoding.UTF8);
            // The file is overwritten (append is false) with the number alone, for example "25".
            stwrFile.Write(this._nPercentage);
            stwrFile.Close();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Maps an English file name to its target file by removing two extensions. Example with
        /// target "french": "Main.english.txt" becomes "Main", and the result is
        /// &lt;dir&gt;\french\Main.french.txt.
        /// </summary>
        private string GetNonEnglishFile(string arg_szDirectory, string arg_szDefaultLanguageFile) {
            string szNameFileWithoutLanguage = Path.GetFileNameWithoutExtension(Path.GetFileNameWithoutExtension(arg_szDefaultLanguageFile));
            return
                Path.Combine(Path.Combine(arg_szDirectory, this._szLanguageToTranslate),
                szNameFileWithoutLanguage + "." + this._szLanguageToTranslate + ".txt");
        }

        /// <summary>
        /// Parses a language file into key/value pairs. A missing file gives an empty dictionary; a
        /// read error ends parsing and returns the pairs collected so far.
        /// </summary>
        private Dictionary<string, string> GetDictionaryFromFile(string fileName) {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            if (!File.Exists(fileName))
                return dictionary;

            try {
                StreamReader sr = new StreamReader(fileName, Encoding.UTF8);
                string szLine;
                string szActualVariable = null;
                string szActualValue = null;
                int nPosSeparator = -1;

                while ((szLine = sr.ReadLine()) != null) {
                    // Empty lines, lines starting with the change tag or comment tag, and any line
                    // containing "#constants#" anywhere are skipped.
                    if (!string.IsNullOrEmpty(szLine) &&
                        szLine.IndexOf(_chTagChange) != 0 &&
                        szLine.IndexOf(_szTagComment) != 0 &&
                        szLine.IndexOf("#constants#") == -1) {

                        nPosSeparator = szLine.IndexOf(_chSeparator);

                        // Se não tem separador, adiciona esta linha a linha anterior
                        if (nPosSeparator == -1) {
                            // A continuation line before any key has been read is dropped.
                            if (szActualVariable != null)
                                dictionary[szActualVariable] = dictionary[szActualVariable] + "\n" + szLine;
                        }
                        // Se não, é uma linha normal, então adiciona ao dicionario
                        else {
                            szActualVariable = szLine.Substring(0, nPosSeparator);
                            szActualValue = szLine.Substring(nPosSeparator + 1, szLine.Length - nPosSeparator - 1);
                            // The indexer overwrites, so when a key appears more than once the
                            // last line wins; SaveChangesToFiles relies on this when it appends.
                            dictionary[szActualVariable] = szActualValue;
                            szActualValue = null;
                        }
                    }
                }
                sr.Close();
            }
            catch (Exception) { }
            return dictionary;
        }

        /// <summary>
        /// Rebuilds the entry list and the list box from the English files. Without full mode only
        /// keys absent from the target file are listed, as three fields; with full mode every key
        /// is listed with a fourth field holding the stored translation or an empty string.
        /// </summary>
        private void LoadValues(bool arg_bFullTranslation) {
            Cursor.Current = Cursors.WaitCursor;

            // Reset
            this.textBoxOriginal.Text = "";
            this.textBoxTranslation.Text = "";
            // Uses the selection from before the rebuild, which
            // listBoxStrings_SelectedIndexChanged then updates once the items are cleared.
            this.textBoxTranslation.ReadOnly = this.listBoxStrings.SelectedIndex == -1;
            this._vLocalizationLines.Clear();

            // Get folder of languages directory
            Microsoft.Win32.RegistryKey rkeyPathLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StartupClass.RG_PATH_LANGUAGE);
            string szPathDirectory = (string)rkeyPathLang.GetValue("Dir");
            rkeyPathLang.Close();

            DirectoryInfo diEnglish = new DirectoryInfo(Path.Combine(szPathDirectory, "english"));
            FileInfo[] arFiles = diEnglish.GetFiles();
            Dictionary<string, string> dLocalization, dNotTranslated;

            string szTranslatedValue;
            string[] arLine;
            foreach (FileInfo fi in arFiles) {
                // Only files whose names contain ".english.txt" are read; anything else in the
                // english folder is ignored.
                if (fi.Name.IndexOf(".english.txt") != -1) {
                    dLocalization = GetDictionaryFromFile(fi.FullName);
                    dNotTranslated = GetDictionaryFromFile(GetNonEnglishFile(szPathDirectory, fi.Name));

                    foreach (KeyValuePair<string, string> kvp in dLocalization) {
                        if (!arg_bFullTranslation)
                            if (!dNotTranslated.ContainsKey(kvp.Key))
                                this._vLocalizationLines.Add(fi.Name + '\t' + kvp.Key + '\t' + kvp.Value);
                            else
                                continue;
                        else {
                            szTranslatedValue = "";
                            if (dNotTranslated.ContainsKey(kvp.Key))
                                szTranslatedValue = dNotTranslated[kvp.Key];
                            this._vLocalizationLines.Add(fi.Name + '\t' + kvp.Key + '\t' + kvp.Value + '\t' + szTranslatedValue);
                        }
                    }
                }
            }

            // Snapshot of the unedited entries; SaveChangesToFiles writes only entries that no
            // longer match one of these.
            this._vLoadedLines = new List<string>(this._vLocalizationLines);
            this.listBoxStrings.Items.Clear();
            foreach (string szDictionary in _vLocalizationLines) {
                arLine = szDictionary.Split('\t');
                // Shows the English text; the row index stays equal to the entry's index in
                // _vLocalizationLines.
                listBoxStrings.Items.Add(arLine[2]);
            }


            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region Events

        private void menuCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Stores the box text as the fourth field of the selected entry, replacing any stored
        /// translation. It also runs when a selection change fills the box; the rebuilt entry then
        /// equals the loaded one in full mode, or has an empty fourth field, and neither is saved.
        /// </summary>
        private void textBoxTranslation_TextChanged(object sender, EventArgs e) {
            if (listBoxStrings.SelectedIndex == -1)
                return;

            string szLine = this._vLocalizationLines[listBoxStrings.SelectedIndex];
            string[] arLine = szLine.Split('\t');
            this._vLocalizationLines[listBoxStrings.SelectedIndex] = arLine[0] + '\t' + arLine[1] + '\t' + arLine[2] + '\t' + textBoxTranslation.Text;
        }

        /// <summary>
        /// Reloading discards unsaved edits, because the entry list is rebuilt from the files.
        /// </summary>
        private void checkBoxFullTranslation_CheckStateChanged(object sender, EventArgs e) {
            this.LoadValues(this.checkBoxFullTranslation.Checked);
        }

        /// <summary>
        /// The translation box is editable only while a row is selected; its text comes from the
        /// entry's fourth field, or empty when the entry has only three.
        /// </summary>
        private void listBoxStrings_SelectedIndexChanged(object sender, EventArgs e) {
            this.textBoxTranslation.ReadOnly = listBoxStrings.SelectedIndex == -1;
            if (listBoxStrings.SelectedIndex == -1)
                return;

            string szLine = this._vLocalizationLines[listBoxStrings.SelectedIndex];
            string[] arLine = szLine.Split('\t');
            this.textBoxOriginal.Text = arLine[2];
            this.textBoxTranslation.Text = arLine.Length > 3 ? arLine[3] : "";
        }

        /// <summary>
        /// Saves first so that _nPercentage is current. Each sharing step runs only if the one
        /// before it returned true. The dialog still ends with OK whether or not the user shares or
        /// the upload works.
        /// </summary>
        private void menuOK_Click(object sender, EventArgs e) {
            this.SaveChangesToFiles();

            if (this._nPercentage >= 10) {
                if (MessageBox.Show(StartupClass.Localizator.TryTranslate("msgboxOver10",
                    "You have over 10% Translation completeness. Would you like to share this Translation with other users of this product?"),
                    StartupClass.Localizator.TryTranslate("msgboxShare", "Share this Translation"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {

                    // Sharing proceeds only when the server's figure for this language is lower
                    // than the local one.
                    if (this.ServerHasLessTranslationNow(this._szLanguageToTranslate.ToLower(), this._nPercentage)) {
                        if (this.SendLanguageToServer(this._szLanguageToTranslate.ToLower()))
                            if (this.PostDataPercentage(this._szLanguageToTranslate.ToLower(), this._nPercentage))
                                MessageBox.Show(StartupClass.Localizator.TryTranslate("msgboxPosted", "This Translation was successfully posted to our Server."),
                                    StartupClass.Localizator.TryTranslate("msgboxShare", "Share this Translation"));
                    }
                    else {
                        MessageBox.Show(StartupClass.Localizator.TryTranslate("msgboxMoreComplete", "We so sorry, but there's MORE complete Translation on Server now!"),
                            StartupClass.Localizator.TryTranslate("msgboxShare", "Share this Translation"));
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// While the soft keyboard is shown and the translation box has focus, hides the list and
        /// checkbox and stacks both text boxes just above the keyboard. Example: form height 268,
        /// keyboard 80, box 38 gives translation top 268 - 80 - 38 - 6 = 144, its label 126,
        /// original box 84, its label 66.
        /// </summary>
        private void inputPanel_EnabledChanged(object sender, EventArgs e) {
            if (this.inputPanel.Enabled) {
                if (this.textBoxTranslation.Focused) {
                    checkBoxFullTranslation.Visible = false;
                    listBoxStrings.Visible = false;

                    textBoxTranslation.Top = this.Height - this.inputPanel.Bounds.Height - this.textBoxTranslation.Height - 6;
                    labelTextTranslated.Top = textBoxTranslation.Top - 18;

                    textBoxOriginal.Top = this.textBoxTranslation.Top - 60;
                    labelTextOriginal.Top = textBoxOriginal.Top - 18;
                }
            }
            else {
                checkBoxFullTranslation.Visible = true;
                listBoxStrings.Visible = true;

                textBoxTranslation.Top = this._nTextBoxTranslationTop;
                textBoxOriginal.Top = this._nTextBoxOriginalTop;

                labelTextTranslated.Top = this._nLabelTranslatedTop;
                labelTextOriginal.Top = this._nLabelOriginalTop;
            }
        }
        #endregion
        #region Tranlsate DataBase

        /// <summary>
        /// Returns an empty string for null or empty input; otherwise the first character is
        /// uppercased and the rest left as is.
        /// </summary>
        private string FirstCharToUpperCase(string arg_szText) {
            if (string.IsNullOrEmpty(arg_szText))
                return string.Empty;

            return arg_szText.ToUpper().Substring(0, 1) + arg_szText.Substring(1, arg_szText.Length - 1);
        }

        /// <summary>
        /// Fetches the server's list of "language;percentage" lines and looks for the given
        /// language. Returns true only when a matching line is found and its number is below the
        /// local percentage; no match or any exception gives false.
        /// </summary>
        private bool ServerHasLessTranslationNow(string arg_szLanguageName, int arg_nLocalPercentage) {
            bool bRetorn = false;

            Cursor.Current = Cursors.WaitCursor;

            HttpWebRequest httpWR = (HttpWebRequest)HttpWebRequest.Create(new Uri("http://www.langshare.example/language/get_language.php"));
            try {
                httpWR.Method = "POST";
                httpWR.ProtocolVersion = HttpVersion.Version11;
                httpWR.Accept = "*/*";

                HttpWebResponse response = (HttpWebResponse)httpWR.GetResponse();

                StreamReader stread = new StreamReader(response.GetResponseStream());
                string szHtml = stread.ReadToEnd();
                stread.Close();
                response.Close();

                string szNomeLang, szPer;
                foreach (string szNomePer in szHtml.Split('\n')) {
                    if (!string.IsNullOrEmpty(szNomePer)) {
                        // The name is lowercased after FirstCharToUpperCase, so it is compared in
                        // lower case with the already lowercased argument.
                        szNomeLang = FirstCharToUpperCase(szNomePer.Split(';')[0]).ToLower();
                        szPer = szNomePer.Split(';')[1];

                        szPer = szPer.Replace("\n", "");
                        szPer = szPer.Replace("\r", "");

                        if (szNomeLang == arg_szLanguageName) {
                            // Only the first matching line is used. Example: "french;20" with a
                            // local figure of 25 gives true, with a local figure of 20 gives
                            // false.
                            bRetorn = Convert.ToInt32(szPer) < arg_nLocalPercentage;
                            break;
                        }
                    }
                }
            }
            catch { }


            Cursor.Current = Cursors.Default;

            return bRetorn;
        }

        /// <summary>
        /// Uploads every "*.&lt;language&gt;.txt" file in the language's folder through
        /// PostDataLanguage; the "&lt;language&gt;.Percentage.txt" file does not match the pattern.
        /// Returns true once the folder is listed, since PostDataLanguage reports no result.
        /// </summary>
        private bool SendLanguageToServer(string arg_szLanguageName) {
            bool bRetorn = false;

            if (string.IsNullOrEmpty(arg_szLanguageName))
                return bRetorn;

            Cursor.Current = Cursors.WaitCursor;

            try {
                // Get folder of languages directory
                Microsoft.Win32.RegistryKey rkeyPathLang = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StartupClass.RG_PATH_LANGUAGE);
                string szPathDirectory = (string)rkeyPathLang.GetValue("Dir");
                rkeyPathLang.Close();

                szPathDirectory = Path.Combine(szPathDirectory, arg_szLanguageName);

                DirectoryInfo dirInfo = new DirectoryInfo(szPathDirectory);
                FileInfo[] arFiles = dirInfo.GetFiles("*." + arg_szLanguageName + ".txt");

                foreach (FileInfo fi in arFiles)
                    this.PostDataLanguage(arg_szLanguageName, fi.FullName);

                bRetorn = true;
            }
            catch { }

            Cursor.Current = Cursors.Default;

            return bRetorn;
        }

        /// <summary>
        /// Sends a file in pieces as URL query parameters, each request sending one piece. The
        /// first piece is sent with append=0 and later ones with append=1. Any exception ends the
        /// upload silently.
        /// </summary>
        private void PostDataLanguage(string arg_szNameLanguage, string arg_szNameFile) {
            if (string.IsNullOrEmpty(arg_szNameLanguage))
                return;
            if (string.IsNullOrEmpty(arg_szNameFile))
                return;


            try {
                StreamReader strFile = new StreamReader(arg_szNameFile, Encoding.UTF8);
                string szBody = strFile.ReadToEnd();
                strFile.Close();

                int lastBreak = 0;
                int nextBreak = 0;

                while (lastBreak < szBody.Length) {
                    // A piece runs from lastBreak up to the first newline found at or after 512
                    // characters past lastBreak, stopping one character short of it. Example: a
                    // 2000-character body with a newline at 700 gives nextBreak 699, piece [0,
                    // 699), then lastBreak 701.
                    nextBreak = (512 + lastBreak) > szBody.Length ? szBody.Length : szBody.IndexOf('\n', 512 + lastBreak) - 1;
                    // IndexOf returned -1 (no further newline), so the rest of the body forms the
                    // last piece.
                    if (nextBreak == -2)
                        nextBreak = szBody.Length;

                    string szTags = szBody.Substring(lastBreak, nextBreak - lastBreak);
                    // A raw '&' would end the body parameter of the query string, so it is
                    // replaced; the text is then escaped, so '#', '%' and '+' arrive as typed.
                    szTags = szTags.Replace("&", "A_N_D");

                    Uri uri = new Uri(string.Format("http://www.langshare.example/language/send_file.php?lang={0}&file={1}&body={2}&append={3}",
                        arg_szNameLanguage, Path.GetFileName(arg_szNameFile), Uri.EscapeDataString(szTags), (lastBreak == 0 ? "0" : "1")));

                    HttpWebRequest httpWR = (HttpWebRequest)HttpWebRequest.Create(uri);
                    httpWR.Method = "POST";
                    httpWR.ProtocolVersion = HttpVersion.Version11;

                    HttpWebResponse response = (HttpWebResponse)httpWR.GetResponse();
                    response.Close();

                    // Skips the newline and the character cut before it; once nextBreak is the
                    // body length this passes the end and stops the loop.
                    lastBreak = nextBreak + 2;
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the percentage as the whole body of "&lt;language&gt;.Percentage.txt", with no
        /// append parameter. Returns true when a response arrives without an exception.
        /// </summary>
        private bool PostDataPercentage(string arg_szLanguageName, int arg_nPercentage) {
            bool bRetorn = false;

            if (string.IsNullOrEmpty(arg_szLanguageName))
                return bRetorn;

            Cursor.Current = Cursors.WaitCursor;

            try {
                Uri uri = new Uri(string.Format(
                    "http://www.langshare.example/language/send_file.php?lang={0}&file={1}&body={2}",
                    arg_szLanguageName,
                    arg_szLanguageName + ".Percentage.txt",
                    arg_nPercentage.ToString()));

                HttpWebRequest httpWR = (HttpWebRequest)HttpWebRequest.Create(uri);
                httpWR.Method = "POST";
                httpWR.ProtocolVersion = HttpVersion.Version11;

                HttpWebResponse response = (HttpWebResponse)httpWR.GetResponse();
                response.Close();

                bRetorn = true;
            }
            catch { }

            Cursor.Current = Cursors.Default;

            return bRetorn;
        }
        #endregion


        /// <summary>
        /// Forwards the chosen language info to UpdateLanguage.
        /// </summary>
        private void OnChangeCurrentLanguage(EnvironmentConfig.DataValue.ProductLanguageInfo arg_productLanguageInfo) {
            TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.UpdateLanguage(arg_productLanguageInfo);
        }

        #endregion
    }
}
