using System.IO;

namespace RenameMe {
    /// <summary>
    /// ヘッダ情報
    /// </summary>
    class JFIF {

        /// <summary>
        /// Fields are read only to move the reader past the header and are discarded. When the
        /// marker is not JFIF, nothing more is read.
        /// </summary>
        public JFIF(BinaryReader br) {
            if (Util.GetJpgMarker(br, 4) == JpgMarker.Tag.JFIF) {
                br.ReadByte();                 // 識別子の終端(0x00)
                byte mjv = br.ReadByte();      // Major version
                byte mnv = br.ReadByte();     // Minor version
                byte d = br.ReadByte();     // Pixel height and width unit

                // Each density is two bytes, big-endian.
                Util.GetValue(br, 2, ByteOrder.MM);     // Horizontal pixel density
                Util.GetValue(br, 2, ByteOrder.MM);     // Vertical pixel density

                byte TW = br.ReadByte();       // Thumbnail width (=0)
                byte TH = br.ReadByte();       // Thumbnail height (=0)
            }
        }
    }
}
