namespace RenameMe
{
    /// <summary>
    /// A file of the extra (規定外) extensions. Its metadata is not read, so it takes the write
    /// time where ApplyFileTimestamp is on.
    /// </summary>
    public class NonMediaItem : MediaItem
    {
        public NonMediaItem(string filePath) : base(filePath) { }

        protected override void HeaderCheck()
        {
            CreationTimeCheck();
        }
    }
}
