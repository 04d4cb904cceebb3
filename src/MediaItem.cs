/*
 * Models one file to be renamed after its shooting date and builds its proposed new name.
 * InitWithDateFormat resets the shared static state and must run before any item is built, because
 * construction adds to ItemList and uses the date formats. CreateMediItem picks a subclass by
 * extension and settings. The constructor then runs the subclass HeaderCheck and SetNewFileName.
 * Once all files exist, AdjustNewFileNames applies XMP dates, gives videos the name of a
 * same-named image and makes names unique within the batch, and RenameFileName moves each file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Media;
using RenameMe.Properties;
using System.Windows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Globalization;

namespace RenameMe
{
    public class MediaItem
    {
        /// <summary>
        /// Holds every non-hidden, non-Xmp item built since the last InitWithDateFormat, in
        /// construction order. It is null before that call.
        /// </summary>
        public static List<MediaItem> ItemList { get; private set; } = null;
        public enum RenameStatus { True, False, Disabled };
        /// <summary>
        /// True means rename, False means the new name is already contained in the current one, and
        /// Disabled means the file cannot be renamed.
        /// </summary>
        public RenameStatus RenameFlag { get; set; } = RenameStatus.True;

        #region Property
        private static FormatF DateFormatF = null;
        private static FormatT DateFormatT = null;
        protected bool SeqFormatApplied { get; set; } = false;

        /// <summary>
        /// HEIC and Jpg open these in HeaderCheck and close them in its finally block. ExifCheck
        /// and ReadJpegHeader read through them while they are open.
        /// </summary>
        protected FileStream FS;
        protected BinaryReader BR;

        public FileInfo FileInfo { get; protected set; }
        public bool IsHidden => (FileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden;
        public DateTime CreationTime { get; protected set; } = DateTime.MinValue;
        public DateTime OriginalCreationTime { get; protected set; } = DateTime.MinValue;

        private DateTime? _LastWriteTime = null;
        public DateTime LastWriteTime
        {
            // Falls back to the file system's last write time while no value has been stored
            // through the private setter.
            get { return ( _LastWriteTime == null) ? FileInfo.LastWriteTime : ((DateTime)_LastWriteTime); }
            private set { _LastWriteTime = value; }
        }
        public long FileLength => FileInfo.Length;
        public DateTime ModificationTime { get; protected set; } = DateTime.MinValue;
        public TimeSpan Duration { get; protected set; } = TimeSpan.Zero;
        /// <summary>
        /// Both are filled by SetNewFileName, and for paired videos they are copied from the image
        /// in AdjustNewFileNames.
        /// </summary>
        public DateTime NewCreationTime { get; protected set; } = DateTime.MinValue;
        public DateTime NewLastWriteTime { get; private set; } = DateTime.MinValue;
        public bool IsLastWriteTimeApplied { get; set; } = false;
        public bool IsFileNameTimeApplied { get; set; } = false;
        public bool IsXmpTimeApplied { get; set; } = false;
        public bool IsImageDateApplied { get; set; } = false;
        public bool CreationDateNotFound { get; private set; } = false;

        public string FilePath => FileInfo.FullName;
        public string FileName => Path.GetFileNameWithoutExtension(FileInfo.Name);
        public string Metadata_Name { get; protected set; } = null;
        public DateTime? FileNameDate { get; private set; } = null;

        public int RowIndex { get; set; } = -1;
        /// <summary>
        /// Square images count as landscape, and so does an item with unknown size, where both
        /// values are 0.
        /// </summary>
        public bool IsLandscape => (Width >= Height);

        /// <summary>
        /// Treats two items as the same recording when both conditions hold. First, their new
        /// creation times or their new write times differ by less than a whole day; TimeSpan.Days
        /// truncates toward zero, so a 23-hour gap gives 0. Second, their durations differ by under
        /// 35 ms either way: 10000 against 10034 ms gives true, while 10035 gives false.
        /// </summary>
        public bool AlmostSameAs(MediaItem anotherItem)
        {
            TimeSpan ts1 = NewCreationTime - anotherItem.NewCreationTime;
            TimeSpan ts3 = NewLastWriteTime - anotherItem.NewLastWriteTime;
            if (ts1.Days == 0 || ts3.Days == 0)
            {
                double dt = Duration.TotalMilliseconds - anotherItem.Duration.TotalMilliseconds;
                return (dt < 35) && (dt > -35);
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Strips trailing separators followed by one to three digits, so trip-2 becomes trip but
        /// img_0012 is left alone. The second pattern removes the Japanese word for copy, or a (n)
        /// counter, together with any separators before it, so photo (1) becomes photo.
        /// </summary>
        private static Regex reBaseName1 = new Regex(@"[ _-]+[0-9]{1,3}$", RegexOptions.Compiled);
        private static Regex reBaseName2 = new Regex(@"([ _-]*(コピー|\([0-9]+\)))", RegexOptions.Compiled);
        private string _BaseName = null;
        public string BaseName
        {
            get
            {
                // Computed once from the lowercased file name; a value set through the setter
                // replaces the cache.
                if (_BaseName == null)
                {
                    _BaseName = FileName.ToLower();
                    _BaseName = reBaseName1.Replace(_BaseName, "");
                    _BaseName = reBaseName2.Replace(_BaseName, "");
                }
                return _BaseName;
            }
            set { _BaseName = value; }
        }

        private string _AdjustedFileName = null;
        public string AdjustedFileName
        {
            get
            {
                // FileName already lacks the last extension. The rest is cut at the first dot
                // unless that dot is the first character, then a trailing _HEVC is dropped in any
                // case. So clip.LRV becomes clip, and IMG_1234_hevc becomes IMG_1234.
                if (_AdjustedFileName == null)
                {
                    int index = FileName.IndexOf(".");
                    _AdjustedFileName = (index < 1) ? FileName : FileName.Substring(0, index);

                    if (_AdjustedFileName.ToUpper().EndsWith("_HEVC"))
                    {   
                        _AdjustedFileName = _AdjustedFileName.Remove(_AdjustedFileName.Length - 5);
                    }

                }
                return _AdjustedFileName;
            }
        }
        public string Extension => FileInfo.Extension;
        public string ExtraExtension => FileInfo.Extension;
        public string Note { get; set; }
        protected int AdjNum { get; set; } = 0;
        
        private string _ExtraExtension = "";


        /// <summary>
        /// Shared counter for sequence numbers, reset to 1 by InitWithDateFormat. An item's SeqNum
        /// stays -1 until its constructor takes a number.
        /// </summary>
        protected static int _SeqNum { get; private set; } = 1;
        private int SeqNum { get; set; } = -1;
        /// <summary>
        /// Matches a bracketed run of zeros in the generated name. The zeros become the number
        /// format, so [000] with SeqNum 7 gives 007.
        /// </summary>
        private static Regex reSeqNum = new Regex(@"\[(0+)\]", RegexOptions.Compiled);

        public string FolderPath { get { return FileInfo.Directory.FullName + "\\"; } }
        public string NewFilePath => FolderPath + NewFileName + Extension;
        public long Size { get { return (FileInfo != null) ? FileInfo.Length : 0; } }
        
        public uint Width { get; set; } = 0;
        public uint Height { get; set; } = 0;

        public string DataFormat { get; protected set; } = null;

        private static string FolderName = null;

        public Xmp Xmp { get; set; } = null;

        /// <summary>
        /// Created only when ExifMovMatching is on. It maps a lowercased AdjustedFileName to the
        /// image with the earliest CreationTime seen for it, so a video with the same base name can
        /// take that image's date.
        /// </summary>
        private static Dictionary<string, MediaItem> ImageItemDictionary = null;

        public virtual bool IsImage => false;
        public virtual bool IsVideo => false;
        public virtual bool IsInvalidFile { get; protected set; } = false;
        #endregion



        #region Constructor, etc.
        protected MediaItem(string filePath)
        {
            // A null path or a missing file returns before registration, so such an item is
            // neither listed nor renamed.
            if (filePath == null)
            {
                return;
            }
            FileInfo = new FileInfo(filePath);
            if (FileInfo.Exists == false)
            {
                return;
            }
            // Xmp items read the current number without advancing the counter. Other items take it
            // and post-increment, so media files are numbered 1, 2, 3 in construction order.
            SeqNum = _SeqNum;
            if (!(this is Xmp))
            {
                SeqNum = _SeqNum++;
            }
            SeqFormatApplied = false;

            if (FolderName == null)
            {
                FolderName = FileInfo.Directory.Name;
            }

            if (IsHidden == false)
            {
                if ( !(this is Xmp))
                {
                    ItemList.Add(this);
                }
                // Files under 100 bytes are already listed but are not parsed; they keep their
                // current name and are disabled.
                if (FileInfo.Length < 100)
                {
                    Note = Resources.InvalidFile;
                    NewFileName = FileName;
                    RenameFlag = RenameStatus.Disabled;
                    return;
                }
                RenameFlag = RenameStatus.True;
                // The virtual call runs the file type's override, which sets the time, size and
                // format or marks the item invalid. The result is then truncated to whole seconds
                // and stored in both time properties.
                HeaderCheck();
                OriginalCreationTime = CreationTime = DateTimeExtensions.RoundDownToSeconds(CreationTime);

                if (Properties.Settings.Default.ApplyFileNameDate)
                {
                    (DateTime? date, string _) = DateFormatT.GetDateTimeFromString(FileName);
                    // SetNewFileName later uses this date in place of the write time.
                    FileNameDate = date;
                    if (FileNameDate != null)
                    {
                        IsFileNameTimeApplied = true;
                    }
                }
                SetNewFileName(null);
            }
            // Keeps the earliest image per base name. A stored item is replaced only when its
            // CreationTime is later than this one's, so a stored 10:00:05 gives way to a new
            // 10:00:00.
            if ( (ImageItemDictionary != null) && IsImage)
            {
                string key = AdjustedFileName.ToLower();
                if ( ImageItemDictionary.ContainsKey(key))
                {
                    if (ImageItemDictionary[key].CreationTime > CreationTime)
                    {
                        ImageItemDictionary[key] = this;
                    }
                }
                else
                {
                    ImageItemDictionary.Add(key, this);
                }
            }
        }
        /// <summary>
        /// Overridden per file type to read the header; the base version reads nothing and leaves
        /// the times at MinValue.
        /// </summary>
        protected virtual void HeaderCheck() {}
        #endregion



        #region CreateMediItem()
        /// <summary>
        /// Returns null for missing files, names starting with a dot, hidden files, unknown
        /// extensions and types switched off in settings. .mov, .mp4 and .m4v all become Mov.
        /// Listing happens inside the constructor, so callers do not add the result to ItemList.
        /// </summary>
        public static MediaItem CreateMediItem(FileInfo file)
        {
            if( (file.Exists == false) || file.Name.StartsWith("." ) || (file.Attributes & System.IO.FileAttributes.Hidden) == FileAttributes.Hidden )
            {
                return null;
            }
            string ext = file.Extension.ToLower();

            switch(file.Extension.ToLower())
            {
                case ".mov":
                    return Properties.Settings.Default.cbMov ? new Mov(file.FullName) : null;

                case ".mp4":
                    return Properties.Settings.Default.cbMp4 ? new Mov(file.FullName) : null;

                case ".m4v":
                    return Properties.Settings.Default.cbM4v ? new Mov(file.FullName) : null;

                case ".jpg":
                case ".jpeg":
                    return Properties.Settings.Default.cbJpg ? new Jpg(file.FullName) : null;

                case ".heic":
                    return Properties.Settings.Default.cbHEIC ? new HEIC(file.FullName) : null;

                case ".xmp":
                    return Properties.Settings.Default.ApplyXmpDate ? new Xmp(file.FullName) : null;

                default:
                    if (FormMain.Instance.IsMiscExtMatched(ext))
                    {
                        return new NonMediaItem(file.FullName);
                    }
                    return null;
            }
        }
        #endregion




        #region ExifCheck/SetDateFormat
        protected void ExifCheck(long startPos)
        {
            // Expects startPos to be the APP1 payload. A four-byte identifier is compared with the
            // Exif tag, then two more bytes are consumed so Exif starts reading right after them.
            FS.Position = startPos;
            JpgMarker.Tag tag1 = Util.GetJpgMarker(BR, 4);
            int lengthAPP1 = BR.ReadInt16();
            if (tag1 == JpgMarker.Tag.Exif)
            {
                Exif exif = new Exif(BR); //exif内に格納されたデータから得られるのは編集時刻か、編集ソフトの撮影日時書換えなど
                string dateTimeOriginal = exif.GetDateTimeOriginal();
            
                if (dateTimeOriginal != null)
                {
                    // A single m and s each accept one or two digits. A string of any other shape
                    // makes ParseExact throw, and the calling HeaderCheck catch turns that into an
                    // invalid file.
                    CreationTime = DateTime.ParseExact(dateTimeOriginal, "yyyy:MM:dd HH:m:s", CultureInfo.InvariantCulture);
                    // The parsed value has Unspecified kind, so ConvertTimeToUtc treats it as
                    // local. Converting back gives a Local-kind value with the same clock time,
                    // while a time inside a daylight-saving gap throws.
                    CreationTime = TimeZoneInfo.ConvertTimeToUtc(CreationTime).ToLocalTime();
                    OriginalCreationTime = CreationTime;
                }
            }
            // Runs even when there is no Exif data, so an item with no date is flagged or disabled
            // here.
            CreationTimeCheck();
        }

        internal static void InitWithDateFormat(FormatF formatF, FormatT formatT)
        {
            // Resets the list, counter, folder name and image table for a new batch, and prepares
            // both date formats used by construction and naming.
            Xmp.Init();

            DateFormatF = formatF;
            DateFormatT = formatT;
            DateFormatF.InitDateFormat();
            DateFormatT.SetDatePartRegex();

            ItemList = new List<MediaItem>();
            FolderName = null;
            ImageItemDictionary = Properties.Settings.Default.ExifMovMatching ? new Dictionary<string, MediaItem>() : null;
            _SeqNum = 1;
        }


        #region NewFileName and related

        public string NewFileName { get; private set; } = null;
        internal class MediaItemCompare : IComparer<MediaItem>
        {
            private static Regex reNumSuffix = new Regex(@"^(.+-)([0-9]+)$", RegexOptions.Compiled);

            /// <summary>
            /// Compares adjusted names. When both end in a hyphen and digits after the same prefix,
            /// the numbers decide, so clip-9 sorts before clip-10 even though plain string order
            /// puts clip-10 first.
            /// </summary>
            public int Compare(MediaItem a, MediaItem b)
            {
                int ret = a.AdjustedFileName.CompareTo(b.AdjustedFileName);
                if( ret == 0)
                {
                    return 0;
                }
                Match matchA = reNumSuffix.Match(a.AdjustedFileName);
                if( matchA.Success == false)
                {
                    return ret;
                }
                Match matchB = reNumSuffix.Match(b.AdjustedFileName);
                if (matchB.Success == false)
                {
                    return ret;
                }
                ret = matchA.Groups[1].Value.CompareTo(matchB.Groups[1].Value);

                if (ret != 0)
                {
                    return ret;
                }

                return int.Parse(matchA.Groups[2].Value).CompareTo(int.Parse(matchB.Groups[2].Value));
            }
        }

        /// <summary>
        /// With a null argument, the new times are derived from the header, the file name and the
        /// file timestamp according to settings. With a value, that value becomes the new creation
        /// time directly. The generated name then goes through placeholder, HEVC, extra-extension
        /// and suffix handling, and RepetitionCheck sets RenameFlag.
        /// </summary>
        public string SetNewFileName(DateTime? adjustedCreationTime)
        {
            if (adjustedCreationTime == null )
            {
                NewCreationTime = CreationTime;
                NewLastWriteTime = LastWriteTime;
                IsFileNameTimeApplied = false;
                IsLastWriteTimeApplied = false;
                // A usable file-name date replaces the write time, not the creation time. A date
                // rejected by the Year1904 check disables the item and appends its reason to Note
                // with no separator.
                if (Properties.Settings.Default.ApplyFileNameDate == true)
                {
                    if (FileNameDate != null)
                    {
                        IsFileNameTimeApplied = true;
                        if (Util.DateIsSet(FileNameDate, Util.Year1904))
                        {
                            NewLastWriteTime = (DateTime)FileNameDate;
                        }
                        else
                        {
                            Note += Resources.FileNameDateApplied + " " + Resources.InvalidDateEarlierThan1904;
                            RenameFlag = RenameStatus.Disabled;
                        }
                    }
                }

                if(RenameFlag != RenameStatus.Disabled)
                {
                    // Order matters here. A missing header date is filled from the write time
                    // first, and ApplyOlderTime can then still pull the creation time back to an
                    // earlier write time.
                    if ((Properties.Settings.Default.ApplyFileTimestamp) && (!Util.DateIsSet(NewCreationTime, Util.Year1904)))
                    {
                        NewCreationTime = NewLastWriteTime;
                        IsLastWriteTimeApplied = true;
                    }
                }


                if (Properties.Settings.Default.ApplyOlderTime && Util.DateIsEarlierThan(NewLastWriteTime, NewCreationTime, Util.Year1904))
                {
                    NewCreationTime = NewLastWriteTime;
                    IsLastWriteTimeApplied = true;
                }

                // This test looks at the header date rather than the new one, and it applies even
                // when the item is disabled.
                if (!Util.DateIsSet(CreationTime, Util.Year1904) && Properties.Settings.Default.ApplyFileTimestamp)
                {
                    NewCreationTime = NewLastWriteTime;
                }
            }
            else
            {
                NewCreationTime = (DateTime)adjustedCreationTime;
                IsLastWriteTimeApplied = IsFileNameTimeApplied = false;
            }
            string ret = DateFormatF.MakeNewFileName(NewCreationTime);

            bool addAdjNum = false;
            // A sequence pattern takes precedence over the duplicate suffix: with [00] and SeqNum
            // 3 the name gets 03, and no -n suffix is added later.
            Match match = reSeqNum.Match(ret);
            if (match.Success)
            {
                string matchStr = match.Groups[0].Value;
                string format = match.Groups[1].Value;
                ret = ret.Replace(matchStr, SeqNum.ToString(format));
                SeqFormatApplied = true;
            }
            else if (AdjNum > 0)
            {
                addAdjNum = true;
            }
            if ((ret.Contains("[.]") && (FolderName != null)))
            {
                ret = ret.Replace("[.]", FolderName);
            }

            if (ret.Contains("[fn]"))
            {
                ret = ret.Replace("[fn]", AdjustedFileName);
            }

            // This suffix test is case-sensitive, unlike the one in AdjustedFileName, so a
            // lowercase _hevc is not kept.
            if (Properties.Settings.Default.cbKeepHEVC == true)
            {
                if (FileName.EndsWith("_HEVC"))
                {
                    ret += "_HEVC";
                }
            }

            if (Properties.Settings.Default.cbAddHEVC)
            {
                if (DataFormat == "HEVC")
                {
                    if (!ret.EndsWith("_HEVC"))
                    {
                        ret += "_HEVC";
                    }
                }
                else
                {
                    if (ret.EndsWith("_HEVC"))
                    {
                        ret = ret.Remove(ret.Length - 5);
                    }
                }
            }

            {
                ret = AppendExtraExtension(ret);

                ret = DateFormatF.ApplyReplace(ret);

                // The suffix is one above AdjNum, so AdjNum 1 gives -2.
                if (addAdjNum == true)
                {
                    ret += "-" + (AdjNum + 1).ToString();
                }

                // A changed name that involves HEVC on either side is accepted as True without the
                // repetition checks.
                if ((ret != FileName) && (ret.EndsWith("HEVC") || FileName.EndsWith("HEVC")))
                {
                    RenameFlag = RenameStatus.True;
                    NewFileName = ret;
                    return ret;
                }

                (RenameStatus status, string newFileName) = RepetitionCheck(ret);
                RenameFlag = status;
                ret = newFileName;
            }
            NewFileName = ret;
            return ret;
        }

        private string AppendExtraExtension(string newFileName)
        {
            int index = FileName.IndexOf(".");
            if (index > 0) //モバイル通信で書き込んだgoProのデータは .LRV が付く
            {
                string extra = FileName.Substring(index);
                if (newFileName.EndsWith(extra) == false)
                {
                    return newFileName + extra;
                }
            }

            return newFileName;
        }

        /// <summary>
        /// 新ファイル名に元のファイル名が埋め込まれるように適用された場合の名前は、二重適用を認めない
        /// 1回も適用されない場合や二重に適用される場合は、そのファイル名を返す
        /// </summary>
        private (RenameStatus,string) RepetitionCheck(string newFileName)
        {
            // pos is where the adjusted name sits inside the new name. Take the adjusted name
            // ab_cd. The new name ab_cd_cd has its tail already in the name, and ab_ab_cd has its
            // head already in it. Both count as already applied, so the flag becomes False or
            // stays Disabled.
            int pos = newFileName.IndexOf(AdjustedFileName);
            bool headIsSame = (pos == 0);
            // When the adjusted name is not found, pos is -1, and this can be true for a longer
            // adjusted name; headIsSame stays false, though, so it has no effect.
            bool tailIsSame = (pos + AdjustedFileName.Length) >= newFileName.Length;
            if (pos >= 0)
            {
                if ((pos + AdjustedFileName.Length) < newFileName.Length)
                {
                    string restPart = newFileName.Substring(pos + AdjustedFileName.Length);
                    if (AdjustedFileName.EndsWith(restPart))
                    {
                        tailIsSame = true;
                    }
                }
                if (pos > 0)
                {
                    string headPart = newFileName.Substring(0, pos);
                    if (AdjustedFileName.StartsWith(headPart))
                    {
                        headIsSame = true;
                    }
                }
            }
            if (headIsSame && tailIsSame)
            {
                Note = Note == null || Note.Length == 0 ? Resources.AlreadyRenamedWithFN : Note + Resources.AlreadyRenamedWithFN;

                IsFileNameTimeApplied = IsLastWriteTimeApplied = false;
                return (RenameFlag == RenameStatus.Disabled) ? (RenameStatus.Disabled, newFileName) : (RenameStatus.False, newFileName);
            }
            else
            {
                return RepetitionCheck2(newFileName);
            }
        }

        //途中で切ったら、同じ文字列が被ることがある。fileName = "D72D1486-35B4-409D-9B62-03056C70C721" ->   "D72D1486-35B4-409D-9B62" 
        //加工済みではない場合に、変更規則に書かれた文言が後から埋まるケースにも対応。({0})の利用
        private (RenameStatus, string) RepetitionCheck2(string newFileName)
        {
            // The adjusted name itself is used, with status True, when the new name is a proper
            // prefix of the adjusted name and the next character of the adjusted name is a dot.
            // Otherwise the current flag is kept.
            if (AdjustedFileName.Length > newFileName.Length)
            {
                if (AdjustedFileName.IndexOf(newFileName) == 0)
                {
                    if (AdjustedFileName[newFileName.Length] == '.')
                    {
                        return (RenameStatus.True, AdjustedFileName);
                    }
                }
            }
            return (RenameFlag, newFileName);
        }

        #endregion

        private static void ApplyXmpTime()
        {
            // An XMP date is taken only when it is earlier than the current creation time. The
            // name is then rebuilt, which also recomputes the applied-date flags.
            foreach (MediaItem item in ItemList)
            {
                item.Xmp = Xmp.GetInstance(item.FileName);
                if (item.Xmp != null)
                {
                    DateTime? xmpCreationTime = item.Xmp.DateCreated;
                    if ((xmpCreationTime != null) && (Util.DateIsEarlierThan(xmpCreationTime, item.CreationTime, Util.Year1904)))
                    {
                        item.OriginalCreationTime = item.CreationTime = (DateTime)xmpCreationTime;
                        item.IsXmpTimeApplied = true;
                        // The write-time mark is dropped when the XMP date now precedes the write
                        // time.
                        if (item.IsLastWriteTimeApplied)
                        {
                            if (item.CreationTime.CompareTo(item.LastWriteTime) < 0)
                            {
                                item.IsLastWriteTimeApplied = false;
                            }
                        }
                        item.SetNewFileName(null);
                    }
                }
            }
        }

        public static void AdjustNewFileNames()
        {
            if (Xmp.HasXmpData)
            {
                ApplyXmpTime();
            }
            HashSet<string> newFileNameSet = new HashSet<string>();
            foreach (MediaItem item in ItemList)
            {
                if (item is Xmp)
                {
                    continue;
                }
                MediaItem otherItem = null;
                // A video whose adjusted name matches a stored image takes that image's new name
                // and times, and both items get a pair note. The video still goes through the
                // uniqueness step, so it gets a -n suffix when the image has already claimed that
                // name.
                if ((ImageItemDictionary != null) && item.IsVideo)
                {
                    if (ImageItemDictionary.TryGetValue(item.AdjustedFileName.ToLower(), out otherItem))
                    {
                        item.NewFileName = otherItem.NewFileName;
                        item.NewCreationTime = otherItem.NewCreationTime;
                        item.NewLastWriteTime = otherItem.NewLastWriteTime;
                        item.IsImageDateApplied = true;
                        item.Note += "動静ペア";
                        otherItem.Note += "動静ペア";
                    }
                }
                // Names are claimed in ItemList order, so earlier items keep the plain name. Only
                // the first matching date source is noted, in the order image, file name, write
                // time, XMP.
                item.NewFileName = item.GetAdjustedNewFileName(newFileNameSet);
                if (item.IsImageDateApplied)
                {
                    item.AppendNote(Resources.ImageDateApplied);
                }
                else if (item.IsFileNameTimeApplied)
                {
                    item.AppendNote(Resources.FileNameDateApplied);
                }
                else if (item.IsLastWriteTimeApplied)
                {
                    item.AppendNote(Resources.FileModDateApplied);
                }
                else if (item.IsXmpTimeApplied)
                {
                    item.AppendNote("xmp適用");
                }
            }
        }

        private string GetAdjustedNewFileName(HashSet<string> newFileNameSet)
        {
            // Names are compared lowercased with the extension, so a.JPG and A.jpg collide. Each
            // collision raises AdjNum, and more than 20 collisions throw and stop the whole pass.
            // For example, with a.jpg and a-1.jpg already taken, the result is a-2.
            string newFileNameLower = (NewFileName + Extension).ToLower();
            while (newFileNameSet.Contains(newFileNameLower))
            {
                newFileNameLower = FindUniqueFileName();
                if (++AdjNum > 20)
                {
                    throw new Exception("同名ファイルが20個以上あります。\r\n新ファイル: " + NewFileName + Extension + "\r\n処理を中断します。");
                }
                newFileNameLower = (NewFileName + "-" + AdjNum.ToString() + Extension).ToLower();
            }
            newFileNameSet.Add(newFileNameLower);
            return (AdjNum > 0) ? (NewFileName + "-" + AdjNum.ToString()) : NewFileName;
        }

        public string FindUniqueFileName()
        {
            // Probes the folder on disk: first NewFileName, then -1, -2 and so on, throwing once
            // -20 also exists. A file whose current name already equals NewFileName counts as
            // taken.
            string newFileName = NewFileName;
            int i = 1;
            while (File.Exists(FolderPath + newFileName + Extension))
            {
                if (i > 20)
                {
                    throw new Exception("同名ファイルが20個以上あります。\r\n新ファイル: " + NewFileName + Extension + "\r\n処理を中断します。");
                }
                newFileName = NewFileName + "-" + i.ToString();
                i++;
            }
            return newFileName;
        }

        public void RenameFileName(string newFileName)
        {
            // FileInfo.MoveTo also points this FileInfo at the new path, so FilePath and FileName
            // follow the rename. MoveTo throws if the target exists, and NewFileName changes only
            // after a successful move.
            if (FileInfo.Exists)
            {
                string newFilePath = FolderPath + newFileName + Extension;
                FileInfo.MoveTo(newFilePath);
                NewFileName = newFileName;
            }
            else
            {
                throw new Exception("ファイルが存在しません: " + FileName + Extension);
            }
        }

        private void AppendNote(string note)
        {
            // An empty or null Note is replaced outright; otherwise entries are joined with a
            // comma and space.
            if(Note == null || Note.Length == 0)
            {
                Note = note;
            }
            else
            {
                Note += ", " + note;
            }
        }
        #endregion



        protected void CreationTimeCheck()
        {
            // Uses the Year1990 bound, which is stricter than the Year1904 bound used for names.
            // Without a usable date, ApplyFileTimestamp lets the write time stand in. Otherwise
            // Note is overwritten with a reason and the item is disabled, and the not-set text is
            // chosen only for exact Year0001 or Year1904 values.
            if (Util.DateIsSet(CreationTime, Util.Year1990) == false)
            {
                CreationDateNotFound = true;
                if (Properties.Settings.Default.ApplyFileTimestamp)
                {
                    IsLastWriteTimeApplied = true;
                }
                else
                {
                    Note = (CreationTime == Util.Year0001) || (CreationTime == Util.Year1904)
                        ? Resources.ShootingDateNotSet : Resources.InvalidDateEarlierThan1991;
                    RenameFlag = RenameStatus.Disabled;
                }
            }
        }

        #region ファイルの読み込み
        public (int Width, int Height) GetSizeToFit( int width, int height )
        {
            // Fits the stored size inside the given box while keeping the aspect ratio. int times
            // uint is computed as long, so large sizes don't wrap. 4000x3000 into 800x800 gives
            // 800x600. Into 800x400, a height of 600 is too tall, so the result is 400 tall and
            // 533 wide.
            if( (Width == 0) || (Height == 0) )
            {
                return (width: 0, height: 0);
            }
            int newWidth = width;
            int newHeight = (int)(newWidth * Height / Width);
            if( newHeight > height )
            {
                newHeight = height;
                newWidth = (int)(newHeight * Width / Height);
            }
            return (width: newWidth, height: newHeight);
        }

        public System.Drawing.Image GetImageWithSizeToFit( int width, int height)
        {
            BitmapImage bitmapImage = new BitmapImage();
            // OnLoad reads the whole file during EndInit, so the file isn't kept open. Decode
            // sizes of 0, which mean unknown size, leave the image at its natural size.
            bitmapImage.BeginInit();
            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
            (bitmapImage.DecodePixelWidth, bitmapImage.DecodePixelHeight) = GetSizeToFit(width, height);
            bitmapImage.UriSource = new Uri(FilePath, UriKind.Absolute);
            bitmapImage.EndInit();

            using (var ms = new MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
                encoder.Save(ms);

                // The copy no longer needs the stream, which is closed on return.
                using (var image = System.Drawing.Image.FromStream(ms))
                {
                    return new System.Drawing.Bitmap(image);
                }
            }
        }

        public long ReadJpegHeader(BinaryReader br)
        {
            FileStream fs = (FileStream)br.BaseStream;
            long exifStartPosition = 0;

            // The stream must start with a start-of-image marker; otherwise it is rewound and the
            // exception goes to the caller's catch.
            if (Util.GetJpgMarker(br) != JpgMarker.Tag.SOI)
            {
                fs.Position = 0;
                throw new Exception("SOI");
            }

            //SOSに至るまで繰り返し処理
            while ((exifStartPosition == 0) || (Width == 0) || (Height == 0))
            {
                // Loops until both an APP1 segment and a size are found, or until the
                // start-of-scan marker is met. Running out of data makes BinaryReader throw, and
                // that reaches the caller's catch.
                JpgMarker sg = new JpgMarker(br);

                if (sg.Type == JpgMarker.Tag.SOS)
                {
                    break;
                }

                switch (sg.Type)
                {
                    case JpgMarker.Tag.SOF0:
                    case JpgMarker.Tag.SOF1:
                    case JpgMarker.Tag.SOF2:
                    case JpgMarker.Tag.SOF3:
                        //以下、いずれか
                        byte dataPrecision = br.ReadByte();
                        // A precision byte is skipped first, and height comes before width, as the
                        // frame header stores them.
                        Height = Util.GetSize(br);
                        Width = Util.GetSize(br);
                        break;

                    case JpgMarker.Tag.APP0:
                        JFIF jfif = new JFIF(br);
                        break;

                    case JpgMarker.Tag.APP1:
                        // Records the payload start, just after the length field, and reads the
                        // Exif date from there.
                        exifStartPosition = fs.Position;
                        ExifCheck(exifStartPosition);
                        break;

                    default:
                        break;
                }
                // Seeking to the next segment makes the loop independent of how much each case
                // read.
                fs.Position = sg.NextSegment;
            }
            // Returns 0 when no APP1 segment came before the start-of-scan marker.
            return exifStartPosition;
        }

  
        #endregion

        public DateTime? GetDirNameFromTime(string timeType)
        {
            // Returns the date named by timeType, or null when the type is unknown. The file-name
            // date must pass the Year1904 check and the creation time the Year1990 check, or null
            // is returned; the write time is returned as is.
            switch (timeType)
            {
                case "LastWriteTime":
                    return LastWriteTime;

                case "FileNameTime":
                    return (Util.DateIsSet(FileNameDate, Util.Year1904)) ? FileNameDate : null;

                case "CreationTime":
                    return (Util.DateIsSet(CreationTime, Util.Year1990)) ? (DateTime?)CreationTime : null;
            }
            return null;
        }
    }
}
