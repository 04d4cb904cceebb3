/*
 * Lists a temporary folder holding one kind of file at a time and checks the grid row the main
 * window builds for it: creation date, resolution, extension with codec suffix, duration, note and
 * new name. The dates come from Exif in either byte order, HEIC item data, MP4 and MOV headers, an
 * XMP sidecar, a date in the file name or the last write time. Some tests rewrite a copied sample
 * before listing, moving its metadata or truncating it. Cell reads one column of the row for a
 * given file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>Listing and renaming each kind of file the program reads (Jpg, HEIC, Mov, Xmp, NonMediaItem).</summary>
    public class MediaFileTest
    {
        /// <summary>
        /// This is the date held in the Exif of ii.jpg, mm.jpg and heic.heic. A new name formats it
        /// as yyyyMMdd_HHmmss, giving 20210304_050607.
        /// </summary>
        static readonly DateTime ExifDate = new DateTime(2021, 3, 4, 5, 6, 7);
        // mvhd of both videos: 2022-05-06T07:08:09Z; shown in local time
        static readonly DateTime MovieDate = new DateTime(2022, 5, 6, 7, 8, 9, DateTimeKind.Utc).ToLocalTime();

        /// <summary>
        /// Both XMP texts carry the same date, 2019-02-03 04:05:06. One holds it as a
        /// photoshop:DateCreated element and the other as an xmp:CreateDate attribute, so each
        /// tests uses one form of the tag.
        /// </summary>
        const string XmpElement = "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">"
            + "<rdf:Description xmlns:photoshop=\"http://ns.adobe.com/photoshop/1.0/\"><photoshop:DateCreated>2019-02-03T04:05:06</photoshop:DateCreated>"
            + "</rdf:Description></rdf:RDF></x:xmpmeta>";
        const string XmpAttribute = "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">"
            + "<rdf:Description xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\" xmp:CreateDate=\"2019-02-03T04:05:06\"/></rdf:RDF></x:xmpmeta>";

        /// <summary>
        /// Rows are matched on FileName, which the tests pass without extension, such as "IMG_1"
        /// for IMG_1.jpg. Row's Single throws unless exactly one row matches.
        /// </summary>
        static object Cell(MainWindow main, string fileName, string column) => main.Row(fileName).Cells[column].Value;

        [Fact]
        public void JpegShowsItsExifDateSizeAndNewName()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("media/ii.jpg", "IMG_1.jpg");
                main.List(folder.Path);
                Assert.Equal(ExifDate, Cell(main, "IMG_1", "CreationTime"));
                Assert.Equal("64x48", Cell(main, "IMG_1", "Resolution"));
                Assert.Equal("20210304_050607", Cell(main, "IMG_1", "NewFileName"));
            }
        }

        [Fact]
        public void BigEndianExifGivesTheSameDate()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("media/mm.jpg", "IMG_1.jpg");
                main.List(folder.Path);
                Assert.Equal(ExifDate, Cell(main, "IMG_1", "CreationTime"));
            }
        }

        [Fact]
        public void ExifWithoutDateFallsBackToTheDateInTheNameOrTheWriteTime()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // Both copies carry Exif without a date and the same write time, and only the
                // second has a date in its name.
                File.SetLastWriteTime(folder.Copy("media/nodate.jpg", "IMG_1.jpg"), new DateTime(2018, 7, 8, 9, 10, 11));
                File.SetLastWriteTime(folder.Copy("media/nodate.jpg", "IMG_20150607_080910.jpg"), new DateTime(2018, 7, 8, 9, 10, 11));
                main.List(folder.Path);
                // With no date in the name, the write time 2018-07-08 09:10:11 gives
                // 20180708_091011. IMG_20150607_080910 instead takes 20150607_080910 from its
                // name, ahead of its write time.
                Assert.Equal("20180708_091011", Cell(main, "IMG_1", "NewFileName"));
                Assert.StartsWith(Properties.Resources.FileModDateApplied, (string)Cell(main, "IMG_1", "Note"));
                Assert.Equal("20150607_080910", Cell(main, "IMG_20150607_080910", "NewFileName"));
                Assert.StartsWith(Properties.Resources.FileNameDateApplied, (string)Cell(main, "IMG_20150607_080910", "Note"));
            }
        }

        [Fact]
        public void HeicShowsItsExifDateAndSize()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // IMG_2 is a copy whose Exif item location is rewritten, and it must still yield
                // the same date.
                byte[] heic = File.ReadAllBytes(folder.Copy("media/heic.heic", "IMG_1.heic"));
                // The Exif item (iloc entry 2) given base offset 412, the start of mdat, and an extent offset from there
                Array.Copy(new byte[] { 0, 0, 1, 0x9c, 0, 1, 0, 0, 0, 0x25 }, 0, heic, 181, 10);
                File.WriteAllBytes(folder.File("IMG_2.heic"), heic);
                main.List(folder.Path);
                Assert.Equal(ExifDate, Cell(main, "IMG_1", "CreationTime"));
                Assert.Equal("64x64", Cell(main, "IMG_1", "Resolution"));
                Assert.Equal(".heic", Cell(main, "IMG_1", "Ext"));
                Assert.Equal(ExifDate, Cell(main, "IMG_2", "CreationTime"));
            }
        }

        [Fact]
        public void HeicHoldingAJpegShowsJpg()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // These are JPEG bytes under a .heic name, so the reader must go by the content,
                // not the extension, to find the Exif date.
                folder.Copy("media/ii.jpg", "IMG_1.heic");
                main.List(folder.Path);
                Assert.Equal(".heic/JPG", Cell(main, "IMG_1", "Ext"));
                Assert.Equal(ExifDate, Cell(main, "IMG_1", "CreationTime"));
            }
        }

        [Fact]
        public void Mp4ShowsCreationTimeDurationCodecAndTitle()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("media/h264.mp4", "MVI_1.mp4");
                // The handler keeps the first modal window the listing raises and cancels it, so
                // the next assert can check which dialog it was.
                Form warning = null;
                main.List(folder.Path, form => { warning = form; form.DialogResult = DialogResult.Cancel; });
                Assert.IsType<DlgMetadataNameWarn>(warning);
                Assert.Equal("My Title", ((MediaItem)main.Row("MVI_1").Tag).Metadata_Name);
                Assert.Equal(MovieDate, Cell(main, "MVI_1", "CreationTime"));
                // Duration is expected as hh:mm:ss.ff, so the one-second sample reads 00:00:01.00.
                Assert.Equal("00:00:01.00", Cell(main, "MVI_1", "Duration"));
                Assert.Equal(".mp4/avc1", Cell(main, "MVI_1", "Ext"));
                Assert.Equal("64x48", Cell(main, "MVI_1", "Resolution"));
                Assert.Equal(MovieDate.ToString("yyyyMMdd_HHmmss"), Cell(main, "MVI_1", "NewFileName"));
            }
        }

        [Fact]
        public void HevcMovTakesTheCreationDateKeyAndTheHevcSuffix()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                byte[] movie = File.ReadAllBytes(folder.Copy("media/hevc.mov", "MVI_1.mov"));
                // ftyp, mdat, moov: its meta, and so the key's item list, end the file
                File.WriteAllBytes(folder.File("MVI_2.mov"), movie.Take(20).Concat(movie.Skip(3406)).Concat(movie.Skip(20).Take(3386)).ToArray());
                main.Get<CheckBox>("cbAddHEVC").Checked = true;
                main.List(folder.Path);
                // com.apple.quicktime.creationdate = 2020-01-02T03:04:05+09:00, earlier than mvhd's date
                DateTime date = new DateTimeOffset(2020, 1, 2, 3, 4, 5, TimeSpan.FromHours(9)).LocalDateTime;
                // Both the original and the rearranged copy must report the key's date.
                Assert.Equal(date, Cell(main, "MVI_1", "CreationTime"));
                Assert.Equal(date, Cell(main, "MVI_2", "CreationTime"));
                Assert.Equal(".mov/HEVC", Cell(main, "MVI_1", "Ext"));
                Assert.Equal(date.ToString("yyyyMMdd_HHmmss") + "_HEVC", Cell(main, "MVI_1", "NewFileName"));
            }
        }

        [Fact]
        public void MovieThatDoesNotParseStaysListedButDisabled()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                byte[] movie = File.ReadAllBytes(folder.Copy("media/h264.mp4", "MVI_1.mp4"));
                // Keeping only the first 900 bytes leaves a file whose header cannot be parsed.
                // Its row must still be listed, marked invalid and kept out of renaming.
                Array.Resize(ref movie, 900);   // cut inside moov
                File.WriteAllBytes(folder.File("MVI_1.mp4"), movie);
                main.List(folder.Path);
                MediaItem item = (MediaItem)main.Row("MVI_1").Tag;
                Assert.True(item.IsInvalidFile);
                Assert.Equal(MediaItem.RenameStatus.Disabled, item.RenameFlag);
                Assert.StartsWith(Properties.Resources.InvalidFile, (string)Cell(main, "MVI_1", "Note"));
            }
        }

        [Fact]
        public void NonMediaFileTakesItsWriteTime()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                // A plain text file has no metadata, so only its write time can date it.
                File.WriteAllText(folder.File("memo.txt"), new string('x', 200));
                File.SetLastWriteTime(folder.File("memo.txt"), new DateTime(2018, 7, 8, 9, 10, 11));
                main.Get<CheckBox>("cbNonMedia").Checked = true;
                main.List(folder.Path);
                Assert.Equal("20180708_091011", Cell(main, "memo", "NewFileName"));
                Assert.StartsWith(Properties.Resources.FileModDateApplied, (string)Cell(main, "memo", "Note"));
            }
        }

        [Fact]
        public void EarlierXmpDateWinsForItsPhoto()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("media/ii.jpg", "IMG_1.jpg");
                // The sidecar's name differs from IMG_1.jpg in case and extension, yet it is
                // matched to the photo rather than listed on its own.
                File.WriteAllText(folder.File("img_1.xmp"), XmpElement);
                main.List(folder.Path);
                Assert.Equal(1, main.Grid.Rows.Count);
                // Exif says 2021-03-04 and XMP says 2019-02-03, and the earlier XMP date is
                // expected to win.
                Assert.Equal(new DateTime(2019, 2, 3, 4, 5, 6), Cell(main, "IMG_1", "CreationTime"));
                Assert.Equal("20190203_040506", Cell(main, "IMG_1", "NewFileName"));
                Assert.Equal("xmp適用", Cell(main, "IMG_1", "Note"));
            }
        }

        [Fact]
        public void RenameRenamesTheSidecarAlong()
        {
            using (var folder = new TestFolder())
            using (var main = new MainWindow())
            {
                folder.Copy("media/ii.jpg", "IMG_1.jpg");
                File.WriteAllText(folder.File("IMG_1.xmp"), XmpAttribute);
                main.List(folder.Path);
                // The rename's confirmation and any later message box are answered OK. The photo's
                // new name is expected on its sidecar too, with the .xmp extension kept.
                Ui.Answer(() => main.Get<Button>("btnRename").PerformClick(), Ui.OK);
                // Names sorts ordinally, so the expected order is fixed.
                Assert.Equal(new[] { "20190203_040506.jpg", "20190203_040506.xmp" }, folder.Names());
            }
        }
    }
}
