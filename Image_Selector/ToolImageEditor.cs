namespace Image_Selector
{
    /// <summary>
    /// What a drag on the image does: move it, draw the selection frame, or zoom.
    /// </summary>
    public enum ToolImageEditor
    {
        Move,
        Edit,
        Zoom
    }
}
