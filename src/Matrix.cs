/*
 * Reads a 3x3 matrix of nine 4-byte big-endian fixed-point numbers row by row. Each FixedNumber
 * splits its value into a signed integer part and a 16-bit fraction, and FloatValue joins the two.
 */
using System;
using System.IO;

namespace RenameMe {
    /// 動画用
    public class Matrix {
        public FixedNumber[,] Val = new FixedNumber[3, 3];
        /// <summary>
        /// Read row by row. The third column uses a 2-bit integer part (2.30), and the first two
        /// columns use 16.16.
        /// </summary>
        public Matrix(BinaryReader br) {
            for (int y = 0; y < 3; y++) {
                for (int x = 0; x < 3; x++) {
                    int intBits = x == 2 ? 2 : 16;
                    Val[y, x] = new FixedNumber(br, intBits);
                }
            }
        }
        public override string ToString() {
            return "Matrix: " + this.Val[0, 0].FloatValue.ToString()
                      + ", " + this.Val[0, 1].FloatValue.ToString()
                      + ", " + this.Val[0, 2].FloatValue.ToString()
                      + ", " + this.Val[1, 0].FloatValue.ToString()
                      + ", " + this.Val[1, 1].FloatValue.ToString()
                      + ", " + this.Val[1, 2].FloatValue.ToString()
                      + ", " + this.Val[2, 0].FloatValue.ToString()
                      + ", " + this.Val[2, 1].FloatValue.ToString()
                      + ", " + this.Val[2, 2].FloatValue.ToString();
        }
    }

    /// 動画用
    /// 回転行列用の固定小数点数
    public class FixedNumber {
        public int Int;  //int Part
        public uint Dec; //decimalPart
        public FixedNumber(BinaryReader br, int intBits) {
            byte[] bs = br.ReadBytes(4);
            // The bytes are reversed so that BitConverter, which reads little-endian on common
            // hosts, decodes the big-endian field.
            byte[] byteTmp = new byte[] { bs[3], bs[2], bs[1], bs[0] };
            switch (intBits) {
                case 2:
                    const int MSB_2bit_mask = 0xC0;
                    const int bitsShift = 2;
                    // For example, 0x40000000 shifted left by 2 drops to 0, so Dec is 0. The top
                    // bits 01 give Int 1, so the value is 1.0.
                    uint u = BitConverter.ToUInt32(byteTmp, 0);
                    // Dec keeps the top 16 bits of the 30-bit fraction, as FloatValue divides by 65536.
                    this.Dec = (u << bitsShift) >> 16;
                    // The top two bits of the first byte give Int: 00→0, 01→1, 10→-2, 11→-1.
                    switch ((bs[0] & MSB_2bit_mask) >> (8 - bitsShift)) {
                        case 0/*00*/:          this.Int = 0;  break;
                        case 1/*01*/:          this.Int = 1;  break;
                        case 2 /*10*/:         this.Int = -2; break;
                        case 3/*11*/:          this.Int = -1; break;
                    }
                    break;
                case 16:
                    // After reversal, bytes 2-3 hold the signed integer part and bytes 0-1 the
                    // fraction. For example, 0x00010000 gives 1.0, and 0xFFFF8000 gives Int -1 and
                    // Dec 32768, which is -0.5.
                    this.Int = BitConverter.ToInt16(byteTmp, 2);
                    this.Dec = BitConverter.ToUInt16(byteTmp, 0);
                    break;
                default:
                    throw new Exception("intBitsは2,16のいずれかのみ有効: " + intBits);
            }
        }
        /// 固定小数点を浮動小数点にして返す
        public float FloatValue {
            get {
                // Dec is always below 65536, so it adds a fraction in [0, 1) to the signed integer
                // part.
                return this.Int + this.Dec / 65536f;
            }
        }
    }
}
