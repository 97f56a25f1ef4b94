using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartControls;

namespace Image_Selector
{
    partial class MainForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Selector si;
        private Panel panel;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private SmartBox smartBox1;

        private MyButton btnOpen;
        private MyButton btnRect;
        private MyButton myButton6;
        private MyButton myButton5;
        private MyButton btnMove;
        private MyButton myButton7;
        private Panel panelZoomTrack;
        private TrackBar tbZoom;
        private Panel panelZP_Bottom;
        private PictureBox pbZoomOut;
        private Panel panelZP_Top;
        private PictureBox pbZoomIn;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            this.panel = new System.Windows.Forms.Panel();
            this.myButton7 = new SmartControls.MyButton(this.components);
            this.myButton6 = new SmartControls.MyButton(this.components);
            this.myButton5 = new SmartControls.MyButton(this.components);
            this.btnMove = new SmartControls.MyButton(this.components);
            this.btnRect = new SmartControls.MyButton(this.components);
            this.btnOpen = new SmartControls.MyButton(this.components);
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            try
            {
                this.panelZoomTrack = new System.Windows.Forms.Panel();
                this.tbZoom = new System.Windows.Forms.TrackBar();
                this.panelZP_Bottom = new System.Windows.Forms.Panel();
                this.pbZoomOut = new System.Windows.Forms.PictureBox();
                this.panelZP_Top = new System.Windows.Forms.Panel();
                this.pbZoomIn = new System.Windows.Forms.PictureBox();
                this.succefulCreatedZomPanel = true;
            }
            catch (System.Exception)
            {
                this.succefulCreatedZomPanel = false;
            }
            
            this.smartBox1 = new SmartControls.SmartBox(this.components);
            this.panel.SuspendLayout();
            if(this.succefulCreatedZomPanel)
            {
                this.panelZoomTrack.SuspendLayout();
                this.panelZP_Bottom.SuspendLayout();
                this.panelZP_Top.SuspendLayout();
            }
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.myButton7);
            this.panel.Controls.Add(this.myButton6);
            this.panel.Controls.Add(this.myButton5);
            this.panel.Controls.Add(this.btnMove);
            this.panel.Controls.Add(this.btnRect);
            this.panel.Controls.Add(this.btnOpen);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 220);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(240, 48);
            // 
            // myButton7
            // 
            this.myButton7.BordurColor = System.Drawing.Color.Empty;
            this.myButton7.BordurHeight = 1;
            this.myButton7.CheckColor = System.Drawing.Color.Black;
            this.myButton7.Checked = false;
            this.myButton7.CheckImage = null;
            this.myButton7.Fixed = false;
            this.myButton7.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.myButton7.Image = ((System.Drawing.Image)(resources.GetObject("myButton7.Image")));
            this.myButton7.ImageAlign = SmartControls.Align.RightCenter;
            this.myButton7.Location = new System.Drawing.Point(199, 6);
            this.myButton7.Name = "myButton7";
            this.myButton7.Size = new System.Drawing.Size(32, 32);
            this.myButton7.TabIndex = 14;
            this.myButton7.Text = "View";
            this.myButton7.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton7.TextFormat = stringFormat1;
            this.myButton7.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton7.UnCheckColor = System.Drawing.SystemColors.Window;
            this.myButton7.Click += new System.EventHandler(this.myButton7_Click);
            // 
            // myButton6
            // 
            this.myButton6.BordurColor = System.Drawing.Color.Empty;
            this.myButton6.BordurHeight = 1;
            this.myButton6.CheckColor = System.Drawing.Color.Black;
            this.myButton6.Checked = false;
            this.myButton6.CheckImage = null;
            this.myButton6.Fixed = false;
            this.myButton6.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.myButton6.Image = ((System.Drawing.Image)(resources.GetObject("myButton6.Image")));
            this.myButton6.ImageAlign = SmartControls.Align.RightCenter;
            this.myButton6.Location = new System.Drawing.Point(161, 6);
            this.myButton6.Name = "myButton6";
            this.myButton6.Size = new System.Drawing.Size(32, 32);
            this.myButton6.TabIndex = 13;
            this.myButton6.Text = "Right";
            this.myButton6.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton6.TextFormat = stringFormat2;
            this.myButton6.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton6.UnCheckColor = System.Drawing.SystemColors.Window;
            this.myButton6.Click += new System.EventHandler(this.myButton6_Click);
            // 
            // myButton5
            // 
            this.myButton5.BordurColor = System.Drawing.Color.Empty;
            this.myButton5.BordurHeight = 1;
            this.myButton5.CheckColor = System.Drawing.Color.Black;
            this.myButton5.Checked = false;
            this.myButton5.CheckImage = null;
            this.myButton5.Fixed = false;
            this.myButton5.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.myButton5.Image = ((System.Drawing.Image)(resources.GetObject("myButton5.Image")));
            this.myButton5.ImageAlign = SmartControls.Align.RightCenter;
            this.myButton5.Location = new System.Drawing.Point(123, 6);
            this.myButton5.Name = "myButton5";
            this.myButton5.Size = new System.Drawing.Size(32, 32);
            this.myButton5.TabIndex = 12;
            this.myButton5.Text = "Left";
            this.myButton5.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton5.TextFormat = stringFormat3;
            this.myButton5.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.myButton5.UnCheckColor = System.Drawing.SystemColors.Window;
            this.myButton5.Click += new System.EventHandler(this.myButton5_Click);
            // 
            // btnMove
            // 
            this.btnMove.BordurColor = System.Drawing.Color.Empty;
            this.btnMove.BordurHeight = 1;
            this.btnMove.CheckColor = System.Drawing.Color.Black;
            this.btnMove.Checked = false;
            this.btnMove.CheckImage = null;
            this.btnMove.Fixed = true;
            this.btnMove.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.btnMove.Image = ((System.Drawing.Image)(resources.GetObject("myButton3.Image")));
            this.btnMove.ImageAlign = SmartControls.Align.RightCenter;
            this.btnMove.Location = new System.Drawing.Point(85, 6);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(32, 32);
            this.btnMove.TabIndex = 10;
            this.btnMove.Text = "Move";
            this.btnMove.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Far;
            this.btnMove.TextFormat = stringFormat4;
            this.btnMove.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.btnMove.UnCheckColor = System.Drawing.SystemColors.Window;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnRect
            // 
            this.btnRect.BordurColor = System.Drawing.Color.Empty;
            this.btnRect.BordurHeight = 1;
            this.btnRect.CheckColor = System.Drawing.Color.Black;
            this.btnRect.Checked = false;
            this.btnRect.CheckImage = null;
            this.btnRect.Fixed = true;
            this.btnRect.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.btnRect.Image = ((System.Drawing.Image)(resources.GetObject("myButton2.Image")));
            this.btnRect.ImageAlign = SmartControls.Align.RightCenter;
            this.btnRect.Location = new System.Drawing.Point(47, 6);
            this.btnRect.Name = "btnRect";
            this.btnRect.Size = new System.Drawing.Size(32, 32);
            this.btnRect.TabIndex = 9;
            this.btnRect.Text = "Rect";
            this.btnRect.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Far;
            this.btnRect.TextFormat = stringFormat5;
            this.btnRect.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.btnRect.UnCheckColor = System.Drawing.SystemColors.Window;
            this.btnRect.Click += new System.EventHandler(this.btnRect_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.BordurColor = System.Drawing.Color.Empty;
            this.btnOpen.BordurHeight = 1;
            this.btnOpen.CheckColor = System.Drawing.Color.Black;
            this.btnOpen.Checked = false;
            this.btnOpen.CheckImage = null;
            this.btnOpen.Fixed = false;
            this.btnOpen.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold);
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("myButton1.Image")));
            this.btnOpen.ImageAlign = SmartControls.Align.RightCenter;
            this.btnOpen.Location = new System.Drawing.Point(9, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(32, 32);
            this.btnOpen.TabIndex = 8;
            this.btnOpen.Text = "Open";
            this.btnOpen.TextAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Far;
            this.btnOpen.TextFormat = stringFormat6;
            this.btnOpen.TextLineAlignment = System.Drawing.StringAlignment.Far;
            this.btnOpen.UnCheckColor = System.Drawing.SystemColors.Window;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "ok";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "cancel";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // panelZoomTrack
            // 
            if (this.succefulCreatedZomPanel)
            {
                this.panelZoomTrack.Controls.Add(this.tbZoom);
                this.panelZoomTrack.Controls.Add(this.panelZP_Bottom);
                this.panelZoomTrack.Controls.Add(this.panelZP_Top);
                this.panelZoomTrack.Dock = System.Windows.Forms.DockStyle.Right;
                this.panelZoomTrack.Location = new System.Drawing.Point(217, 0);
                this.panelZoomTrack.Name = "panelZoomTrack";
                this.panelZoomTrack.Size = new System.Drawing.Size(23, 220);
                // 
                // tbZoom
                // 
                this.tbZoom.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tbZoom.Location = new System.Drawing.Point(0, 16);
                this.tbZoom.Maximum = 248;
                this.tbZoom.Name = "tbZoom";
                this.tbZoom.Orientation = System.Windows.Forms.Orientation.Vertical;
                this.tbZoom.Size = new System.Drawing.Size(23, 188);
                this.tbZoom.TabIndex = 5;
                this.tbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
                this.tbZoom.Value = 48;
                this.tbZoom.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
                // 
                // panelZP_Bottom
                // 
                this.panelZP_Bottom.Controls.Add(this.pbZoomOut);
                this.panelZP_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panelZP_Bottom.Location = new System.Drawing.Point(0, 204);
                this.panelZP_Bottom.Name = "panelZP_Bottom";
                this.panelZP_Bottom.Size = new System.Drawing.Size(23, 16);
                // 
                // pbZoomOut
                // 
                this.pbZoomOut.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pbZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("pbZoomOut.Image")));
                this.pbZoomOut.Location = new System.Drawing.Point(0, 0);
                this.pbZoomOut.Name = "pbZoomOut";
                this.pbZoomOut.Size = new System.Drawing.Size(23, 16);
                this.pbZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                // 
                // panelZP_Top
                // 
                this.panelZP_Top.Controls.Add(this.pbZoomIn);
                this.panelZP_Top.Dock = System.Windows.Forms.DockStyle.Top;
                this.panelZP_Top.Location = new System.Drawing.Point(0, 0);
                this.panelZP_Top.Name = "panelZP_Top";
                this.panelZP_Top.Size = new System.Drawing.Size(23, 16);                
                // 
                // pbZoomIn
                // 
                this.pbZoomIn.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pbZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("pbZoomIn.Image")));
                this.pbZoomIn.Location = new System.Drawing.Point(0, 0);
                this.pbZoomIn.Name = "pbZoomIn";
                this.pbZoomIn.Size = new System.Drawing.Size(23, 16);
                this.pbZoomIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            }
            
            // 
            // smartBox1
            // 
            this.smartBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smartBox1.Location = new System.Drawing.Point(0, 0);
            this.smartBox1.Name = "smartBox1";
            this.smartBox1.Size = new System.Drawing.Size(240, 220);
            this.smartBox1.TabIndex = 2;
            this.smartBox1.Text = "smartBox1";
            this.smartBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.smartBox1_MouseDown);
            this.smartBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.smartBox1_MouseMove);
            this.smartBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.Selector_Paint);
            this.smartBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.smartBox1_MouseUp);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            if(this.succefulCreatedZomPanel)
            {
                this.Controls.Add(this.panelZoomTrack);
            }
            this.Controls.Add(this.smartBox1);
            this.Controls.Add(this.panel);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Selector";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Selector_KeyDown);
            this.panel.ResumeLayout(false);
            if (this.succefulCreatedZomPanel)
            {
                this.panelZoomTrack.ResumeLayout(false);
                this.panelZP_Bottom.ResumeLayout(false);
                this.panelZP_Top.ResumeLayout(false);
            }
            this.ResumeLayout(false);

        }

        #endregion
    }
}
