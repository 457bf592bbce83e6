/*
 * Specialises Busy into a message with FieldFT set to Message.EXECUTE, function code 0x0A and a
 * single zero byte in FieldPD. Clone rebuilds the message through that constructor and then
 * overwrites FieldPD and FieldINFO with copies of this instance's arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    [Guid("247B7900-46D5-4f76-948E-C4B6A60220AC")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteBusy : Busy, IMessage, IParse
    {
        public ExecuteBusy()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { 0x0A };
            FieldPD = new byte[1] { 0x00 };
        }

        /// <summary>
        /// Hides Busy.ToString with new, so the string returned depends on the static type the call
        /// is made through.
        /// </summary>
        [DispId(45)]
        new public string ToString()
        {
            return "ExecuteBusy";
        }

        /// <summary>
        /// Clone of message
        /// </summary>
        /// <returns></returns>
        [DispId(46)]
        public IMessage Clone()
        {
            // The constructor restores FieldFT and FieldFC, so the clone carries the preset values
            // even if they were changed on this instance afterwards.
            ExecuteBusy vl_result = new ExecuteBusy();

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
