/*
 * Runs the image selection dialog. Mouse, paint, button and zoom track bar events go to one shared
 * Selector, which keeps the image and the active tool. After each change smartBox1 is invalidated,
 * so it repaints through Selector.Paint. The track bar maps to zoom by value * 0.02 + 0.04, which
 * gives 0.04 to 5.0 over 0..248.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SmartControls;

namespace Image_Selector
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by InitializeComponent; false means the zoom panel controls were not created and
        /// were left out of the form.
        /// </summary>
        private bool succefulCreatedZomPanel;
        public MainForm(object e)
        {
            InitializeComponent();
            // The argument must be a Selector, or the cast throws InvalidCastException; it is
            // bound to smartBox1 and this form before the Move tool becomes the default.
            si = (Selector)e;
            si.SetFormElement(smartBox1,this);
            si.tool = ToolImageEditor.Move;
            btnMove.Checked = true;
            btnMove.Invalidate();
        }

        private void Selector_KeyDown(object sender, KeyEventArgs e)
        {                      
        }

        private void Selector_Paint(object sender, PaintEventArgs e)
        {
            si.Paint(e.Graphics);
        }

        private void smartBox1_MouseDown(object sender, MouseEventArgs e)
        {
            si.MouseDown(e);
            smartBox1.Invalidate();             
        }
        private void smartBox1_MouseMove(object sender, MouseEventArgs e)
        {
            si.MouseMove(e);
            if (si.tool==ToolImageEditor.Zoom)
                tbZoom.Value = (int)((si.ZoomIs - 0.04) / 0.02);
            smartBox1.Invalidate();              
        }
        private void smartBox1_MouseUp(object sender, MouseEventArgs e)
        {
            si.MouseUp(e);            
            smartBox1.Invalidate();             
        }
        private void menuItem2_Click(object sender, EventArgs e)
        {
            // The cancel item reports OK, while the ok item reports Yes after storing the picture
            // in si.img, so a caller detects acceptance by Yes.
            DialogResult = System.Windows.Forms.DialogResult.OK;  
        }
        private void menuItem1_Click(object sender, EventArgs e)
        {
            si.img = si.GetPictue();            
            DialogResult = System.Windows.Forms.DialogResult.Yes;  
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            si.LoadImage();
            smartBox1.Invalidate();
            // 48 maps back to zoom 48 * 0.02 + 0.04 = 1.0; ValueChanged fires only if the value
            // was different.
            tbZoom.Value = 48;
        }

        private void btnRect_Click(object sender, EventArgs e)
        {
            si.tool = ToolImageEditor.Edit;
            btnRect.Checked       = true;
            btnMove.Checked       = false; btnMove.Invalidate();
        }
        private void btnMove_Click(object sender, EventArgs e)
        {
            si.tool = ToolImageEditor.Move;
            btnRect.Checked       = false;            
            btnMove.Checked       = true;            
        }

        private void myButton4_Click(object sender, EventArgs e)
        {
            si.tool = ToolImageEditor.Zoom;
            btnRect.Checked       = false;
            btnOpen.Checked       = false;            
            btnMove.Checked       = false;
        }

        private void myButton5_Click(object sender, EventArgs e)
        {
            si.Rotate(4, true); smartBox1.Invalidate();    
        }

        private void myButton6_Click(object sender, EventArgs e)
        {
            si.Rotate(4, false); smartBox1.Invalidate();  
        }

        private void myButton7_Click(object sender, EventArgs e)
        {
            si.Prew();
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
                Close();          
            smartBox1.Invalidate();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            si.Zoming(tbZoom.Value * 0.02f + 0.04f);
            smartBox1.Invalidate();      
        }
    }
}
