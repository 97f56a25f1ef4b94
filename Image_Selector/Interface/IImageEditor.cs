using System;
using System.Drawing;

namespace Image_Selector.Interface
{
    /// <summary>
    /// Builds preview thumbnails fitted to a target size, from the current image, a given image or
    /// a file.
    /// </summary>
    public interface IImageEditor : IDisposable
    {
        // Exec создает эскиз изображения рапределенный по целевой поверхности
        // для целей предварительного просмотра
        Image Exec(int targetWidht, int targetHeight);
        // Image Exec(int targetWidht, int targetHeight, Image sourceImage) создание эскиза на основе переданного изображения
        Image Exec(int targetWidht, int targetHeight, Image sourceImage);
        // Image Exec(string fileName, int widht, int hight) созданеия эскиза на основе изоображения загруженного из файла
        Image Exec(string fileName, int targetWidht, int targetHeight);
    }
}
