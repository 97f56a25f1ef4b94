/*
 * Scales an image to fit a target size without changing its proportions, and centres it on a new
 * bitmap of that size. The stored image, a passed image and an image loaded from a file all go
 * through the three-argument Exec. Dispose releases only the stored image. The caller owns each
 * returned thumbnail.
 */
using System.Drawing;
using Image_Selector.Interface;

namespace Image_Selector
{
    /// <summary>
    /// Makes preview thumbnails: the image scaled to fit the target, kept in proportion and
    /// centred on it.
    /// </summary>
    public class ImageEditor : IImageEditor
    {
        private Image current;

        public ImageEditor(Image current)
        {
            this.current = current;
        }

        public Image Exec(int targetWidht, int targetHeight)
        {
            return Exec(targetWidht, targetHeight, current);
        }

        public Image Exec(int targetWidht, int targetHeight, Image sourceImage)
        {
            Bitmap thumbnail = new Bitmap(targetWidht, targetHeight);
            // The smaller ratio makes the whole image fit. A 400x200 source into 100x100 gives
            // scale 0.25, so it is drawn 100x50 at (0, 25), and the bands above and below stay
            // undrawn.
            float scale = System.Math.Min((float)targetWidht / sourceImage.Width, (float)targetHeight / sourceImage.Height);
            float width = sourceImage.Width * scale, height = sourceImage.Height * scale;
            using (Graphics graphics = Graphics.FromImage(thumbnail))
                graphics.DrawImage(sourceImage, (targetWidht - width) / 2, (targetHeight - height) / 2, width, height);
            return thumbnail;
        }

        public Image Exec(string fileName, int targetWidht, int targetHeight)
        {
            // The loaded file is disposed as soon as the thumbnail is drawn, since the thumbnail
            // is a separate bitmap.
            using (Image image = Image.FromFile(fileName))
                return Exec(targetWidht, targetHeight, image);
        }

        public void Dispose()
        {
            if (current != null)
                current.Dispose();
            current = null;
        }
    }
}
