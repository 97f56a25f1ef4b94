namespace Image_Selector.Interface
{
    /// <summary>
    /// Creates the object that does the image work.
    /// </summary>
    public interface IImageEditorFactory
    {
        //CreateImageEditor создает объект для работы над изображением
        IImageEditor CreateImageEditor(); 
    }
}
