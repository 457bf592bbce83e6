/*
 * Base message for the reset commands. It derives directly from Message and sets no FT, FC or PD
 * itself. It adds only a debug name and a Clone that copies PD and INFO into new arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.9.4 整机复位
    /// <summary>
    /// 设备整机复位
    /// </summary>
    [Guid("CEB15ECF-8E70-4d7f-8C8C-3F064F6C4DC7")]
    public class Reset2Default
        : Message, IMessage, IParse
    {
        /// <summary>
        /// 把Message对象转换为字符串(帮助调试)
        /// </summary>
        /// <returns>Message对象的字符串表示形式</returns>
        [DispId(40)]
        public new string ToString()
        {
            return "Reset2Default";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(41)]
        public new IMessage Clone()
        {
            // Subclasses hide Clone with new, so a call made through a Reset2Default reference
            // lands here and yields a plain Reset2Default. FT and FC are not copied from the
            // source.
            Reset2Default msg = new Reset2Default();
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
