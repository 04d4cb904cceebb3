using System;
using System.IO;
using System.Text;
using RenameMe.Properties;

namespace RenameMe
{
    public class Mov : MediaItem
    {
        public Mov(string filePath) : base(filePath) { }

        public override bool IsVideo => true;

        /// <summary>
        /// Walks the top-level boxes and reads the children of moov: mvhd gives the times and the
        /// duration, moov/meta the capture time (com.apple.quicktime.creationdate) where present,
        /// the first video trak the size and format, and udta the title.
        /// </summary>
        protected override void HeaderCheck()
        {
            FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            BR = new BinaryReader(FS, Encoding.ASCII);
            try
            {
                bool moovFound = false;
                DateTime creationDate = DateTime.MinValue;
                while (true)
                {
                    Box b = Box.GetBox(BR);
                    if (b.Type == BoxType.moov)
                    {
                        moovFound = true;
                        Box c;
                        do
                        {
                            c = Box.GetBox(BR);
                            switch (c.Type)
                            {
                                case BoxType.mvhd:
                                    Box.mvhd mvhd = (Box.mvhd)c;
                                    CreationTime = mvhd.CreationTime;
                                    ModificationTime = mvhd.ModificationTime;
                                    Duration = mvhd.Duration;
                                    break;

                                case BoxType.meta:
                                    Box.meta meta = (Box.meta)c;
                                    if (meta.Ilst != null && Box.keys.CreationdateIndex > 0)
                                    {
                                        creationDate = meta.Ilst.CreationTime;
                                    }
                                    break;

                                case BoxType.trak:
                                    Box.trak trak = (Box.trak)c;
                                    // Only the first track with a picture size is the video track;
                                    // sound tracks have none.
                                    if (Width == 0 && trak.Tkhd != null && trak.Tkhd.TrackWidth > 0)
                                    {
                                        (Width, Height) = trak.Tkhd.Rotate
                                            ? ((uint)trak.Tkhd.TrackHeight, (uint)trak.Tkhd.TrackWidth)
                                            : ((uint)trak.Tkhd.TrackWidth, (uint)trak.Tkhd.TrackHeight);
                                        string format = trak.Mdia?.Minf?.Stbl?.Stsd?.DataFormat;
                                        DataFormat = (format == "hvc1" || format == "hev1") ? "HEVC" : format;
                                    }
                                    break;

                                case BoxType.udta:
                                    Metadata_Name = ((Box.udta)c).Meta?.Name;
                                    break;
                            }
                            FS.Position = c.NextOffset;
                        } while (c.NextOffset < b.NextOffset);
                    }
                    if (b.NextOffset == 0 || b.NextOffset >= FS.Length)
                    {
                        break;
                    }
                    FS.Position = b.NextOffset;
                }
                if (!moovFound)
                {
                    throw new Exception("moov");
                }
                // The capture time of the metadata wins over the movie header's creation time.
                if (creationDate != DateTime.MinValue)
                {
                    CreationTime = creationDate;
                }
                CreationTimeCheck();
            }
            catch (Exception e)
            {
                // Same failure handling as Jpg and HEIC: the file stays listed but cannot be
                // renamed.
                RenameFlag = RenameStatus.Disabled;
                Note = Resources.InvalidFile;
                IsInvalidFile = true;
            }
            finally
            {
                BR?.Close();
            }
        }
    }
}
