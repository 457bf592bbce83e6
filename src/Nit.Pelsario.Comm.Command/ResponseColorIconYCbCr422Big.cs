/*
 * Builds and parses the RESPONSE message carrying one large YCbCr422 icon block, with the same
 * layout as the large EXECUTE message. Init writes a six-byte big-endian header of index, width
 * and height plus the bitmap into INFO, and writes a three-byte PD whose last two bytes give the
 * expected INFO size. The FieldINFO setter declared here decodes that header back into the
 * properties whenever INFO is assigned through this type, including in Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.2.15 YCbCr422格式真彩图标响应（大图标）
    /// <summary>
    /// 设备响应YCbCr422格式真彩图标（大图标）
    /// </summary>
    [Guid("41D71533-2EDF-4510-ACE4-AC3A0C15073B")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseColorIconYCbCr422Big
        : ColorIconYCbCr422Big, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResponseColorIconYCbCr422Big()
            : base()
        {
            // FC 0x71 is shared with the large ASK and EXECUTE messages. The PD size bytes stay
            // zero until Init runs.
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 0x71 };
            this.FieldPD = new byte[] { 0x05, 0, 0 };
        }

        /// <summary>
        /// 用16位图标编码构建新的实例(YCbCr422 1819彩色请求协议)
        /// </summary>
        /// <param name="iconProgressiveIndex">图标逐行编码索引号</param>
        /// <param name="widthPixel">图形宽度（像素）</param>
        /// <param name="heightPixel">图形高度（像素）</param>
        /// <param name="bitmapArray">图形数据</param>
        public ResponseColorIconYCbCr422Big(UInt16 iconProgressiveIndex,
            UInt16 widthPixel, UInt16 heightPixel, byte[] bitmapArray)
            : this()
        {
            // The UInt16 arguments are cast to Int16 unchecked, so values above 32767 turn
            // negative. The shifts in Init still write the original 16 bits.
            Init((Int16)iconProgressiveIndex,
                (Int16)widthPixel, (Int16)heightPixel, ref bitmapArray);
        }

        /// <summary>
        /// 初始化一个图标对象(YCbCr422 1819彩色请求协议)
        /// </summary>
        /// <param name="iconProgressiveIndex">图标逐行编码索引号</param>
        /// <param name="widthPixel">图形宽度（像素）</param>
        /// <param name="heightPixel">图形高度（像素）</param>
        /// <param name="bitmapArray">图形数据</param>
        [DispId(50)]
        public void Init(Int16 iconProgressiveIndex,
            Int16 widthPixel, Int16 heightPixel, ref byte[] bitmapArray)
        {
            // pdByteSize counts two bytes per pixel plus six header bytes, using only the
            // dimensions. A 48 x 48 icon gives 48*48*2+6 = 4614, which goes into PD as 0x12 0x06.
            // This matches the INFO length only when bitmapArray holds width*height*2 bytes.
            int bitmapLength = 0;

            // 图片数据字节数
            int pdByteSize = widthPixel * heightPixel * 2 + 6;

            // A null bitmapArray yields a six-byte INFO holding only the header. PD still carries
            // the dimension-based size, and its byte casts keep only the low 16 bits.
            if (bitmapArray != null)
                bitmapLength = bitmapArray.Length;

            // 应用数据长度(2+2+2+NA)
            this.FieldPD = new byte[] { 0x05, (byte)(pdByteSize >> 8), 
                (byte)(pdByteSize) };

            // 数据信息
            byte[] info = new byte[(6 + bitmapLength)];

            info[0] = (byte)(iconProgressiveIndex >> 8);
            info[1] = (byte)(iconProgressiveIndex);
            info[2] = (byte)(widthPixel >> 8);
            info[3] = (byte)(widthPixel);
            info[4] = (byte)(heightPixel >> 8);
            info[5] = (byte)(heightPixel);

            for (int i = 0; i < bitmapLength; i++)
            {
                info[6 + i] = bitmapArray[i];
            }

            // Writing base.FieldINFO bypasses this class's setter, so the header is not re-parsed.
            // The properties are set from the arguments below.
            base.FieldINFO = info;

            this.IconProgressiveIndex = iconProgressiveIndex;
            this.WidthPixel = widthPixel;
            this.HeightPixel = heightPixel;
            this.BitmapArray = bitmapArray;
        }

        /// <summary>
        /// Hides the base FieldINFO so that assignment through this type also decodes the icon
        /// properties. PD is not updated.
        /// </summary>
        [DispId(51)]
        public new byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
                // If the value is null or shorter than six bytes, it is stored as is and the
                // decoded properties keep their previous values.
                if (value != null && value.Length >= 6)
                {
                    byte[] tmp = new byte[2];

                    // Each pair is swapped so that BitConverter, on a little-endian machine, reads
                    // it big-endian. For example, bytes 0x00 0x30 become tmp {0x30, 0x00} and read
                    // as 48.
                    tmp[1] = this.FieldINFO[0];
                    tmp[0] = this.FieldINFO[1];
                    this.IconProgressiveIndex = BitConverter.ToInt16(tmp, 0);

                    tmp[1] = this.FieldINFO[2];
                    tmp[0] = this.FieldINFO[3];
                    this.WidthPixel = BitConverter.ToInt16(tmp, 0);

                    tmp[1] = this.FieldINFO[4];
                    tmp[0] = this.FieldINFO[5];
                    this.HeightPixel = BitConverter.ToInt16(tmp, 0);

                    // A fresh array of the bytes after the header is built. An INFO of exactly six
                    // bytes gives an empty bitmap.
                    this.BitmapArray = new byte[this.FieldINFO.Length - 6];
                    for (int i = 6; i < this.FieldINFO.Length; i++)
                    {
                        this.BitmapArray[i - 6] = this.FieldINFO[i];
                    }
                }
            }
        }

        /// <summary>
        /// 把Message对象转换为字符串(帮助调试)
        /// </summary>
        /// <returns>Message对象的字符串表示形式</returns>
        [DispId(52)]
        public new string ToString()
        {
            return "ResponseColorIconYCbCr422Big";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // The clone's INFO goes through the setter above, so its index, width, height and
            // bitmap are decoded from the copied bytes. FT and FC come from the constructor.
            ResponseColorIconYCbCr422Big msg = new ResponseColorIconYCbCr422Big();
            byte[] PD = null;
            if (this.FieldPD != null)
            {
                PD = new byte[this.FieldPD.Length];
                for (int i = 0; i < this.FieldPD.Length; i++)
                {
                    PD[i] = this.FieldPD[i];
                }
            }
            msg.FieldPD = PD;

            byte[] INFO = null;
            if (this.FieldINFO != null)
            {
                INFO = new byte[this.FieldINFO.Length];
                for (int i = 0; i < this.FieldINFO.Length; i++)
                {
                    INFO[i] = this.FieldINFO[i];
                }
            }
            msg.FieldINFO = INFO;

            return msg;
        }
    }
}
