namespace RenameMe
{
    // SKELETON: to be written (issue 3)
    public class Xmp : MediaItem
    {
        public Xmp(string filePath) : base(filePath) { }
        public System.DateTime? DateCreated { get; private set; }
        public static bool HasXmpData => false;
        public static void Init() { }
        public static Xmp GetInstance(string name) { return null; }
        public void SetFromToFileNames(MediaItem item) { }
        public void Rename() { }
    }
}
