using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Image_Selector;

// Shows the image selection dialog and saves the area that OK hands back to the PNG file named on
// the command line: ImageSelector <file.png>
class Program
{
    static int Main(string[] args)
    {
        Selector selector = new Selector();
        using (MainForm form = new MainForm(selector))
        {
            if (form.ShowDialog() != DialogResult.Yes || selector.img == null)
            {
                Console.WriteLine("Nothing chosen.");
                return 1;
            }
        }
        selector.img.Save(args[0], ImageFormat.Png);
        Console.WriteLine("Saved {0}x{1} to {2}", selector.img.Width, selector.img.Height, args[0]);
        return 0;
    }
}
