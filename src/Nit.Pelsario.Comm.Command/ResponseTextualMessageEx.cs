/*
 * Builds and parses an extended textual response with FieldFT set to Message.RESPONSE, function
 * code 0x72 and a FieldPD led by 0x06. Init encodes a big-endian two-byte index, a language byte,
 * a character-length byte and the text into FieldINFO, and the area length into FieldPD. The
 * hiding FieldINFO setter decodes that layout, and Clone copies both arrays into a fresh instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [Guid("4FA0AD73-56B3-4ee4-8138-96FBB82EC708")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseTextualMessageEx : TextualMessage, IMessage, IParse
    {
        public ResponseTextualMessageEx()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { 0x72 };
            FieldPD = new byte[3] { 0x06, 0, 0 };
        }
        [DispId(50)]
        new public void Init(short index, byte languageIndex, byte msgCharLength, ref byte[] text)
        {
            int vl_textLength = 0;
            if (text != null)
                vl_textLength = text.Length;

            // The last two bytes of FieldPD hold the full FieldINFO length, big-endian. For
            // example, 300 text bytes give 304 = 0x0130, stored as 0x01, 0x30.
            int vl_areaDataLength = vl_textLength + 4;

            FieldFT = Message.RESPONSE;

            FieldFC = new byte[] { 0x72 };

            FieldPD = new byte[3] { 0x06, (byte)((vl_areaDataLength) >> 8), (byte)(vl_areaDataLength) };

            byte[] vl_info = new byte[4 + vl_textLength];

            vl_info[0] = (byte)(((ushort)index) >> 8);
            vl_info[1] = (byte)(index);
            vl_info[2] = languageIndex;
            vl_info[3] = msgCharLength;

            for (int i = 0; (i < vl_textLength); i++)
            {
                vl_info[4 + i] = text[i];
            }

            // Stored via base so the buffer is not parsed again. The decoded properties are set
            // from the arguments, and Text shares the caller's array.
            base.FieldINFO = vl_info;

            this.Index = index;
            this.LanguageIndex = languageIndex;
            this.MsgCharLength = msgCharLength;
            this.Text = text;
        }

        /// <summary>
        /// Init sets FieldFT, FieldFC and FieldPD itself, so the result matches what the default
        /// constructor would have preset.
        /// </summary>
        public ResponseTextualMessageEx(ushort index, byte languageIndex, byte msgCharLength, byte[] text)
        {
            Init((short)index, languageIndex, msgCharLength, ref text);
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

                if (value != null && value.Length >= 4)
                {

                    byte[] valArr = new byte[2];
                    // This repeats the outer condition, so the body runs exactly when the outer
                    // block does. Input below four bytes leaves the decoded properties unchanged.
                    if (value != null && value.Length >= 4)
                    {


                        valArr[1] = FieldINFO[0];
                        valArr[0] = FieldINFO[1];

                        // When FieldINFO starts with 0x01, 0x2C, the swapped pair reads back on a
                        // little-endian host as Index = 300.
                        Index = BitConverter.ToInt16(valArr, 0);

                        LanguageIndex = FieldINFO[2];
                        MsgCharLength = FieldINFO[3];
                        // Exactly four bytes of input give an empty, non-null Text.
                        Text = new byte[FieldINFO.Length - 4];

                        for (int i = 4; (i < FieldINFO.Length); i++)
                        {
                            Text[i - 4] = FieldINFO[i];
                        }
                    }
                }
            }
        }

        [DispId(52)]
        public new string ToString()
        {
            return "ResponseTextualMessageEx";
        }

        /// <summary>
        /// Clone of message
        /// </summary>
        /// <returns></returns>
        [DispId(53)]
        public IMessage Clone()
        {
            // The fresh instance gets copies of both arrays. Setting FieldINFO here runs the
            // hiding setter, so the copy's decoded fields come from its own buffer.
            ResponseTextualMessageEx vl_result = new ResponseTextualMessageEx();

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
