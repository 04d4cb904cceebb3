/*
 * Defines JPEG marker codes and reads one segment header at a time. JPEG files get a header check
 * that hands the opened stream to the shared JPEG reader in MediaItem, and a failure there marks
 * the item invalid and disabled.
 */
using System;
using System.Windows;
using System.IO;
using System.Text;
using RenameMe.Properties;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace RenameMe
{
    #region with JpgMarker
    public class JpgMarker
    {
        public enum Tag
        {
            II = 0x49492A00, //49 49 2A 00
            MM = 0x4D4D002A, //4D 4D(x00) 2A

            SOF0 = 0xffc0, //baseline(ハフマン?)
            SOF1 = 0xffc1, //非baseline(ハフマン?)
            SOF2 = 0xffc2, //プログレッシブ(ハフマン?)
            SOF3 = 0xffc3,
            DHT = 0xffc4, //ハフマンテーブル定義 HufmannTable
            SOI = 0xffd8, //S ofImage
            EOI = 0xffd9, //E ofImage
            SOS = 0xffda, //開始 SOS
            DQT = 0xffdb, //量子化テーブル定義 DQT
            DRI = 0xffdd, //リスタートインターバル定義
            RST0 = 0xffd0, //reserved_mrkr
            COM = 0xfffe, //セグメント(?) Com

            APP0 = 0xffe0, //JFIF
            APP1 = 0xffe1, //Exif
            APP2 = 0xffe2, //ICC
            APPA = 0xffea,
            APPC = 0xffec,
            APPD = 0xffed,
            APPE = 0xffee,

            Exif = 0x45786966,
            JFIF = 0x4A464946,
        }


        public readonly Tag Type;
        public readonly long NextSegment;
        public readonly long fsPosition;


        #region constructor, etc.

        /// <summary>
        /// Reads the two-byte marker code big-endian, then the segment length. Position is taken
        /// before the length is consumed, and a JPEG length counts its own field, so NextSegment
        /// lands on the following marker. For example, a length field at offset 4 holding 16 gives
        /// 20. fsPosition is where the payload starts.
        /// </summary>
        public JpgMarker(BinaryReader br)
        {
            Type = (Tag)Util.GetValue(br, 2, ByteOrder.MM);
            NextSegment = br.BaseStream.Position + Util.GetSize(br);
            fsPosition = br.BaseStream.Position;
        }
        #endregion
    }
    #endregion

    public class Jpg: MediaItem
    {
        public Jpg(string filePath) : base(filePath) { }

        public override bool IsImage => true;

        protected override void HeaderCheck()
        {
            FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
            BR = new BinaryReader(FS, Encoding.ASCII);
            try
            {
                // ReadJpegHeader throws when the file does not begin with a start-of-image marker,
                // and that exception lands in the catch below.
                ReadJpegHeader(BR);
            }
            catch (Exception e)
            {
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
