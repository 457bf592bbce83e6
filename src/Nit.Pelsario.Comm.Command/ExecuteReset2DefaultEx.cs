/*
 * Builds the extended EXECUTE reset message. It shares FT and FC with ExecuteReset2Default but
 * sends PD 1 and a one-byte INFO of zero. Clone rebuilds the message through the constructor and
 * then copies PD and INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.2.19 执行整机复位扩展
    /// <summary>
    /// 设备执行整机复位扩展
    /// </summary>
    [Guid("418E6521-5161-4001-BEE1-46F97CE81736")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteReset2DefaultEx
        : Reset2Default, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExecuteReset2DefaultEx()
            : base()
        {
            this.FieldFT = Message.EXECUTE;
            this.FieldFC = new byte[] { 0x05 };
            this.FieldPD = new byte[] { 1 };
            // INFO is set on the member inherited through Reset2Default, since this class declares
            // no FieldINFO of its own.
            this.FieldINFO = new byte[] { 0 };
        }

        /// <summary>
        /// 把Message对象转换为字符串(帮助调试)
        /// </summary>
        /// <returns>Message对象的字符串表示形式</returns>
        [DispId(50)]
        public new string ToString()
        {
            return "ExecuteReset2DefaultEx";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(51)]
        public new IMessage Clone()
        {
            // The constructor already sets INFO to one zero byte, so a changed INFO value reaches
            // the clone only through the copy below. A null source INFO leaves the clone with
            // null.
            ExecuteReset2DefaultEx msg = new ExecuteReset2DefaultEx();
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
