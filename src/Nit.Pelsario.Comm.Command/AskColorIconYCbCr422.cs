/*
 * Builds the ASK message for a YCbCr422 colour icon. The constructor fixes FT, FC and one zero PD
 * byte, and sets no INFO. Clone returns a copy whose byte arrays are separate from the source's.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.2.9 请求获取YCbCr422格式真彩图标
    /// <summary>
    /// 设备请求获取YCbCr422格式真彩图标
    /// </summary>
    [Guid("951212A5-564D-446d-B04F-748D1D50F4C1")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskColorIconYCbCr422
        : ColorIconYCbCr422, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AskColorIconYCbCr422()
            : base()
        {
            // FC 109 is also used by ResponseColorIconYCbCr422, which pairs it with FT RESPONSE
            // and a three-byte PD.
            this.FieldFT = Message.ASK;
            this.FieldFC = new byte[] { 109 };
            this.FieldPD = new byte[] { 0 };
        }

        /// <summary>
        /// 把Message对象转换为字符串(帮助调试)
        /// </summary>
        /// <returns>Message对象的字符串表示形式</returns>
        [DispId(50)]
        public new string ToString()
        {
            return "AskColorIconYCbCr422";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(51)]
        public new IMessage Clone()
        {
            // The constructor supplies FT, FC and the default PD. PD and INFO are then replaced by
            // new arrays, so later edits to one message do not reach the other. A null source
            // array overwrites the clone's default with null.
            AskColorIconYCbCr422 msg = new AskColorIconYCbCr422();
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
