/*
 * Builds a textual message preset with FieldFT set to Message.ASK, function code 0x72 and a
 * one-byte zero FieldPD, and exposes it to COM through a dual class interface. Clone returns a
 * fresh instance holding independent copies of this message's FieldPD and FieldINFO arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [Guid("63047344-FF25-4526-B090-4485A42C484D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskTextualMessage : TextualMessage, IMessage, IParse
    {
        public AskTextualMessage()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { 0x72 };
            FieldPD = new byte[1] { 0x00 };
        }

        /// <summary>
        /// Declared with new, so it hides object.ToString rather than overriding it, and a call
        /// made through an object reference still reaches the inherited version.
        /// </summary>
        [DispId(50)]
        public new string ToString()
        {
            return "AskTextualMessage";
        }

        /// <summary>
        /// Clone of message
        /// </summary>
        /// <returns></returns>
        [DispId(51)]
        public IMessage Clone()
        {
            // FieldFT and FieldFC are not copied; the clone takes them from its own constructor,
            // and a null array stays null.
            AskTextualMessage vl_result = new AskTextualMessage();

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
