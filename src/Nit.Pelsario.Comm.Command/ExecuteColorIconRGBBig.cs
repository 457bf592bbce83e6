/*
 * Packs an RGB icon into a message with FieldFT set to Message.EXECUTE and function code 0x70, and
 * unpacks it again. Init writes a three-byte FieldPD whose last two bytes are a big-endian area
 * length, and a FieldINFO made of a six-byte big-endian header (index, width, height) followed by
 * the bitmap bytes. The hiding FieldINFO setter reverses that layout into the decoded properties,
 * and Clone reuses it.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.ByteArrayEditor;

namespace Nit.Pelsario.Comm.Command
{
    [Guid("D0605008-D4C6-4f9f-B00F-E42D2B0C4177")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteColorIconRGBBig : ColorIconRGBBig, IMessage, IParse
    {
        public ExecuteColorIconRGBBig()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { 0x70 };

            FieldPD = new byte[3] { 0x05, 0, 0 };
        }

        /// <summary>
        /// The unsigned arguments are cast to short for Init. Values above 32767 turn negative but
        /// still produce the same two header bytes.
        /// </summary>
        public ExecuteColorIconRGBBig(ushort iconProgressiveIndex, ushort widthPixel, ushort heightPixel, byte[] bitmapArray)
            : this()
        {
            Init((short)iconProgressiveIndex, (short)widthPixel, (short)heightPixel, ref bitmapArray);
        }

        [DispId(50)]
        new public void Init(short iconProgressiveIndex, short widthPixel, short heightPixel, ref byte[] bitmapArray)
        {
            // area bitmap data
            int vl_bitmapArrayLength = 0;
            if (bitmapArray != null)
                vl_bitmapArrayLength = bitmapArray.Length;

            // The area length comes from the dimensions, not from the bitmap array. For example,
            // 16 x 16 gives 16*16*3+6 = 774 = 0x0306, so FieldPD becomes {0x05, 0x03, 0x06}.
            // Anything above 0xFFFF loses its high bits in the byte casts.
            int vl_areaDataLength = widthPixel * heightPixel * 3 + 6;

            // set PD value
            this.FieldPD = new byte[3] { 0x05, (byte)((vl_areaDataLength) >> 8), (byte)(vl_areaDataLength) };

            // FieldINFO is sized from the actual bitmap length, so it matches the area length only
            // when the bitmap holds exactly width*height*3 bytes. A null bitmap yields just the
            // header.
            byte[] vl_info = new byte[6 + vl_bitmapArrayLength];

            vl_info[0] = (byte)((iconProgressiveIndex) >> 8);
            vl_info[1] = (byte)iconProgressiveIndex;
            vl_info[2] = (byte)((widthPixel) >> 8);
            vl_info[3] = (byte)(widthPixel);
            vl_info[4] = (byte)((heightPixel) >> 8);
            vl_info[5] = (byte)(heightPixel);

            for (int i = 0; (i < vl_bitmapArrayLength); i++)
            {
                vl_info[6 + i] = bitmapArray[i];
            }

            // The value is written to base.FieldINFO directly, so the hiding setter does not parse
            // it again. The properties are set by hand below, and BitmapArray keeps the caller's
            // array reference rather than a copy.
            base.FieldINFO = vl_info;

            this.IconProgressiveIndex = iconProgressiveIndex;
            this.WidthPixel = widthPixel;
            this.HeightPixel = heightPixel;
            this.BitmapArray = bitmapArray;
        }

        [DispId(51)]
        new public byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                // Null or shorter input is still stored in base, but the decoded properties keep
                // their previous values.
                if (value != null && value.Length >= 6)
                {

                    // Each byte pair is swapped into valArr because BitConverter follows host byte
                    // order. On a little-endian host, INFO bytes 0x01, 0x02 read back as 0x0102 =
                    // 258.
                    byte[] valArr = new byte[2];

                    valArr[1] = FieldINFO[0];
                    valArr[0] = FieldINFO[1];

                    IconProgressiveIndex = BitConverter.ToInt16(valArr, 0);

                    valArr[1] = FieldINFO[2];
                    valArr[0] = FieldINFO[3];

                    WidthPixel = BitConverter.ToInt16(valArr, 0);

                    valArr[1] = FieldINFO[4];
                    valArr[0] = FieldINFO[5];

                    HeightPixel = BitConverter.ToInt16(valArr, 0);

                    BitmapArray = new byte[FieldINFO.Length - 6];

                    for (int i = 6; (i < FieldINFO.Length); i++)
                    {
                        BitmapArray[i - 6] = FieldINFO[i];
                    }
                }
            }
        }

        [DispId(52)]
        public new string ToString()
        {
            return "ExecuteColorIconRGBBig";
        }

        /// <summary>
        /// Clone of message
        /// </summary>
        /// <returns></returns>
        [DispId(53)]
        public IMessage Clone()
        {
            ExecuteColorIconRGBBig vl_result = new ExecuteColorIconRGBBig();

            byte[] vl_PD_Value = null;

            if (this.FieldPD != null)
            {
                vl_PD_Value = new byte[this.FieldPD.Length];

                for (int i = 0; (i < this.FieldPD.Length); i++)
                {
                    vl_PD_Value[i] = this.FieldPD[i];
                }
            }
            vl_result.FieldPD = vl_PD_Value;



            byte[] vl_INFO_Value = null;

            if (this.FieldINFO != null)
            {
                vl_INFO_Value = new byte[this.FieldINFO.Length];

                for (int i = 0; (i < this.FieldINFO.Length); i++)
                {
                    vl_INFO_Value[i] = this.FieldINFO[i];
                }
            }
            vl_result.FieldINFO = vl_INFO_Value;

            return vl_result;
        }
    }
}
