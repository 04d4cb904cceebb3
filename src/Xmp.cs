using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace RenameMe
{
    /// <summary>
    /// XMP sidecar. It is not listed itself; the media file of the same name (without extension)
    /// takes its creation date and its new name.
    /// </summary>
    public class Xmp : MediaItem
    {
        /// <summary>
        /// The sidecars of the current listing by file name without extension, case-insensitive.
        /// </summary>
        private static Dictionary<string, Xmp> XmpDictionary = new Dictionary<string, Xmp>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// xmp:CreateDate or photoshop:DateCreated, as an attribute or as an element.
        /// </summary>
        private static Regex reDateCreated = new Regex(@"(?:xmp:CreateDate|photoshop:DateCreated)(?:\s*=\s*[""']|>)([^""'<]+)", RegexOptions.Compiled);

        public DateTime? DateCreated { get; private set; } = null;
        private string ToFileName = null;

        public static bool HasXmpData => XmpDictionary.Count > 0;

        public Xmp(string filePath) : base(filePath)
        {
            XmpDictionary[FileName] = this;
        }

        protected override void HeaderCheck()
        {
            Match match = reDateCreated.Match(File.ReadAllText(FilePath));
            if (match.Success && DateTime.TryParse(match.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
            {
                DateCreated = date;
            }
        }

        public static void Init()
        {
            XmpDictionary.Clear();
        }

        public static Xmp GetInstance(string name)
        {
            return XmpDictionary.TryGetValue(name, out Xmp xmp) ? xmp : null;
        }

        /// <summary>
        /// Called after the media item was renamed: the sidecar follows its final new name.
        /// </summary>
        public void SetFromToFileNames(MediaItem item)
        {
            ToFileName = item.NewFileName;
        }

        public void Rename()
        {
            string oldFilePath = FilePath;
            RenameFileName(ToFileName);
            FormLog.AppendLog(oldFilePath, NewFilePath, FormLog.OPE.REN);
        }
    }
}
