/*
 * Builds the execute message that sets the used font storage ENABLE count: function code 0x68 with
 * a one-byte PD and a one-byte INFO holding the count. The parameterless constructor sets
 * direction EXECUTE and a zeroed payload. The byte constructor then calls Init, which rewrites FC,
 * PD and INFO and stores the count in IncreasingValues. Clone copies PD and INFO onto a fresh
 * instance.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 设置文字店已使用大汉字存储器的ENABLE数信息。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F2C8AA3B-45E1-42a7-B367-9A2C2D1C24B9")]
    public class ExecuteUsedFontDimension : UsedFontDimension, IMessage, IParse {

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ExecuteUsedFontDimension() {
            // 发送方向：电脑-字幕
            this.FieldFT = Message.EXECUTE;
            // 持续改变：否
            this.FieldFC = new byte[] {
                0x68
            };
            // 数据存储字节数：1
            this.FieldPD = new byte[] {
                1
            };
            this.FieldINFO = new byte[1];
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="increasingValues">代表文字店已使用大汉字存储器的ENABLE数。范围为[0,255]。</param>
        public ExecuteUsedFontDimension(byte increasingValues) : this() {
            // this() has already set FT, which Init does not touch, so the direction stays
            // EXECUTE.
            this.Init(increasingValues);
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="increasingValues">代表文字店已使用大汉字存储器的ENABLE数。范围为[0,255]。</param>
        [DispIdAttribute(50)]
        public void Init(byte increasingValues) {
            // Calling Init on an existing instance keeps whatever FT it already has.
            this.FieldFC = new byte[] {
                0x68
            };
            this.FieldPD = new byte[] {
                1
            };
            byte[] arrInfo = new byte[1];
            arrInfo[0] = increasingValues;
            // INFO and IncreasingValues are written from the same byte, so after Init(5) INFO is
            // {5} and IncreasingValues is 5.
            this.FieldINFO = arrInfo;
            this.IncreasingValues = increasingValues;
        }

        /// <summary>
        /// 转为字符串。
        /// </summary>
        /// <returns>返回转化后的字符串。</returns>
        [DispIdAttribute(51)]
        public string ToString() {
            return "ExecuteUsedFontDimension";
        }

        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(52)]
        public IMessage Clone() {
            // The constructor supplies FT, FC and a one-byte zero INFO, and PD and INFO are then
            // replaced by copies of this object's arrays.
            var msg = new ExecuteUsedFontDimension();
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
