/*
 * Builds and parses the RESPONSE message carrying one small YCbCr422 icon block. Init packs a
 * four-byte header (a big-endian 16-bit index, then one byte each for width and height) plus the
 * bitmap bytes into INFO, and writes a three-byte PD whose last two bytes give the expected INFO
 * size. The FieldINFO setter declared here decodes the same layout whenever INFO is assigned
 * through this type, including in Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.2.11 YCbCr422格式真彩图标响应
    /// <summary>
    /// 设备响应YCbCr422格式真彩图标
    /// </summary>
    [Guid("9AFD692B-3488-4cdf-882C-254514C271A5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseColorIconYCbCr422
        : ColorIconYCbCr422, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ResponseColorIconYCbCr422()
            : base()
        {
            // FC 109 is shared with AskColorIconYCbCr422. The PD size bytes stay zero until Init
            // runs.
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 109 };
            this.FieldPD = new byte[] { 0x05, 0, 0 };
        }

        /// <summary>
        /// 用16位图标编码构建新的实例(YCbCr422 1819彩色请求协议)
        /// </summary>
        /// <param name="iconProgressiveIndex">图标逐行编码索引号</param>
        /// <param name="widthPixel">图形宽度（像素）</param>
        /// <param name="heightPixel">图形高度（像素）</param>
        /// <param name="bitmapArray">图形数据</param>
        public ResponseColorIconYCbCr422(UInt16 iconProgressiveIndex,
            byte widthPixel, byte heightPixel, byte[] bitmapArray)
            : this()
        {
            // Width and height are single bytes, so each lies in 0 to 255. The index is cast to
            // Int16, and the shifts in Init still emit its original 16 bits.
            Init((Int16)iconProgressiveIndex, widthPixel, heightPixel, ref bitmapArray);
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
            byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
        {
            // pdByteSize counts two bytes per pixel plus four header bytes. A 16 x 16 icon gives
            // 16*16*2+4 = 516, which goes into PD as 0x02 0x04. At 255 x 255 it reaches 130054,
            // and the byte casts keep only its low 16 bits.
            int bitmapLength = 0;

            // 图片数据字节数
            int pdByteSize = widthPixel * heightPixel * 2 + 4;

            // A null bitmapArray gives a header-only INFO of four bytes, while PD still reports
            // the dimension-based size. The two agree only when bitmapArray holds width*height*2
            // bytes.
            if (bitmapArray != null)
                bitmapLength = bitmapArray.Length;

            // 应用数据长度
            this.FieldPD = new byte[] { 0x05, (byte)(pdByteSize >> 8), 
                (byte)(pdByteSize) };

            // 数据信息
            byte[] info = new byte[(4 + bitmapLength)];

            info[0] = (byte)(iconProgressiveIndex >> 8);
            info[1] = (byte)(iconProgressiveIndex);
            info[2] = widthPixel;
            info[3] = heightPixel;

            for (int i = 0; i < bitmapLength; i++)
            {
                info[4 + i] = bitmapArray[i];
            }

            // Writing base.FieldINFO skips this class's setter. The properties are filled from the
            // arguments below rather than re-parsed.
            base.FieldINFO = info;

            this.IconProgressiveIndex = iconProgressiveIndex;
            this.WidthPixel = widthPixel;
            this.HeightPixel = heightPixel;
            this.BitmapArray = bitmapArray;
        }

        /// <summary>
        /// Hides the base FieldINFO so that assignments through this type decode the header. PD is
        /// left unchanged.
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
                // If the value is null or shorter than four bytes, it is stored as is and the
                // decoded properties keep their earlier values.
                if (value != null && value.Length >= 4)
                {
                    byte[] tmp = new byte[2];

                    // The swap lets BitConverter, on a little-endian machine, read the big-endian
                    // index: bytes 0x01 0x02 give 258. The unsigned result is then cast to short
                    // with the same bits.
                    tmp[1] = this.FieldINFO[0];
                    tmp[0] = this.FieldINFO[1];

                    this.IconProgressiveIndex = (short)BitConverter.ToUInt16(tmp, 0);
                    this.WidthPixel = this.FieldINFO[2];
                    this.HeightPixel = this.FieldINFO[3];

                    this.BitmapArray = new byte[this.FieldINFO.Length - 4];
                    for (int i = 4; i < this.FieldINFO.Length; i++)
                    {
                        this.BitmapArray[i - 4] = this.FieldINFO[i];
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
            return "ResponseColorIconYCbCr422";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(53)]
        public new IMessage Clone()
        {
            // INFO is assigned through the setter above, so the clone decodes its own properties
            // from the copied bytes. FT and FC come from the constructor.
            ResponseColorIconYCbCr422 msg = new ResponseColorIconYCbCr422();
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
