using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonDialog
{
    /// <summary>
    /// Picks a colour by its red, green and blue, with a preview; OK keeps it.
    /// </summary>
    public class ColorDialog : Form
    {
        private readonly TrackBar[] trackBars = new TrackBar[3];
        private readonly Panel previewPanel = new Panel();

        public ColorDialog(Color color)
        {
            Text = "Color";
            ClientSize = new Size(240, 268);
            MinimizeBox = false;

            string[] names = { "Red", "Green", "Blue" };
            int[] values = { color.R, color.G, color.B };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Name = names[i].ToLower() + "Label", Text = names[i] + ":", Location = new Point(4, 14 + i * 50), Size = new Size(48, 18) });
                trackBars[i] = new TrackBar { Maximum = 255, Value = values[i], TickStyle = TickStyle.None, Location = new Point(52, 4 + i * 50), Size = new Size(184, 45) };
                trackBars[i].ValueChanged += delegate { previewPanel.BackColor = SelectedColor; };
                Controls.Add(trackBars[i]);
            }
            previewPanel.BorderStyle = BorderStyle.FixedSingle;
            previewPanel.Location = new Point(4, 160);
            previewPanel.Size = new Size(232, 60);
            previewPanel.BackColor = SelectedColor;
            Controls.Add(previewPanel);

            MenuItem cancelMenuItem = new MenuItem("Cancel", delegate { DialogResult = DialogResult.Cancel; });
            MenuItem okMenuItem = new MenuItem("OK", delegate { DialogResult = DialogResult.OK; });
            Menu = new MainMenu(new MenuItem[] { cancelMenuItem, okMenuItem });
        }

        public Color SelectedColor
        {
            get { return Color.FromArgb(trackBars[0].Value, trackBars[1].Value, trackBars[2].Value); }
        }
    }
}
