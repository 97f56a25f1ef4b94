/*
 * Lets the user pick a running windowed application to exclude, listing each process that owns a
 * titled top-level window. The constructor enumerates all top-level windows through
 * EnumWindowsProc and reduces them to distinct process IDs. For each titled process it fills the
 * icon list, the private ExcludedApplications lookup and the list view in step. Entries already in
 * the caller's exclusion list are drawn gray and cannot be chosen, and OK is enabled only for a
 * non-gray selection. After the form closes, the caller reads Exit_OK and then GetSelectedProcess.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using System.Drawing.Imaging;
using Microsoft.WindowsCE.Forms;
using PInvokeLibrary;
using l10n;
using SmartControls;

namespace TouchControl_configuration
{
	public class TaskListForm : System.Windows.Forms.Form
	{
        private ExcludedApplications _excludedApps = new ExcludedApplications();
        /// <summary>
        /// Filled by the enumeration callback and cleared at the start of each GetProcessesID call,
        /// so windows from an earlier pass are not counted twice.
        /// </summary>
        private List<IntPtr> _hwndList = new List<IntPtr>();
        public Boolean Exit_OK
        {
            get { return _exit_OK; }
        }

        /// <summary>
        /// Returning 1 tells the enumeration to continue, so every top-level window is collected.
        /// </summary>
        public uint EnumWindowsProc(IntPtr hwnd, uint lParam)
        {
            _hwndList.Add(hwnd);
            return 1;
        }

        private List<uint> GetProcessesID()
        {
            _hwndList.Clear();
            Windows.EnumWindows(new Windows.EnumWindowsProc(EnumWindowsProc), 0);

            List<uint> ids = new List<uint>();
            uint procId;
            foreach (IntPtr hwnd in _hwndList)
            {
                procId = 0;
                Windows.GetWindowThreadProcessId(hwnd, ref procId);

                // A linear scan keeps the ID list free of duplicates: a process with three windows
                // contributes one ID.
                Boolean isExists = false;
                foreach (uint id in ids)
                {
                    if (id == procId)
                    {
                        isExists = true;
                        break;
                    }
                }

                if (!isExists)
                    ids.Add(procId);
            }

            return ids;
        }

		public TaskListForm(ExcludedApplications exApps)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            l10n.Localization localization = new l10n.Localization("TouchControl-Configuration", TouchCommanderEnviromentConfig.TouchCommanderSuiteEnviroments.CreateSuiteInfo());
            localization.TranslateAllControls(this);
            //
            //Если qvga экран == установить размер картинки 32x32
            int curWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            bool qVGA = ((curWidth == 640) || (curWidth == 480));
            // On 480- or 640-wide screens, icons are shown at 32x32 instead of the designer's
            // 16x16.
            if (qVGA)
                this.iconImageList.ImageSize = new Size(32, 32);

            _exit_OK = false;

            List<uint> ids = GetProcessesID();
            int imageIndex = 0;
            Process curProc;
            String processFilePath;
            foreach (uint procId in ids)
            {
                curProc = Process.GetProcessById((Int32)procId);
                // Processes whose main window has an empty title or the title Desktop are skipped
                // below.
                String procName = Windows.GetWindowText(curProc.MainWindowHandle);

                //Добавлять в коллекцию только процессы, у которых Title не пустой (внимание: процесс может быть показан в таск листе, 
                //							но не иметь Title, в таком случае его добавлять не надо, 
                //							загадочным получается).
                if ((procName != "") && (procName != "Desktop"))
                {
                    processFilePath = Windows.GetModuleFileName((IntPtr)curProc.Id);

                    // The icon, lookup entry and list item are added together, and imageIndex
                    // advances only for added processes, so item N uses image N.
                    iconImageList.Images.Add(UnmanagedIcons.ExtractSmallIconFromFile(processFilePath));
                    _excludedApps.Add(processFilePath, procName);

                    ListViewItem lvi = new ListViewItem(procName);
                    lvi.ImageIndex = imageIndex;
                    // Gray marks an application whose path is already in the caller's exclusion
                    // list; the color is later the only test for whether the item may be selected.
                    if (exApps.FindByPath(processFilePath) != null)
                    {
                        lvi.ForeColor = Color.Gray;
                    }
                    processesListView.Items.Add(lvi);

                    imageIndex++;
                }
                curProc.Dispose();
            }

            
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.chooseApplicationLabel = new System.Windows.Forms.Label();
			this.processesListView = new System.Windows.Forms.ListView();
			this.processesColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.iconImageList = new System.Windows.Forms.ImageList();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.cancelMenuItem);
			this.mainMenu.MenuItems.Add(this.okMenuItem);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Cancel";
			this.cancelMenuItem.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Enabled = false;
			this.okMenuItem.Text = "OK";
			this.okMenuItem.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// chooseApplicationLabel
			// 
			this.chooseApplicationLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.chooseApplicationLabel.Location = new System.Drawing.Point(3, 10);
			this.chooseApplicationLabel.Name = "chooseApplicationLabel";
			this.chooseApplicationLabel.Size = new System.Drawing.Size(233, 32);
			this.chooseApplicationLabel.Text = "Choose application to be excluded (gray - already excluded):";
			// 
			// processesListView
			// 
			this.processesListView.Columns.Add(this.processesColumnHeader);
			this.processesListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.processesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.processesListView.Location = new System.Drawing.Point(0, 0);
			this.processesListView.Name = "processesListView";
			this.processesListView.Size = new System.Drawing.Size(240, 224);
			this.processesListView.SmallImageList = this.iconImageList;
			this.processesListView.TabIndex = 1;
			this.processesListView.View = System.Windows.Forms.View.SmallIcon;
			this.processesListView.SelectedIndexChanged += new System.EventHandler(this.processesListView_SelectedIndexChanged);
			// 
			// processesColumnHeader
			// 
			this.processesColumnHeader.Text = "Processes";
			this.processesColumnHeader.Width = 60;
			// 
			// iconImageList
			// 
			this.iconImageList.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chooseApplicationLabel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 44);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
			this.panel2.Controls.Add(this.processesListView);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 44);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 224);
			// 
			// TaskListForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu;
			this.Name = "TaskListForm";
			this.Text = "Task List";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion



        public ExcludedApplication GetSelectedProcess()
        {
            // Returns null when nothing is selected or the selection is gray; otherwise it looks
            // up the entry by the displayed title of the first selected item.
            if ((processesListView.SelectedIndices.Count != 0) &&
                        (processesListView.Items[processesListView.SelectedIndices[0]].ForeColor != Color.Gray))
            {
                return _excludedApps.FindByTitle(processesListView.Items[processesListView.SelectedIndices[0]].Text);
            }
            else
                return null;
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem cancelMenuItem;
        private System.Windows.Forms.Label chooseApplicationLabel;
        private System.Windows.Forms.MenuItem okMenuItem;
        private System.Windows.Forms.ListView processesListView;
        private System.Windows.Forms.ImageList iconImageList;

        private System.Windows.Forms.ColumnHeader processesColumnHeader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// OK and Cancel both close the form; only the flag they set tells the caller which one was
        /// chosen.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            _exit_OK = true;
            this.Close();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            _exit_OK = false;
            this.Close();
        }

        private void processesListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // OK is disabled first, then re-enabled only for a non-gray selection, matching the
            // test in GetSelectedProcess.
            okMenuItem.Enabled = false;
            if ((processesListView.SelectedIndices.Count != 0) &&
                        (processesListView.Items[processesListView.SelectedIndices[0]].ForeColor != Color.Gray))
            {
                okMenuItem.Enabled = true;
            }
        }

        private Boolean _exit_OK;
	}
}
