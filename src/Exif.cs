using System.IO;

namespace RenameMe
{
    /// <summary>
    /// TIFF structure of an Exif block. Offsets count from the TIFF header, which starts at the
    /// reader's position.
    /// </summary>
    public class Exif
    {
        private const uint ExifIFDPointer = 0x8769;
        private const uint DateTimeOriginal = 0x9003;

        private readonly BinaryReader BR;
        private readonly long StartPos;
        private readonly ByteOrder Order;

        public Exif(BinaryReader br)
        {
            BR = br;
            StartPos = br.BaseStream.Position;
            Order = (Util.GetJpgMarker(br, 4) == JpgMarker.Tag.II) ? ByteOrder.II : ByteOrder.MM;
        }

        /// <returns>"yyyy:MM:dd HH:mm:ss", or null when IFD0 has no Exif IFD or it has no date</returns>
        public string GetDateTimeOriginal()
        {
            BR.BaseStream.Position = StartPos + 4;
            long ifd0 = (long)Util.GetValue(BR, 4, Order);
            long? exifIFD = FindTag(ifd0, ExifIFDPointer, out _);
            if (exifIFD == null)
            {
                return null;
            }
            long? offset = FindTag((long)exifIFD, DateTimeOriginal, out uint count);
            if (offset == null)
            {
                return null;
            }
            BR.BaseStream.Position = StartPos + (long)offset;
            return Util.GetString(BR.ReadBytes((int)count));
        }

        /// <summary>
        /// Looks the tag up in the IFD at the given offset.
        /// </summary>
        /// <returns>the value/offset field of the entry, or null when the IFD has no such tag</returns>
        private long? FindTag(long ifdOffset, uint tag, out uint count)
        {
            BR.BaseStream.Position = StartPos + ifdOffset;
            ulong n = Util.GetValue(BR, 2, Order);
            for (ulong i = 0; i < n; i++)
            {
                uint entryTag = (uint)Util.GetValue(BR, 2, Order);
                Util.GetValue(BR, 2, Order);    // type
                count = (uint)Util.GetValue(BR, 4, Order);
                long value = (long)Util.GetValue(BR, 4, Order);
                if (entryTag == tag)
                {
                    return value;
                }
            }
            count = 0;
            return null;
        }
    }
}
