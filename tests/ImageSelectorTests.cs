/*
 * Drives the image selector form through its private click and mouse handlers on a 40 by 20
 * picture of four coloured quadrants, then checks the image the Selector holds after OK or Cancel.
 * Open shows the form and answers its file dialog with the picture, and Drag sends one down, move
 * and up. Colours are compared as ARGB, so each corner of the result shows which quadrant it came
 * from and how it was turned.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Image_Selector;
using Xunit;

public class ImageSelectorTests
{
    /// <summary>
    /// A 40x20 picture: red and blue above, green and yellow below.
    /// </summary>
    static string Picture()
    {
        string file = Path.Combine(Suite.NewFolder("pictures"), "quadrants.png");
        using (Bitmap bitmap = new Bitmap(40, 20))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.FillRectangle(Brushes.Red, 0, 0, 20, 10);
            graphics.FillRectangle(Brushes.Blue, 20, 0, 20, 10);
            graphics.FillRectangle(Brushes.Lime, 0, 10, 20, 10);
            graphics.FillRectangle(Brushes.Yellow, 20, 10, 20, 10);
            bitmap.Save(file, ImageFormat.Png);
        }
        return file;
    }

    static MainForm Open(Selector selector)
    {
        MainForm form = new MainForm(selector);
        form.Show();
        string picture = Picture();
        using (Modal.Answer(Modal.Choose(picture)))
            Private.Call(form, "btnOpen_Click");
        return form;
    }

    static void Drag(MainForm form, int fromX, int fromY, int toX, int toY)
    {
        // One move event between down and up, so the handlers must work from the end point alone.
        Mouse(form, "smartBox1_MouseDown", fromX, fromY);
        Mouse(form, "smartBox1_MouseMove", toX, toY);
        Mouse(form, "smartBox1_MouseUp", toX, toY);
    }

    static void Mouse(MainForm form, string handler, int x, int y)
    {
        MethodInfo method = typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
        method.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    static int Argb(Image image, int x, int y)
    {
        return ((Bitmap)image).GetPixel(x, y).ToArgb();
    }

    [Fact]
    public void OkHandsBackTheAreaUnderTheFrameAtTheImagesPixels()
    {
        Selector selector = new Selector();
        using (MainForm form = Open(selector))
        {
            // At track value 98 the zoom reads 2, to three decimals.
            Private.Field<TrackBar>(form, "tbZoom").Value = 98;
            Assert.Equal(2f, selector.ZoomIs, 3);
            Drag(form, 0, 0, 10, 4);
            Private.Call(form, "btnRect_Click");
            // A frame of 32 by 16 screen pixels at zoom 2 covers the 16 by 8 image pixels asserted
            // below; all of it must lie in the blue quadrant for the corner checks to pass.
            Drag(form, 52, 6, 84, 22);
            Private.Call(form, "menuItem1_Click");
            // OK sets DialogResult to Yes and stores the selection in selector.img.
            Assert.Equal(DialogResult.Yes, form.DialogResult);
        }
        Assert.Equal(new Size(16, 8), selector.img.Size);
        Assert.Equal(Color.Blue.ToArgb(), Argb(selector.img, 0, 0));
        Assert.Equal(Color.Blue.ToArgb(), Argb(selector.img, 15, 7));
    }

    [Fact]
    public void ZoomToolAndQuarterTurnsWithoutAFrameHandBackTheWholeImage()
    {
        Selector selector = new Selector();
        using (MainForm form = Open(selector))
        {
            Private.Call(form, "myButton4_Click");
            // With the zoom tool, a 100-pixel drag upward brings the zoom to about 2, and the
            // track bar follows.
            Drag(form, 100, 150, 100, 50);
            Assert.InRange(selector.ZoomIs, 1.95f, 2.05f);
            Assert.InRange(Private.Field<TrackBar>(form, "tbZoom").Value, 96, 98);

            // One turn gives a 20 by 40 image with green at top left and red at top right, a
            // clockwise quarter turn of the picture.
            Private.Call(form, "myButton6_Click");
            Private.Call(form, "menuItem1_Click");
            Assert.Equal(new Size(20, 40), selector.img.Size);
            Assert.Equal(Color.Lime.ToArgb(), Argb(selector.img, 0, 0));
            Assert.Equal(Color.Red.ToArgb(), Argb(selector.img, 19, 0));

            // Two turns the other way leave one counter-clockwise turn, moving blue from top right
            // to top left; OK can be pressed again to take the new image.
            Private.Call(form, "myButton5_Click");
            Private.Call(form, "myButton5_Click");
            Private.Call(form, "menuItem1_Click");
            Assert.Equal(Color.Blue.ToArgb(), Argb(selector.img, 0, 0));
        }
    }

    [Fact]
    public void CancelHandsBackNothing()
    {
        Selector selector = new Selector();
        using (MainForm form = Open(selector))
        {
            // Cancel leaves DialogResult OK, not Yes, and img null.
            Private.Call(form, "menuItem2_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        Assert.Null(selector.img);
    }
}
