namespace RenameMe
{
    // SKELETON: to be written (issue 3)
    public class Mov : MediaItem
    {
        public Mov(string filePath) : base(filePath) { }
        public override bool IsVideo => true;
    }
}
