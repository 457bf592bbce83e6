/*
 * Plain message type with no preset fields of its own, exposed to COM and used as the base of
 * ExecuteBusy. Clone copies its FieldPD and FieldINFO arrays into a new Busy.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [Guid("4C192BB8-F7FF-4e4f-9BEA-1E06D3B4725A")]
    public class Busy : Message, IMessage, IParse
    {
        [DispId(41)]
        public new string ToString()
        {
            return "Busy";
        }

        /// <summary>
        /// Clone of message
        /// </summary>
        /// <returns></returns>
        [DispId(42)]
        public IMessage Clone()
        {
            // Only FieldPD and FieldINFO are copied, element by element, so the copy shares no
            // buffer with this instance. FieldFT and FieldFC stay as a newly built Busy has them.
            Busy vl_result = new Busy();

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
