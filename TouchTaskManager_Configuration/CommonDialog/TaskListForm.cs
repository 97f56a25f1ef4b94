/*
 * Builds a dialog that lists running programs that have a titled top-level window, one entry per
 * executable path with its small icon, and hands back the one the user picks as an
 * ExcludedApplication. The constructor calls GetProcessesID, which has EnumWindows fill _hwndList
 * through EnumWindowsProc and then reduces those handles to distinct process IDs. Each process
 * whose main window has a usable title is offered to _apps; only when _apps accepts it are an icon
 * and a list item added. List item N therefore matches _apps.ExApps[N], and TaskListForm_Closing
 * relies on that to set Result unless Cancel was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using l10n;
using PInvokeLibrary;
using TouchCommanderEnviromentConfig;
using TouchControl_configuration;

namespace CommonDialog
{
    /// <summary>
    /// Dialog for showing a list of currently running tasks
    /// </summary>
    public class TaskListForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem cancelMenuItem;
        private System.Windows.Forms.MenuItem okMenuItem;
        private System.Windows.Forms.Label currentTasksLabel;
        private System.Windows.Forms.ImageList iconImageList;
        private System.Windows.Forms.ListView tasksListView;
        private System.Windows.Forms.ColumnHeader processesColumnHeader;
        /// <summary>
        /// The selected task
        /// </summary>
        private ExcludedApplication _result;
        /// <summary>
        /// Set only by the Cancel menu item; it stops TaskListForm_Closing from recording a
        /// selection.
        /// </summary>
        private bool cancelClicked;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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

        /// <summary>
        /// The selected task
        /// </summary>
        public ExcludedApplication Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Filled by EnumWindowsProc while EnumWindows runs, then read by GetProcessesID.
        /// </summary>
        List<IntPtr> _hwndList = new List<IntPtr>();
        /// <summary>
        /// Holds one entry per list item, in the same order, so a selected index can be looked up
        /// in ExApps directly.
        /// </summary>
        private ExcludedApplications _apps = new ExcludedApplications();

        /// <summary>
        /// Constructor that initializes the task list to display
        /// </summary>
        public TaskListForm()
        {
            #region localizations
            InitializeComponent();
            l10n.Localization loc = new Localization("TouchTaskManager-Configuration", TouchCommanderSuiteEnviroments.CreateSuiteInfo());
            loc.TranslateAllControls(this);
            int screenWidth = Screen.PrimaryScreen.Bounds.Width;
            // When the primary screen is 480 or 640 pixels wide, icons are 32x32 instead of the
            // 16x16 set in InitializeComponent; this runs before any image is added below.
            bool isSmallQVGA = (screenWidth == 640 || screenWidth == 480);
            if (isSmallQVGA)
            {
                this.iconImageList.ImageSize = new System.Drawing.Size(32, 32);
            }
            #endregion

            List<uint> processIDList = GetProcessesID();
            // Counts only the programs actually added, so it is both the next image index and the
            // next item index: the third accepted program gets image 2 and ImageIndex 2.
            int i = 0;
            foreach (uint pid in processIDList)
            {
                Process p = Process.GetProcessById((int)pid);
                // Windows without a title are skipped, which drops most background processes.
                string windowTitle = Windows.GetWindowText(p.MainWindowHandle);

                //"Desktop"というのはPlatformNEWでありえるので，避けるようにする
                if (windowTitle != "" && windowTitle != "Desktop")
                {
                    // The path returned here is what _apps compares to tell programs apart.
                    string filename = Windows.GetModuleFileName((IntPtr)p.Id);

                    // A program whose path _apps already holds is not listed again, so item N
                    // stays _apps.ExApps[N].
                    if (_apps.Add(filename, windowTitle))
                    {
                        this.iconImageList.Images.Add(UnmanagedIcons.ExtractSmallIconFromFile(filename));
                        System.Windows.Forms.ListViewItem item = new ListViewItem(windowTitle);
                        item.ImageIndex = i;
                        this.tasksListView.Items.Add(item);

                        i++;
                    }
                }
                // Releases the Process object on every pass, whether or not the program was
                // listed.
                p.Dispose();
            }
        }

        /// <summary>
        /// Callback function EnumWindows uses for returning window handles
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        public uint EnumWindowsProc(IntPtr hwnd, uint lParam)
        {
            // Each handle is appended in enumeration order; returning nonzero tells EnumWindows to
            // go on to the next window.
            _hwndList.Add(hwnd);
            return 1;
        }

        /// <summary>
        /// Gets the window handles of all top level windows and converts them
        /// to process id's
        /// </summary>
        /// <returns>process id's of running processes</returns>
        private List<uint> GetProcessesID()
        {
            // Cleared first so handles from an earlier call are not counted again.
            _hwndList.Clear();

            // EnumWindows calls EnumWindowsProc once per top-level window before it returns, so
            // _hwndList is complete after this line.
            Windows.EnumWindows(new Windows.EnumWindowsProc(this.EnumWindowsProc), 0);

            List<uint> processIDList = new List<uint>();

            foreach (IntPtr hwnd in _hwndList)
            {
                uint processID = 0;
                // Several windows can belong to one process, so many handles may map to the same
                // ID.
                Windows.GetWindowThreadProcessId(hwnd, ref processID);

                //configurationの時から重複して出るスタートボタンを除去する
                bool repeated = false;
                // Linear scan keeps the first occurrence and its order: handles from processes 5,
                // 7, 5 give the list 5, 7.
                foreach (uint pid in processIDList)
                {
                    if (pid == processID)
                    {
                        repeated = true;
                        break;
                    }
                }
                if (!repeated)
                {
                    processIDList.Add(processID);
                }
            }

            return processIDList;
        }

        private void TaskListForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Also runs when the form is closed by OK or any other way, so only Cancel leaves
            // Result null; with no selection it stays null too.
            if (!this.cancelClicked && this.tasksListView.SelectedIndices.Count > 0 && this.tasksListView.SelectedIndices[0] != -1)
            {
                // The selected index is valid in ExApps because items and entries were added in
                // step in the constructor.
                _result = _apps.ExApps[this.tasksListView.SelectedIndices[0]];
            }
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Must be set before Close, because Close raises Closing synchronously and the handler
            // reads this flag.
            this.cancelClicked = true;

            this.Close();
        }

        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            // OK only closes; TaskListForm_Closing picks up the selection.
            this.Close();
        }

        private void processesListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
        }
    }
}
