/*
 * Builds the ask message for the language group code. The constructor fixes the direction as ASK,
 * the function code as 0x62 and a single zero byte in PD, and leaves FieldINFO as the base class
 * sets it. Clone rebuilds that header through the constructor and then copies PD and INFO into new
 * arrays.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 询问文字店的语言群组代码。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("27663BA0-CBDA-4b19-9BAB-B1EB0E5E18AC")]
    public class AskLingGroup : LingGroup, IMessage, IParse {
        
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public AskLingGroup() {
            // 发送方向：电脑-字幕
            base.FieldFT = Message.ASK;
            // 持续改变：否
            base.FieldFC = new byte[] {
                0x62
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
            return "AskLingGroup";
        }
        
        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(51)]
        public IMessage Clone() {
            // The copy gets FT and FC from this constructor, not from the source, and only PD and
            // INFO are taken from this object.
            var msg = new AskLingGroup();
            byte[] arrPd = null;
            // A null PD stays null on the copy rather than becoming an empty array.
            if (this.FieldPD != null) {
                arrPd = new byte[this.FieldPD.Length];
                for (int i = 0; i < this.FieldPD.Length; ++i) {
                    arrPd[i] = this.FieldPD[i];
                }
            }
            msg.FieldPD = arrPd;
            byte[] arrInfo = null;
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
