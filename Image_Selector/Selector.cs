using System;
using System.Drawing;
using System.Windows.Forms;

namespace Image_Selector
{
    /// <summary>
    /// The selection dialog's work: the image shown on the drawing surface at a zoom and an
    /// offset, and the frame (Ramka) drawn over it. After OK, img holds the area under the frame
    /// at the image's own pixels, or the whole image when there is no frame.
    /// </summary>
    public class Selector
    {
        public Image img;
        public ToolImageEditor tool;

        private Bitmap image;
        private float zoom = 1f;
        private PointF offset;
        private Ramka ramka;
        private Point lastPoint;
        private Control surface;
        private Form form;

        public float ZoomIs
        {
            get { return zoom; }
        }

        public void SetFormElement(Control surface, Form form)
        {
            this.surface = surface;
            this.form = form;
        }

        /// <summary>
        /// Opens an image through the select dialog, at zoom 1 and without a frame.
        /// </summary>
        public void LoadImage()
        {
            SelectDialog.SelectDialog dialog = new SelectDialog.SelectDialog();
            dialog.OpenDialog = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dialog.Filters = new string[] { "*.bmp", "*.jpg", "*.jpeg", "*.png", "*.gif" };
            if (dialog.ShowDialog(form) != DialogResult.OK)
                return;
            using (Image file = Image.FromFile(dialog.SelectedName))
                image = new Bitmap(file);
            zoom = 1f;
            offset = PointF.Empty;
            ClearFrame();
        }

        /// <summary>
        /// Zooms about the image's top left corner.
        /// </summary>
        public void Zoming(float newZoom)
        {
            zoom = newZoom;
        }

        /// <summary>
        /// Turns the image by a 1/parts turn (4: a quarter), to the left or to the right; the
        /// frame goes, as it no longer covers the same area.
        /// </summary>
        public void Rotate(int parts, bool left)
        {
            if (image == null)
                return;
            for (int quarter = 0; quarter < 4 / parts; quarter++)
                image.RotateFlip(left ? RotateFlipType.Rotate270FlipNone : RotateFlipType.Rotate90FlipNone);
            ClearFrame();
        }

        public void Paint(Graphics graphics)
        {
            graphics.Clear(surface.BackColor);
            if (image != null)
                graphics.DrawImage(image, offset.X, offset.Y, image.Width * zoom, image.Height * zoom);
            if (ramka != null)
                ramka.Paint(graphics);
        }

        public void MouseDown(MouseEventArgs e)
        {
            lastPoint = e.Location;
            if (tool == ToolImageEditor.Edit)
            {
                ClearFrame();
                ramka = new Ramka();
                ramka.SetLocation(e.X, e.Y);
            }
        }

        /// <summary>
        /// Move drags the image, Edit stretches the frame, Zoom zooms in dragging up and out
        /// dragging down, between 0.04 and 5.
        /// </summary>
        public void MouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (tool == ToolImageEditor.Move)
                offset = new PointF(offset.X + e.X - lastPoint.X, offset.Y + e.Y - lastPoint.Y);
            else if (tool == ToolImageEditor.Edit && ramka != null)
                ramka.Resaze(e.X, e.Y);
            else if (tool == ToolImageEditor.Zoom)
                zoom = Math.Max(0.04f, Math.Min(5f, zoom * (float)Math.Pow(2, (lastPoint.Y - e.Y) / 100.0)));
            lastPoint = e.Location;
        }

        public void MouseUp(MouseEventArgs e)
        {
            if (ramka != null && (ramka.rectangle.Width == 0 || ramka.rectangle.Height == 0))
                ClearFrame();
        }

        /// <summary>
        /// The area under the frame, cut from the image at its own pixels; the whole image when
        /// there is no frame; null without an image or when the frame lies beside it.
        /// </summary>
        public Image GetPictue()
        {
            if (image == null)
                return null;
            Rectangle area = new Rectangle(0, 0, image.Width, image.Height);
            if (ramka != null)
            {
                Rectangle frame = ramka.rectangle;
                area.Intersect(Rectangle.FromLTRB(
                    (int)Math.Round((frame.Left - offset.X) / zoom), (int)Math.Round((frame.Top - offset.Y) / zoom),
                    (int)Math.Round((frame.Right - offset.X) / zoom), (int)Math.Round((frame.Bottom - offset.Y) / zoom)));
            }
            if (area.Width <= 0 || area.Height <= 0)
                return null;
            return image.Clone(area, image.PixelFormat);
        }

        /// <summary>
        /// Shows the chosen area fitted to the screen until Back is tapped.
        /// </summary>
        public void Prew()
        {
            Image picture = GetPictue();
            if (picture == null)
                return;
            using (Form preview = new Form())
            using (ImageEditor editor = new ImageEditor(picture))
            {
                preview.Text = form.Text;
                preview.ClientSize = form.ClientSize;
                preview.Menu = new MainMenu(new MenuItem[] { new MenuItem("Back", delegate { preview.Close(); }) });
                PictureBox box = new PictureBox();
                box.Dock = DockStyle.Fill;
                box.Image = editor.Exec(preview.ClientSize.Width, preview.ClientSize.Height);
                preview.Controls.Add(box);
                preview.ShowDialog(form);
                box.Image.Dispose();
            }
        }

        private void ClearFrame()
        {
            if (ramka != null)
                ramka.Dispose();
            ramka = null;
        }
    }
}
