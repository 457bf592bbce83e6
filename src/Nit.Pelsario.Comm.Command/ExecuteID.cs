/*
 * Builds the execute message that carries a shop ID as a four-byte payload under function code
 * 0x8F. The parameterless constructor sets the header and a zeroed four-byte INFO. The uint
 * constructor then calls Init, which rewrites the header, packs the ID into INFO and stores it in
 * Id. Clone copies PD and INFO onto a freshly constructed instance.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 文字店ID执行命令。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6806E172-3BF8-4fbc-AC98-B78BD6AFD50A")]
    public class ExecuteID : ID, IMessage, IParse {

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ExecuteID() {
            this.FieldFT = Message.EXECUTE;
            this.FieldFC = new byte[] {
                0x8F
            };
            this.FieldPD = new byte[] {
                4
            };
            this.FieldINFO = new byte[4];
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="id">文字店ID,由文字店配发。</param>
        public ExecuteID(uint id) : this() {
            // In the default unchecked context, a uint above int.MaxValue becomes negative here,
            // but Init's shifts keep the same bit pattern, so the bytes put into INFO are
            // unchanged.
            this.Init((int)id);
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="id">文字店ID,由文字店配发。</param>
        [DispIdAttribute(50)]
        public void Init(int id) {
            // 按照串口通讯协议执行请求。
            this.FieldFT = Message.EXECUTE;
            this.FieldFC = new byte[] {
                0x8F
            };
            this.FieldPD = new byte[] {
                4
            };
            byte[] arrInfo = new byte[4];
            // 文字店ID
            arrInfo[0] = (byte)(id >> 24);
            arrInfo[1] = (byte)(id >> 16);
            arrInfo[2] = (byte)(id >> 8);
            arrInfo[3] = (byte)(id);
            this.FieldINFO = arrInfo;
            // 文字店ID
            this.Id = (uint)id;
        }

        /// <summary>
        /// 转为字符串。
        /// </summary>
        /// <returns>返回转化后的字符串。</returns>
        [DispIdAttribute(51)]
        public string ToString() {
            return "ExecuteID";
        }

        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(52)]
        public IMessage Clone() {
            // Only PD and INFO are copied onto the new instance, and its other fields keep what
            // the parameterless constructor set.
            var msg = new ExecuteID();
            byte[] arrPd = null;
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
