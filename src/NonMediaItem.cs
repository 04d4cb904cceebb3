namespace RenameMe
{
    // SKELETON: to be written (issue 3)
    public class NonMediaItem : MediaItem
    {
        public NonMediaItem(string filePath) : base(filePath) { }
    }
}
