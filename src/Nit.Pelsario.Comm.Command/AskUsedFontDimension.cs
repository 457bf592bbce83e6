/*
 * Builds the ask message for the used font storage ENABLE count. The constructor fixes direction
 * ASK, function code 0x68 and a single zero PD byte, and sets no payload here. Clone recreates
 * that header through the constructor and copies PD and INFO into fresh arrays, so the copy shares
 * no buffer with the source.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 询问文字店已使用大汉字存储器的ENABLE数信息。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("ED824E68-0855-49b4-ADA4-006928ECFCCF")]
    public class AskUsedFontDimension : UsedFontDimension, IMessage, IParse {
        
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public AskUsedFontDimension() {
            // 发送方向：电脑-字幕
            base.FieldFT = Message.ASK;
            // 持续改变：否
            base.FieldFC = new byte[] {
                0x68
            };
            // 无数据
            base.FieldPD = new byte[] { 0 };
        }

        /// <summary>
        /// 转为字符串。
        /// </summary>
        /// <returns>返回转化后的字符串。</returns>
        [DispIdAttribute(50)]
        public string ToString() {
            // Returns a fixed name, whatever the fields hold.
            return "AskUsedFontDimension";
        }

        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(51)]
        public IMessage Clone() {
            // The new instance supplies FT and FC, and only PD and INFO come from this object.
            var msg = new AskUsedFontDimension();
            byte[] arrPd = null;
            if (this.FieldPD != null) {
                arrPd = new byte[this.FieldPD.Length];
                for (int i = 0; i < this.FieldPD.Length; ++i) {
                    arrPd[i] = this.FieldPD[i];
                }
            }
            msg.FieldPD = arrPd;
            byte[] arrInfo = null;
            // The copy is element by element, so later changes to the clone's INFO leave this
            // message's bytes untouched. A null INFO is carried over as null.
            if (this.FieldINFO != null) {
                arrInfo = new byte[this.FieldINFO.Length];
                for (int i = 0; i < this.FieldINFO.Length; ++i) {
                    arrInfo[i] = this.FieldINFO[i];
                }
            }
            msg.FieldINFO = arrInfo;
            return msg;
        }
    }
}
