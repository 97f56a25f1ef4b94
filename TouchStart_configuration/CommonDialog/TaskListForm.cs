/*
 * Builds a dialog that lists running programs with a titled top-level window, each shown with its
 * icon and title, and returns the one the user picks. The constructor has EnumWindows feed every
 * top-level window handle into _hwndList through EnumWindowsProc, then reduces those handles to
 * distinct process ids. For each process with a usable title, it adds an icon and a list row
 * whenever _apps.Add accepts the executable path. On close, unless Cancel was chosen, the selected
 * row index picks the matching _apps entry as Result; otherwise Result stays null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using l10n;
using TouchCommanderEnviromentConfig;
using PInvokeLibrary;
using TouchControl_configuration;

namespace CommonDialog
{
    public class TaskListForm : Form
    {
        List<IntPtr> _hwndList = new List<IntPtr>();
        ExcludedApplications _apps = new ExcludedApplications();
        private ExcludedApplication _result;
        public ExcludedApplication Result { get { return _result; } }

        public TaskListForm()
        {
            InitializeComponent();
            l10n.Localization l = new l10n.Localization("TouchTaskManager-Configuration", TouchCommanderSuiteEnviroments.CreateSuiteInfo());
            l.TranslateAllControls(this);

            int width = Screen.PrimaryScreen.Bounds.Width;
            // Only screen widths of exactly 640 or 480 switch to 32x32 icons; every other width
            // keeps the 16x16 size set in InitializeComponent.
            bool isSmallWidth = width == 640 || width == 480;
            if (isSmallWidth)
            {
                iconImageList.ImageSize = new Size(32, 32);
            }
            List<uint> pids = this.GetProcessesID();
            int imageIndex = 0;
            foreach (uint pid in pids)
            {
                Process p = Process.GetProcessById((int)pid);
                string title = Windows.GetWindowText(p.MainWindowHandle);
                // Windows with an empty title or titled "Desktop" are skipped entirely, and so is a
                // program whose path _apps already holds. The image list, _apps and the list view
                // items therefore grow in step, so item N, image N and _apps.ExApps[N] all describe
                // the same program.
                if (title != "" && title != "Desktop")
                {
                    string path = Windows.GetModuleFileName(new IntPtr(p.Id));
                    if (_apps.Add(path, title))
                    {
                        iconImageList.Images.Add(UnmanagedIcons.ExtractSmallIconFromFile(path));
                        ListViewItem item = new ListViewItem(title);
                        item.ImageIndex = imageIndex;
                        this.tasksListView.Items.Add(item);
                        imageIndex++;
                    }
                }
                // Each Process is disposed inside the loop, whether or not its window was listed.
                p.Dispose();
            }
        }

        /// <summary>
        /// Returning nonzero tells EnumWindows to keep going, so every top-level handle is
        /// collected; lParam is ignored.
        /// </summary>
        public uint EnumWindowsProc(IntPtr hwnd, uint lParam)
        {
            this._hwndList.Add(hwnd);
            return 1;
        }

        /// <summary>
        /// Turns the collected window handles into process ids with duplicates removed, keeping the
        /// order in which each id was first seen; for windows owned by pids 12, 40, 12 the result
        /// is [12, 40].
        /// </summary>
        List<uint> GetProcessesID()
        {
            // Clearing first keeps handles from an earlier call from leaking into this one.
            this._hwndList.Clear();
            Windows.EnumWindows(new Windows.EnumWindowsProc(this.EnumWindowsProc), 0);

            List<uint> l = new List<uint>();
            foreach (IntPtr hwnd in this._hwndList)
            {
                uint pid = 0;
                Windows.GetWindowThreadProcessId(hwnd, ref pid);
                bool isExists = false;
                // A linear scan of the ids gathered so far serves as the duplicate check.
                foreach (uint pid2 in l)
                {
                    if (pid2 == pid)
                    {
                        isExists = true;
                        break;
                    }
                }
                if (!isExists)
                {
                    l.Add(pid);
                }
            }
            return l;
        }

        private MainMenu mainMenu1;
        private MenuItem cancelMenuItem;
        private MenuItem okMenuItem;
        private Label currentTasksLabel;
        private ImageList iconImageList;
        private ListView tasksListView;
        private ColumnHeader processesColumnHeader;

        private void TaskListForm_Closing(object sender, CancelEventArgs e)
        {
            // Only the Cancel menu item sets cancelClicked, so both OK and any other way of
            // closing the form take the current selection.
            if (!cancelClicked)
            {
                // With nothing selected, _result keeps its previous value, which is null unless
                // set before.
                if (this.tasksListView.SelectedIndices.Count > 0 && this.tasksListView.SelectedIndices[0] != -1)
                {
                    // The row index can be used directly as an _apps index because rows are added
                    // only when _apps.Add succeeds.
                    _result = this._apps.ExApps[this.tasksListView.SelectedIndices[0]];
                }
            }
        }

        private bool cancelClicked;

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because Close raises Closing, which reads it.
            cancelClicked = true;
            this.Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void processesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cancelMenuItem = new System.Windows.Forms.MenuItem();
            this.okMenuItem = new System.Windows.Forms.MenuItem();
            this.currentTasksLabel = new System.Windows.Forms.Label();
            this.iconImageList = new System.Windows.Forms.ImageList();
            this.tasksListView = new System.Windows.Forms.ListView();
            this.processesColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.cancelMenuItem);
            this.mainMenu1.MenuItems.Add(this.okMenuItem);
            // 
            // cancelMenuItem
            // 
            this.cancelMenuItem.Text = "Cancel";
            this.cancelMenuItem.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // okMenuItem
            // 
            this.okMenuItem.Text = "OK";
            this.okMenuItem.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // currentTasksLabel
            // 
            this.currentTasksLabel.Location = new System.Drawing.Point(4, 4);
            this.currentTasksLabel.Name = "currentTasksLabel";
            this.currentTasksLabel.Size = new System.Drawing.Size(233, 20);
            this.currentTasksLabel.Text = "Current Tasks:";
            // 
            // iconImageList
            // 
            this.iconImageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // tasksListView
            // 
            this.tasksListView.Columns.Add(this.processesColumnHeader);
            this.tasksListView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tasksListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tasksListView.Location = new System.Drawing.Point(0, 27);
            this.tasksListView.Name = "tasksListView";
            this.tasksListView.Size = new System.Drawing.Size(240, 241);
            this.tasksListView.SmallImageList = this.iconImageList;
            this.tasksListView.TabIndex = 3;
            this.tasksListView.View = System.Windows.Forms.View.SmallIcon;
            // 
            // processesColumnHeader
            // 
            this.processesColumnHeader.Text = "Processes";
            this.processesColumnHeader.Width = 60;
            // 
            // TaskListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tasksListView);
            this.Controls.Add(this.currentTasksLabel);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "TaskListForm";
            this.Text = "Task List";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TaskListForm_Closing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
