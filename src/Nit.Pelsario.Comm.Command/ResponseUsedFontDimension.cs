/*
 * Builds the response message carrying the used font storage ENABLE count: function code 0x68 with
 * a one-byte PD and a one-byte INFO holding the count. The parameterless constructor sets
 * direction RESPONSE and a zeroed payload. The byte constructor then calls Init, which rewrites
 * FC, PD and INFO and stores the count in IncreasingValues. Clone copies PD and INFO onto a fresh
 * instance.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 文字店已使用大汉字存储器的ENABLE数信息响应。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("40C61276-AEE3-47fd-96B3-3BB7837DB38A")]
    public class ResponseUsedFontDimension : UsedFontDimension, IMessage, IParse {

        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ResponseUsedFontDimension() {
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] {
                0x68
            };
            this.FieldPD = new byte[] {
                1
            };
            this.FieldINFO = new byte[1];
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="increasingValues">代表文字店已使用大汉字存储器的ENABLE数。范围为[0,255]。</param>
        public ResponseUsedFontDimension(byte increasingValues) : this() {
            // this() has already set FT to RESPONSE, and Init leaves FT alone.
            this.Init(increasingValues);
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="increasingValues">代表文字店已使用大汉字存储器的ENABLE数。范围为[0,255]。</param>
        [DispIdAttribute(50)]
        public void Init(byte increasingValues) {
            // Re-running Init on an existing instance keeps its current FT.
            this.FieldFC = new byte[] {
                0x68
            };
            this.FieldPD = new byte[] {
                1
            };
            byte[] arrInfo = new byte[1];
            arrInfo[0] = increasingValues;
            // The same byte goes into INFO and IncreasingValues, so Init(200) leaves INFO as {200}
            // and IncreasingValues as 200.
            this.FieldINFO = arrInfo;
            this.IncreasingValues = increasingValues;
        }

        /// <summary>
        /// 转为字符串。
        /// </summary>
        /// <returns>返回转化后的字符串。</returns>
        [DispIdAttribute(51)]
        public string ToString() {
            return "ResponseUsedFontDimension";
        }

        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(52)]
        public IMessage Clone() {
            // The constructor provides FT, FC and a zeroed one-byte INFO, and PD and INFO are then
            // replaced by copies of this object's arrays, with null kept as null.
            var msg = new ResponseUsedFontDimension();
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
