using System.Collections;
namespace RenameMe
{
    // SKELETON: to be written (issue 5)
    public class MovieCheckComparer
    {
        public enum SortOrder { ByName, BySize }
        public static IComparer GetComparer(SortOrder order) { return null; }
    }
}
