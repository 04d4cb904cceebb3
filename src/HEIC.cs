/*
 * Reads the creation time and pixel size of a file handled as HEIC. A file that begins with a JPEG
 * start-of-image marker goes through the shared JPEG header reader. Any other file is walked as a
 * chain of boxes, and only the meta box is used. Any exception while reading marks the item
 * invalid and disables renaming.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe
{
    public class HEIC : MediaItem
    {
        public override bool IsImage => true;

        public HEIC(string filePath) : base(filePath) { }

        protected override void HeaderCheck()
        {
            FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            BR = new BinaryReader(FS, Encoding.ASCII);
            try
            {
                // The first marker is only peeked at, and the stream is rewound, because
                // ReadJpegHeader reads and checks the start-of-image marker itself.
                JpgMarker.Tag tag0 = Util.GetJpgMarker(BR);
                FS.Position = 0;

                if (tag0 == JpgMarker.Tag.SOI)
                {
                    long exifStartPosition = ReadJpegHeader(BR);
                    if (exifStartPosition > 0)
                    {
                        DataFormat = "JPG";
                        ExifCheck(exifStartPosition);
                    }
                }
                else
                {
                    while (true)
                    {
                        // Each box reports where the next one starts, and the walk ends when that
                        // offset is 0 or at or past the end of the file.
                        BoxHEIC b = BoxHEIC.GetBox(BR);
                        switch (b.Type)
                        {
                            case BoxType.meta:
                                BoxHEIC.meta meta = (BoxHEIC.meta)b;
                                CreationTime = meta.Iloc.CreationTime;
                                CreationTimeCheck();
                                // Width and Height stay 0 when the meta box has no ispe entry.
                                if (meta.Iprp.Ipco.Ispe != null)
                                {
                                    Width = meta.Iprp.Ipco.Ispe.Width;
                                    Height = meta.Iprp.Ipco.Ispe.Height;
                                }
                                break;
                        }
                        if (b.NextOffset == 0 || b.NextOffset >= FS.Length)
                        {
                            break;
                        }
                        else
                        {
                            FS.Position = b.NextOffset;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                RenameFlag = RenameStatus.Disabled;
                Note = Properties.Resources.InvalidFile;
                IsInvalidFile = true;
            }
            finally
            {
                BR?.Close();
            }
        }
    }
}
