/*
 * Parses the box (atom) tree of an ISO base media (MP4-style) file from a BinaryReader. It
 * extracts creation times, durations, the stored name, track size and rotation, and the sample
 * format. Each box starts with a 4-byte size and a 4-byte type; GetBox reads that header and hands
 * it to a subclass, which either reads fixed fields in its constructor or, through ReadData, walks
 * child boxes by seeking to each child's NextOffset. Parsing descends trak → mdia → minf → stbl →
 * stsd, and udta or meta → ilst. keys stores its results in static properties that ilst.ReadData
 * reads later, so a keys box must be parsed before the ilst it describes.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe
{
    /// <summary>
    /// Holds one box header: where the box starts, its total size including the header, its type
    /// and where the next sibling begins; subclasses add their parsed payload.
    /// </summary>
    public class Box
    {
        /// <summary>
        /// Absolute stream offset just past this box (StartPos + Size); ReadData loops seek here,
        /// so bytes a child parser did not consume are skipped.
        /// </summary>
        public readonly long NextOffset;
        /// <summary>
        /// True when the header had size 0 or the box reaches or passes the end of the stream;
        /// sibling loops use it to stop.
        /// </summary>
        public bool IsLast;
        public long StartPos { get; private set; }
        public ulong Size { get; private set; }
        public BoxType Type { get; private set; }
        /// <summary>
        /// Set only by full boxes, whose 1-byte version and 3-byte flags follow the header; plain
        /// boxes leave Version at 0 and Flags null.
        /// </summary>
        public byte Version { get; protected set; }
        public byte[] Flags { get; protected set; }

        /// <summary>
        /// Reads a header at the current position and picks the parser by type. For unhandled types
        /// the bare header is returned with the reader just after it, so the caller must seek to
        /// NextOffset itself. mvhd and keys are full boxes parsed in their constructors; udta, meta
        /// and trak walk their children.
        /// </summary>
        public static Box GetBox(BinaryReader br)
        {
            Box box = new(br);
            switch (box.Type)
            {
                case BoxType.mvhd:
                    return new mvhd(box, br);

                case BoxType.keys:
                    return new keys(box, br);

                case BoxType.udta:
                    return new udta(box).ReadData(br);

                case BoxType.meta:
                    return new meta(box).ReadData(br);

                case BoxType.trak:
                    return new trak(box).ReadData(br);

                default:
                    return box;
            }
        }

        /// <summary>
        /// Size counts the header itself. Example: a box at offset 100 with size 24 gets NextOffset
        /// 124.
        /// </summary>
        internal Box(BinaryReader br)
        {
            StartPos = br.BaseStream.Position;
            Size = Util.GetUint4(br);
            Type = GetType(br);
            // Size 0 means the box runs to the end of the stream, so the remaining length is used
            // instead.
            if (Size == 0)
            {
                IsLast = true;
                Size = (ulong)(br.BaseStream.Length - StartPos);
            }
            // Size 1 means a 64-bit size follows the type field, which is why Type is read first;
            // Size is replaced by that value.
            if (Size == 1)
            {
                Size = Util.GetUlong(br, 8);
            }
            NextOffset = StartPos + (long)Size;
            // Marking the last box makes sibling loops stop instead of reading past the data.
            if (NextOffset >= br.BaseStream.Length)
            {
                IsLast = true;
            }
        }

        /// <summary>
        /// Copies an already-read header, then consumes the version and flags of a full box; the
        /// reader must sit right after that header.
        /// </summary>
        internal Box(Box box, BinaryReader br) : this(box)
        {
            Version = br.ReadByte();
            Flags = br.ReadBytes(3);
        }

        /// <summary>
        /// Copies the header only and leaves the reader where the header ended, so ReadData
        /// continues from there.
        /// </summary>
        internal Box(Box box)
        {
            StartPos = box.StartPos;
            Size = box.Size;
            Type = box.Type;
            IsLast = box.IsLast;
            NextOffset = box.NextOffset;
        }

        /// <summary>
        /// Casts the 4 type bytes, as Util.GetUint4 returns them, to BoxType; ilst item types that
        /// are key indices come through this same cast.
        /// </summary>
        public static BoxType GetType(BinaryReader br)
        {
            return (BoxType)Util.GetUint4(br);
        }

        /// <returns>
        /// ローカルタイムで表わされる
        /// </returns>
        public static DateTime GetDateTime(BinaryReader br)
        {
            // Times are 4-byte counts of seconds added to Util.Year1904, then converted with
            // ToLocalTime.
            long v = Util.GetUint4(br);
            return Util.Year1904.AddSeconds(v).ToLocalTime();
        }

        /// <summary>
        /// Reads a time scale (units per second) and a duration in those units and converts them to
        /// 100 ns ticks. Example: scale 600 and duration 3000 give 3000 × 10,000,000 / 600 =
        /// 50,000,000 ticks, 5 seconds. A scale of 0 throws DivideByZeroException.
        /// </summary>
        private TimeSpan GetDuration(BinaryReader br)
        {
            long fq = Util.GetUint4(br);
            ulong d = Util.GetUint4(br);

            // d is at most 2^32 − 1, so d × 10,000,000 fits in a ulong.
            long v = (long)(d * 10000000UL) / fq;
            // Rounds half up to a multiple of 1000 ticks (0.1 ms), e.g. 12,345,678 becomes
            // 12,346,000.
            v = (v + 500) / 1000 * 1000;
            return new TimeSpan(v);
        }

        /// <summary>
        /// ムービー アトム
        /// </summary>
        public class moov : Box
        {
            public byte[] Unused { get; private set; }
            public BoxType Subtype { get; private set; }

            /// <summary>
            /// GetBox has no moov case, so it returns a bare header for moov boxes.
            /// </summary>
            internal moov(Box box, BinaryReader br) : base(box, br)
            {
                Unused = br.ReadBytes(4);
                Subtype = GetType(br);
            }
        }

        /// <summary>
        /// ムービー ヘッダ アトム(Movie Header Atoms)
        /// </summary>
        public class mvhd : Box
        {
            public DateTime CreationTime { get; private set; }
            //ムービーの作成日時
            public DateTime ModificationTime { get; private set; }
            //ムービーの編集日時
            public TimeSpan Duration { get; private set; }
            //ムービーの再生時間

            internal mvhd(Box box, BinaryReader br) : base(box, br)
            {
                // Reads the 4-byte time layout: creation and modification times, then time scale
                // and duration.
                CreationTime = GetDateTime(br);
                ModificationTime = GetDateTime(br);
                Duration = GetDuration(br);
                // Skips the 16 bytes between the duration and the matrix.
                br.BaseStream.Position += 16;   //以降

                Matrix matrix = new(br);
            }
        }

        /// <summary>
        /// User Data Atoms
        /// </summary>
        public class udta : Box
        {
            /// <summary>
            /// Inside udta, meta and ilst resolve to the nested udta.meta and udta.ilst, not to the
            /// outer Box.meta and Box.ilst.
            /// </summary>
            public meta Meta { get; private set; }
            public DateTime Date { get; private set; }

            internal udta(Box box) : base(box)
            {
            }

            /// <summary>
            /// Reads child headers starting right after the udta header. It keeps the name from a
            /// meta child and the date from a date child.
            /// </summary>
            internal udta ReadData(BinaryReader br)
            {
                Box box;
                // Continues only while more than 8 bytes remain before the end of udta. Example:
                // with udta ending at 500, a child ending at 491 lets another header be read,
                // while one ending at 492 stops the loop.
                do
                {
                    box = new Box(br);
                    if (box.Type == BoxType.meta)
                    {
                        Meta = new meta(box, br);
                    }
                    else if (box.Type == BoxType.date)
                    {
                        Date = new date(box).ReadData(br).Date;
                    }
                    br.BaseStream.Position = box.NextOffset;
                } while (box.NextOffset < this.NextOffset - 8);

                return this;
            }

            /// <summary>
            /// Full-box form of meta: version and flags are consumed before the children, which are
            /// scanned for ilst up to the end given by the header.
            /// </summary>
            public class meta : Box
            {
                public string Name { get; private set; }

                internal meta(Box box, BinaryReader br) : base(box, br)
                {
                    Box b;
                    do
                    {
                        b = new Box(br);
                        if (b.Type == BoxType.ilst)
                        {
                            // The ilst scan can leave the reader inside the name item; the seek to
                            // b.NextOffset below moves past the whole ilst.
                            udta.ilst a = new udta.ilst(b).ReadData(br);
                            Name = a.Name;
                        }
                        br.BaseStream.Position = b.NextOffset;
                    } while (b.NextOffset < box.NextOffset);
                }
            }

            public class ilst : Box
            {
                public string Name { get; private set; }

                internal ilst(Box box) : base(box)
                {
                }

                /// <summary>
                /// Scans items for the Cnam type and stops at the first one, reading its nested
                /// data atom through TextAtom; items after it are not read.
                /// </summary>
                internal udta.ilst ReadData(BinaryReader br)
                {
                    Box box;
                    do
                    {
                        box = new Box(br);
                        if (box.Type == BoxType.Cnam)
                        {
                            // TextAtom reads a new header at the current position, the data atom
                            // inside the Cnam item, so its Size is the data atom's size.
                            Name = new TextAtom(br).Text;
                            break;
                        }
                        br.BaseStream.Position = box.NextOffset;
                    } while (box.NextOffset < this.NextOffset);

                    return this;
                }
            }

            public class TextAtom : Box
            {
                public string Text { get; private set; }

                /// <summary>
                /// The text is everything after a 16-byte prefix (8-byte header, version and flags,
                /// then 4 more bytes). Example: a data atom of size 26 gives 10 bytes of UTF-8
                /// text.
                /// </summary>
                internal TextAtom(BinaryReader br) : base(br)
                {
                    //DataAtom -Size
                    br.ReadByte();  // Version
                    br.ReadBytes(3);// Flags

                    //Unused
                    uint u = Util.GetUint4(br);

                    // A Size below 16 makes this count negative, and ReadBytes throws.
                    byte[] bs = br.ReadBytes((int)(Size - 16));

                    Text = Encoding.UTF8.GetString(bs, 0, bs.Length);
                }
            }

            public class date : Box
            {
                public DateTime Date { get; private set; }

                internal date(Box box) : base(box)
                {
                }

                /// <summary>
                /// Reads everything after the 8-byte header as ASCII and parses it with
                /// DateTime.TryParse under the current culture. If parsing fails, Date keeps its
                /// default value.
                /// </summary>
                internal date ReadData(BinaryReader br)
                {
                    byte[] bs = br.ReadBytes((int)(Size - 8));
                    if (DateTime.TryParse(Encoding.ASCII.GetString(bs, 0, bs.Length), out DateTime val))
                    {
                        Date = val;
                    }
                    return this;
                }
            }
        }

        /// <summary>
        /// Metadata Box
        /// https://mutagen-specs.readthedocs.io/en/latest/mp4/index.html
        /// </summary>
        public class meta : Box
        {
            public keys Keys { get; private set; }
            public ilst Ilst { get; private set; }

            internal meta(Box box) : base(box)
            {
            }

            /// <summary>
            /// Unlike udta.meta, this reads no version or flags, so children are expected right
            /// after the 8-byte header.
            /// </summary>
            internal meta ReadData(BinaryReader br)
            {
                Box b;
                // Stops at the last box of the stream, at the end of the stream, or once a child
                // reaches this meta's end.
                do
                {
                    b = new(br);
                    // A last box whose size claims more bytes than the stream holds is left
                    // unparsed and ends the loop.
                    if (b.IsLast && b.NextOffset > br.BaseStream.Length)
                    {
                        break;
                    }

                    // keys must come before ilst in the stream, since ilst matches item types
                    // against the index that keys stores statically.
                    switch (b.Type)
                    {
                        case BoxType.ilst:
                            Ilst = new ilst(b).ReadData(br);
                            break;

                        case BoxType.keys:
                            Keys = new keys(b, br);
                            break;
                    }
                    br.BaseStream.Position = b.NextOffset;
                } while (!b.IsLast && br.BaseStream.Position < br.BaseStream.Length && b.NextOffset < NextOffset);

                return this;
            }
        }

        public class keys : Box
        {
            /// <summary>
            /// Static, so each keys parse overwrites values that every later ilst.ReadData sees; 0
            /// means no creation-date key was found.
            /// </summary>
            public static uint CreationdateIndex { get; private set; }
            public static key[] Keys { get; private set; }

            internal keys(Box box, BinaryReader br) : base(box, br)
            {
                CreationdateIndex = 0;
                // Keys is sized count + 1 so entries are stored 1-based to match ilst item types,
                // leaving slot 0 null. Example: 3 keys with the creation date second give Keys of
                // length 4 and CreationdateIndex 2.
                uint i = Util.GetUint4(br);
                Keys = new key[i + 1];
                for (int j = 0; j < i; j++)
                {
                    key key = new(br);
                    Keys[j + 1] = key;
                    // If the creation-date name occurs more than once, the last index wins.
                    if (key.Value == "com.apple.quicktime.creationdate")
                    {
                        CreationdateIndex = (uint)(j + 1);
                    }
                }
            }
        }

        public class key : Box
        {
            public string Value { get; private set; }

            /// <summary>
            /// Each key is a small box whose type field is the namespace. Only mdta keys get a
            /// Value, decoded as UTF-8 from the Size − 8 bytes after the header.
            /// </summary>
            internal key(BinaryReader br) : base(br)
            {
                if (Type == BoxType.mdta)
                {
                    byte[] data = br.ReadBytes((int)Size - 8);
                    Value = Encoding.UTF8.GetString(data);
                }
            }
        }

        public class ilst : Box
        {
            public DateTime CreationTime;
            public string Name { get; private set; }

            internal ilst(Box box) : base(box)
            {
            }

            /// <summary>
            /// Here each item's type field is a 1-based key index rather than a four-character
            /// code, so it is compared numerically with keys.CreationdateIndex.
            /// </summary>
            internal ilst ReadData(BinaryReader br)
            {
                Box b;
                do
                {
                    b = new(br);
                    if ((uint)b.Type == keys.CreationdateIndex)
                    {
                        var darec = new DataAtom(br);
                        // The data atom's payload is parsed as a date string; on failure TryParse
                        // sets CreationTime to its default value.
                        DateTime.TryParse(Encoding.UTF8.GetString(darec.Value, 0, darec.Value.Length), out this.CreationTime);
                    }
                    br.BaseStream.Position = b.NextOffset;
                } while (b.NextOffset < this.NextOffset);

                return this;
            }
        }

        public class DataAtom : Box
        {
            public byte[] Value { get; private set; }

            /// <summary>
            /// Skips version, flags and 4 more bytes after the header, then keeps Size − 16 bytes.
            /// Example: a data atom of size 40 yields 24 bytes.
            /// </summary>
            internal DataAtom(BinaryReader br) : base(br)
            {
                //DataAtom -Size
                br.ReadBytes(4);    //Version:byte Flags:byte[3]
                br.ReadBytes(4);    //Unknown

                Value = br.ReadBytes((int)(Size - 16));
            }
        }

        public class trak : Box
        {
            public tkhd Tkhd { get; private set; }
            public mdia Mdia { get; private set; }

            internal trak(Box box) : base(box)
            {
            }

            /// <summary>
            /// Collects the tkhd and mdia children and stops as soon as both are set or the
            /// children run out; other child types are skipped by seeking.
            /// </summary>
            internal trak ReadData(BinaryReader br)
            {
                Box box;
                do
                {
                    box = new(br);
                    switch (box.Type)
                    {
                        case BoxType.mdia:
                            Mdia = new mdia(box).ReadData(br);
                            break;

                        case BoxType.tkhd:
                            // tkhd is a full box, so its constructor consumes version and flags
                            // before ReadData skips the fixed fields.
                            Tkhd = new tkhd(box, br).ReadData(br);
                            break;
                    }
                    br.BaseStream.Position = box.NextOffset;
                } while (this.NextOffset > box.NextOffset && !(this.Tkhd != null && this.Mdia != null));

                return this;
            }
        }

        public class tkhd : Box
        {
            public int TrackWidth;
            public int TrackHeight;
            public bool Rotate;

            internal tkhd(Box box, BinaryReader br) : base(box, br)
            {
            }

            internal tkhd ReadData(BinaryReader br)
            {
                // Skips the 36 bytes of the 4-byte-time layout so the reader lands on the matrix.
                br.BaseStream.Position += (4 + 4) + 4 + 4 + 4 + 8 + 2 + 2 + 2 + 2;
                //creation_time, modification_time, track_ID, (Reserved), duration, (Reserved), Layer, Alternate group, Volume, (Reserved)

                Matrix matrix = new(br);
                // Rotate is true when the matrix entry at [1,0] is negative.
                Rotate = matrix.Val[1, 0].Int < 0;

                // Width and height follow the matrix as fixed-point values, kept here as
                // FixedNumber.Int.
                TrackWidth = new FixedNumber(br, 16).Int;
                TrackHeight = new FixedNumber(br, 16).Int;

                return this;
            }
        }

        public class mdia : Box
        {
            public minf Minf { get; private set; }

            internal mdia(Box box) : base(box)
            {
            }

            /// <summary>
            /// Searches the children for minf and stops once it is found. minf and stbl repeat this
            /// pattern, giving the path mdia → minf → stbl → stsd.
            /// </summary>
            internal mdia ReadData(BinaryReader br)
            {
                Box box;
                do
                {
                    box = new(br);
                    switch (box.Type)
                    {
                        case BoxType.minf:
                            Minf = new minf(box).ReadData(br);
                            break;
                    }
                    br.BaseStream.Position = box.NextOffset;
                } while (this.Minf == null && NextOffset > box.NextOffset);

                return this;
            }
        }

        /// <summary>
        /// Media header atom
        /// </summary>
        public class mdhd : Box
        {
            public DateTime CreationTime { get; private set; }
            public DateTime ModificationTime { get; private set; }
            public TimeSpan Duration { get; private set; }

            /// <summary>
            /// Uses the same time and duration layout as mvhd, read right after version and flags.
            /// </summary>
            internal mdhd(Box box, BinaryReader br) : base(box, br)
            {
                CreationTime = GetDateTime(br);
                ModificationTime = GetDateTime(br);
                Duration = GetDuration(br);
            }
        }

        public class hdlr : Box
        {
            public string ComponentType { get; private set; }
            public string ComponentSubType { get; private set; }
            public string ComponentName { get; private set; }

            /// <summary>
            /// The name is whatever follows the fixed 32 bytes (8 header, 4 version/flags, 4 type,
            /// 4 subtype, 12 skipped). Example: Size 45 gives a 13-byte name, and a Size of 32 or
            /// less gives an empty name.
            /// </summary>
            internal hdlr(Box box, BinaryReader br) : base(box, br)
            {
                ComponentType = Util.GetString(br.ReadBytes(4));
                ComponentSubType = Util.GetString(br.ReadBytes(4));
                br.BaseStream.Position += 4 * 3;
                ComponentName = Size <= 32 ? "" : Util.GetString(br.ReadBytes((int)Size - 32));
            }
        }

        public class minf : Box
        {
            public stbl Stbl { get; private set; }

            internal minf(Box box) : base(box)
            {
            }

            internal minf ReadData(BinaryReader br)
            {
                Box box;
                do
                {
                    box = new(br);
                    switch (box.Type)
                    {
                        case BoxType.stbl:
                            Stbl = new stbl(box).ReadData(br);
                            break;
                    }
                    br.BaseStream.Position = box.NextOffset;
                } while (this.Stbl == null && NextOffset > box.NextOffset);

                return this;
            }
        }

        /// <summary>
        /// Video media information header
        /// </summary>
        public class vmhd : Box
        {
            internal vmhd(Box box, BinaryReader br) : base(box, br)
            {
                Util.GetInt2(br);   //graphicsMode
                Util.GetInt2(br);   //opColorRed ～ Blue
            }
        }

        public class dinf : Box
        {
            internal dinf(Box box) : base(box)
            {
            }

            /// <summary>
            /// Reads a single dref box directly after the dinf header.
            /// </summary>
            internal dinf ReadData(BinaryReader br)
            {
                _ = new dref(br);

                return this;
            }
        }

        public class dref : Box
        {
            /// <summary>
            /// Reads its own header, version and flags, then an entry count, and parses each entry
            /// as DataEnt. The loop stops once the reader reaches the end of dref, even if the
            /// count is larger than the entries present.
            /// </summary>
            internal dref(BinaryReader br) : base(br)
            {
                Version = br.ReadByte();
                Flags = br.ReadBytes(3);

                //DataEntry
                int n = Util.GetInt4(br);
                for (int i = 0; i < n; i++)
                {
                    _ = new DataEnt(br);
                    if (NextOffset <= br.BaseStream.Position)
                    {
                        break;
                    }
                }
            }
        }

        public class DataEnt : Box
        {
            public byte[] Data;

            /// <summary>
            /// Data is the Size − 12 bytes left after the header, version and flags. It is read
            /// only when the entry extends past them, so a 12-byte entry has no Data.
            /// </summary>
            internal DataEnt(BinaryReader br) : base(br)
            {
                Version = br.ReadByte();
                Flags = br.ReadBytes(3);
                if (NextOffset > br.BaseStream.Position)
                {
                    Data = br.ReadBytes((int)Size - 12);
                }
            }
        }

        /// <summary>
        /// Sample table
        /// </summary>
        public class stbl : Box
        {
            public stsd Stsd { get; private set; }

            internal stbl(Box box) : base(box)
            {
            }

            /// <summary>
            /// Stops once stsd is found.
            /// </summary>
            internal stbl ReadData(BinaryReader br)
            {
                Box box;
                do
                {
                    box = new(br);
                    switch (box.Type)
                    {
                        case BoxType.stsd:
                            Stsd = new stsd(box, br);
                            break;
                    }
                    br.BaseStream.Position = box.NextOffset;
                } while (this.Stsd == null && NextOffset > box.NextOffset);

                return this;
            }
        }

        public class stsd : Box
        {
            public readonly string DataFormat;

            /// <summary>
            /// For each sample description, reads its size and 4-byte format, then jumps to the
            /// next entry by that size. DataFormat ends up holding the format of the last entry
            /// read, and the loop also ends once the reader reaches the end of stsd.
            /// </summary>
            internal stsd(Box box, BinaryReader br) : base(box, br)
            {
                int en = Util.GetInt4(br);
                for (int en_i = 0; en_i < en; en_i++)
                {
                    long entryStart = br.BaseStream.Position;
                    int entrySize = Util.GetInt4(br);
                    this.DataFormat = Util.GetString(br.ReadBytes(4));
                    br.BaseStream.Position = entryStart + entrySize;
                    if (NextOffset <= br.BaseStream.Position)
                    {
                        break;
                    }
                }
            }
        }
    }
}
