using System.IO;
namespace RenameMe
{
    // SKELETON: to be written (issue 3)
    public class Exif
    {
        public Exif(BinaryReader br) { }
        public string GetDateTimeOriginal() { return null; }
    }
}
