/*
 * Parses a HEIF box tree far enough to find the Exif capture time and the image size. GetBox reads
 * one top-level box header and hands ftyp and meta boxes to their readers. meta walks its child
 * boxes: iinf stores the Exif entry's item ID in a static property, and iloc, read later, matches
 * that ID to find the Exif block in the file, parse it and set CreationTime. iprp leads into ipco,
 * which keeps the largest ispe size and swaps width and height when irot gives angle 1 or 3. The
 * loops seek to each box's NextOffset rather than trusting how far a reader consumed.
 */
using System;
using System.IO;

namespace RenameMe {
    public class BoxHEIC : Box {
        /// <summary>
        /// Only ftyp and meta get their own readers. Any other type is returned as a plain BoxHEIC,
        /// so callers move on with NextOffset.
        /// </summary>
        public static BoxHEIC GetBox(BinaryReader br) {
            var b = new BoxHEIC(br);
            switch (b.Type) {
                case BoxType.ftyp:
                   return new ftyp(b).ReadData(br);
                case BoxType.meta:
                   return new meta(b, br);
            }
            return b;
        }
        public BoxHEIC(BinaryReader br) : base(br) {}
        public BoxHEIC(Box box, BinaryReader br) : base(box, br) { }
        internal BoxHEIC(Box box) : base(box) { }
        (uint upper, uint lower) ReadPackedSize(BinaryReader br) {
            byte b = br.ReadByte();
            uint upper = ((uint)b) >> 4;
            uint lower = b & 0x0fu;
            return (upper, lower);
        }


        //ftyp
        public class ftyp : BoxHEIC {
            public BoxType MajorBrand { get; private set; }
            internal ftyp(Box box) : base(box) { }
            /// <summary>
            /// Reads the major brand, a 4-byte minor version that is discarded, and only the first
            /// compatible brand. Any further brands are left unread in the stream.
            /// </summary>
            internal ftyp ReadData(BinaryReader br) {
                this.MajorBrand = GetType(br);
                var MinorVersion = Util.GetUint4(br);
                var CompatibleBrand = GetType(br);
                return this;
            }
        }

        //meta
        public class meta : BoxHEIC {
            public iloc Iloc { get; private set; }
            public iprp Iprp { get; private set; }
            /// <summary>
            /// Reads and dispatches each child header in turn. The loop ends once a child's end
            /// reaches meta's end. iinf must come before iloc here, because iloc only finds the
            /// Exif item through the ID that iinf stored.
            /// </summary>
            internal meta(Box box, BinaryReader br) : base(box, br) {
                BoxHEIC b;
                do {
                    b = new BoxHEIC(br); //サブボックス
                    switch (b.Type) {
                        case BoxType.ftyp:
                            if (((ftyp)b).MajorBrand != BoxType.heic) { throw new Exception("Major Brand != heic"); }
                            break;
                        case BoxType.hdlr:
                            if (new hdlr(b, br).Subtype != BoxType.pict) { throw new Exception("handler type != pict"); }
                            break;
                        case BoxType.iinf:
                            new iinf(b, br);
                            break;
                        case BoxType.iref:
                            new iref(b, br);
                            break;
                        case BoxType.iloc:
                            this.Iloc = new iloc(b, br);
                            break;
                        case BoxType.iprp:
                            this.Iprp = new iprp(b, br); //subtype="pict"
                            break;
                    }
                    // Seeks to the child's end whatever its parser consumed. This keeps the next
                    // header aligned even after iloc has jumped into the Exif data.
                    br.BaseStream.Position = b.NextOffset;
                } while (b.NextOffset < box.NextOffset);
            }

        }

        //hdlr
        public class hdlr : BoxHEIC {
            public readonly BoxType Subtype;
            internal hdlr(Box box, BinaryReader br) : base(box, br) {
                br.ReadBytes(4); //pre_defined
                this.Subtype = GetType(br); //hdlr="pict"
            }
        }

        //iinf
        public class iinf : BoxHEIC {
            public readonly uint Count;
            /// <summary>
            /// Static, so it is shared by every instance: iinf writes it and iloc and iref read it.
            /// </summary>
            public static uint ExifItemID { get; private set; }
            internal iinf(Box box, BinaryReader br) : base(box, br) {
                // MaxValue stands for "no Exif item found", so no iloc item matches until an Exif
                // entry appears.
                ExifItemID = uint.MaxValue;
                // The entry count is 2 bytes in version 0 and 4 bytes in any other version.
                Count = Version == 0 ? Util.GetUint2(br) : Util.GetUint4(br);
                for (int i = 0; i < Count; i++) {
                    var infe = new infe(br);
                    if (infe.ItemType == BoxType.Exif) {
                        ExifItemID = infe.ItemID;
                        break;
                    } else if (infe.ItemType == BoxType.mdat || infe.NextOffset >= NextOffset || infe.NextOffset <= StartPos ||   infe.NextOffset == 0) {
                        break;
                    } else {
                        br.BaseStream.Position = infe.NextOffset;
                    }
                }
            }
        }

        //infe
        public class infe : BoxHEIC {
            public readonly uint Count;
            public uint ItemID;
            uint ProtectionIndex;
            public BoxType ItemType;
            internal infe(BinaryReader br) : base(br) {

                // The infe version and the 3 flag bytes are read here, right after the header.
                this.Version = br.ReadByte();
                this.Flags = br.ReadBytes(3);
                this.ItemType = BoxType.undef;
                // Versions 0 and 1 carry no item type, so ItemType stays undef and such entries
                // never match Exif.
                if (Version == 0 || Version == 1) {
                    ItemID = Util.GetUint2(br);
                    ProtectionIndex = Util.GetUint2(br);
                }
                // Version 2 has a 2-byte ID and version 3 a 4-byte ID. Both are followed by a
                // 2-byte protection index and a 4-byte item type.
                if (Version >= 2) {
                    if (Version == 2) {
                        ItemID = Util.GetUint2(br);
                    } else if (Version == 3) {
                        ItemID = Util.GetUint4(br);
                    }
                    ProtectionIndex = Util.GetUint2(br);

                    this.ItemType = GetType(br);
                }
            }
        }

        //iref
        public class iref : BoxHEIC {
            /// <summary>
            /// Walks the reference boxes inside iref. None of the IDs read are kept, so the walk
            /// only advances the stream.
            /// </summary>
            internal iref(Box box, BinaryReader br) : base(box, br) {
                Box b;
                do {
                    b = Box.GetBox(br); //サブボックス
                    uint toItemID = Util.GetUint2(br);
                    uint refCount = Util.GetUint2(br);
                    if (toItemID == iinf.ExifItemID && refCount > 0) {
                        uint fromItemID = Util.GetUint2(br);
                    }
                    if (b.Type == BoxType.mdat || b.NextOffset >= box.NextOffset || b.NextOffset <= box.StartPos || b.NextOffset == 0) { //無限ループ防止
                        break;
                    }
                    br.BaseStream.Position = b.NextOffset;
                } while (b.NextOffset <= box.NextOffset);
            }
        }

        //iloc
        public class iloc : BoxHEIC {
            public System.DateTime CreationTime { get; private set; }
            internal iloc(Box box, BinaryReader br) : base(box, br) {
                (uint offset_size, uint length_size) = ReadPackedSize(br);
                (uint base_offset_size, uint index_size) = ReadPackedSize(br);
                // The item count and each item ID are 2 bytes before version 2 and 4 bytes from
                // version 2 on.
                uint itemCount = this.Version < 2 ? Util.GetUint2(br) : Util.GetUint4(br);

                // Only 4-byte offset and length fields are supported, e.g. a packed byte 0x44
                // passes and 0x88 throws.
                if (offset_size != 4 || length_size != 4) {
                    throw new Exception("非対応HEICファイル(iloc: offsetSize!=4 and/or lengthSize!=4)");
                }
                // Holds the offset of the current item's last extent. Exif requires exactly one
                // extent, so for Exif it is that extent's offset.
                uint offset = 0;
                for (int count = 0; count < itemCount; ++count) {
                    uint itemID = this.Version < 2 ? Util.GetUint2(br) : Util.GetUint4(br);
                    if (this.Version > 0) {
                        var construction_method = Util.GetUint2(br);
                    }
                    uint data_reference_index = Util.GetUint2(br);
                    ulong base_offset = 0;
                    if (base_offset_size != 0) {
                        base_offset = Util.GetUlong(br, (int)base_offset_size);
                    }
                    uint extentCount = Util.GetUint2(br);
                    for (int i = 0; i < extentCount; ++i) {
                        if (this.Version > 0 && index_size > 0) {
                            // extent_index takes index_size bytes.
                            Util.GetUlong(br, (int)index_size/*extent_index*/);
                        }
                        offset = Util.GetUint4(br);
                        uint extent_length = Util.GetUint4(br);
                    }
                    // Depends on iinf.ExifItemID having been set by an iinf box read earlier in
                    // meta.
                    if (itemID == iinf.ExifItemID) {
                        if (extentCount != 1) {
                            throw new Exception("iloc: 非対応HEICファイル(Exif extentCount!=1)");
                        }
                        // The item's base offset plus its extent offset is the position in the file.
                        br.BaseStream.Position = (long)(base_offset + offset);
                        // Reads a 4-byte size that is not used and checks a 4-byte marker. It then
                        // skips 2 bytes before handing the reader to the Exif parser.
                        var exifsize = Util.GetUint4(br);
                        if (Util.GetUint4(br) != 0x45786966) { throw new Exception("Exif not found"); }
                        Util.GetUint2(br);
                        Exif exif = new Exif(br);

                        var datetime = exif.GetDateTimeOriginal();
                        // Without a DateTimeOriginal value the scan stops and CreationTime stays
                        // default(DateTime).
                        if (datetime == null) { break; }
                        // The single "m" and "s" accept minutes and seconds of one or two digits.
                        // "HH" needs two hour digits, and any other layout throws FormatException.
                        var dt = System.DateTime.ParseExact(datetime, "yyyy:MM:dd HH:m:s", System.Globalization.CultureInfo.InvariantCulture);
                        // ConvertTimeToUtc treats the Unspecified value as local time and
                        // ToLocalTime converts it back. The result is normally the same clock
                        // time, now with Kind Local.
                        this.CreationTime = TimeZoneInfo.ConvertTimeToUtc(dt).ToLocalTime();
                        break;
                    }
                }
            }
        }
        //iprp
        public class iprp : BoxHEIC {
            public ipco Ipco;
            /// <summary>
            /// base(box) takes no reader, so nothing is read here. The ipco header that follows is
            /// read by ipco's own constructor.
            /// </summary>
            internal iprp(Box box, BinaryReader br) : base(box) {
                Ipco = new ipco(br);
            }
        }
        //ipco
        public class ipco : BoxHEIC {
            public ispe Ispe;
            public irot Irot;
            internal ipco(BinaryReader br) : base(br) {
                do {
                    var b = new Box(br);
                    if (b.Type == BoxType.ispe) { //ispeは大きいサイズのほうを採用(ないはずだが複数あったら)
                        var ispe = new ispe(b, br);
                        // Replaced when either dimension is larger, e.g. 100x200 followed by
                        // 150x150 keeps 150x150.
                        if (this.Ispe == null || this.Ispe.Width < ispe.Width || this.Ispe.Height < ispe.Height) {
                            this.Ispe = ispe;
                        }
                    } else if (b.Type == BoxType.irot) {
                        this.Irot = new irot(b);
                        // Keeps only the low two bits, e.g. a byte 0x07 gives angle 3.
                        this.Irot.Angle = br.ReadByte() & 3u;
                    }
                    // Ends once a child's end reaches ipco's end. The seek that follows the loop
                    // then moves to ipco's end.
                    if (b.NextOffset >= NextOffset) {
                        break;
                    }
                    br.BaseStream.Position = b.NextOffset;
                } while (true);
                // 上と同じにする
                br.BaseStream.Position = NextOffset;

                // Runs after every ispe has been read, so the swap applies to the kept size. For
                // example, 4032x3024 with angle 1 becomes 3024x4032.
                if (Irot != null) {
                    // 90°もしくは270°回転させる場合は、ispeのWidthとHeightを反転させる
                    if (Irot.Angle == 1 || Irot.Angle == 3) {
                        (this.Ispe.Height, this.Ispe.Width) = (this.Ispe.Width, this.Ispe.Height);
                    }
                }
            }
        }
        //ispe
        public class ispe : BoxHEIC {
            public uint Width;
            public uint Height;
            /// <summary>
            /// Two 4-byte values, width then height.
            /// </summary>
            internal ispe(Box box, BinaryReader br) : base(box, br) {
                Width = Util.GetUint4(br);
                Height = Util.GetUint4(br);
            }
        }
        //irot
        public class irot : BoxHEIC {
            public uint Angle;
            /// <summary>
            /// Reads nothing. ipco sets Angle from the byte that follows the header.
            /// </summary>
            internal irot(Box box) : base(box) { }
        }
    }
}
