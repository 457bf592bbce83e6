/*
 * Builds the ASK message for a large YCbCr422 colour icon, in the same way as the small-icon
 * request. It has a fixed FT, FC and one zero PD byte, and Clone copies the byte arrays into new
 * ones.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    // 7.2.13  请求获取YCbCr422格式真彩图标（大图标）
    /// <summary>
    /// 设备请求YCbCr422格式真彩图标（大图标）
    /// </summary>
    [Guid("8DC31E7E-EF32-4299-B8B0-308FA53CF3C3")]
    public class AskColorIconYCbCr422Big
        : ColorIconYCbCr422Big, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AskColorIconYCbCr422Big()
            : base()
        {
            // 0x71 is the value 113 that ExecuteColorIconYCbCr422Big and
            // ResponseColorIconYCbCr422Big also put in FC. Those three messages differ in FT and
            // PD.
            this.FieldFT = Message.ASK;
            this.FieldFC = new byte[] { 0x71 };
            this.FieldPD = new byte[] { 0 };
        }

        /// <summary>
        /// 把Message对象转换为字符串(帮助调试)
        /// </summary>
        /// <returns>Message对象的字符串表示形式</returns>
        [DispId(50)]
        public new string ToString()
        {
            return "AskColorIconYCbCr422Big";
        }

        /// <summary>
        /// 克隆当前消息对象
        /// </summary>
        /// <returns>新的消息对象实例</returns>
        [DispId(51)]
        public new IMessage Clone()
        {
            // FT and FC come from this constructor rather than from the source. Only PD and INFO
            // are copied into fresh arrays, and a null source PD replaces the clone's default PD
            // with null.
            AskColorIconYCbCr422Big msg = new AskColorIconYCbCr422Big();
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
