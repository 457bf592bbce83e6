/*
 * Builds the response message for the language group under function code 0x62. Its five-byte INFO
 * holds, in order, the group code, version, release, build and total language count. A hiding
 * FieldINFO property decodes any written array of at least five bytes into the five typed
 * properties, while the constructors and Init write base.FieldINFO directly and set the properties
 * themselves. Clone assigns copied bytes through that property, so the clone's typed values come
 * from the copied INFO.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 文字店的语言群组代码响应。
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AC7DD7E7-90F9-4b18-A1B5-1E243ACB76A0")]
    public class ResponseLingGroup : LingGroup, IMessage, IParse {
        #region 公共属性
        /// <summary>
        /// 获取或者设置文件数据字段。
        /// </summary>
        [DispIdAttribute(50)]
        public new byte[] FieldINFO {
            get {
                return base.FieldINFO;
            }
            set {
                base.FieldINFO = value;
                // A null or short array is still stored, but the typed properties keep their
                // previous values. Only the first five bytes are read, so {0x21, 3, 0, 7, 2, 9}
                // gives code 0x21, version 3, release 0, build 7 and count 2.
                if (value != null && value.Length >= 5) {
                    this.BtLinguisticGroupCode = this.FieldINFO[0];
                    this.Version = this.FieldINFO[1];
                    this.Release = this.FieldINFO[2];
                    this.Build = this.FieldINFO[3];
                    this.TotLangNum = this.FieldINFO[4];
                }
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 默认构造函数。
        /// </summary>
        public ResponseLingGroup(): base() {
            // 发送方向
            this.FieldFT = Message.RESPONSE;
            // 持续改变
            this.FieldFC = new byte[] {
                0x62
            };
            // 数据存储字节数
            this.FieldPD = new byte[] {
                5,
                0,
                5,
            };
            // 数据字段
            base.FieldINFO = new byte[5];
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="btLinguisticGroupCode">代表文字店已使用语言群组中具有代表性的语言ID。范围为[0,255]</param>
        /// <param name="version">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的整数部分。范围为[0,255]</param>
        /// <param name="release">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的次级编号部分。范围为[0,255]</param>
        /// <param name="build">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的构成编号部分。范围为[0,255]</param>
        /// <param name="totLangNum">文字店已使用大汉诗存储器的语言数。若该值为‘1’以上的值，则也表示车为字幕机所有的语言包。范围为[0,255]</param>
        public ResponseLingGroup(byte btLinguisticGroupCode, byte version, byte release, byte build, byte totLangNum) : this() {
            // This runs after this(), so Init replaces the default header and the five zero bytes
            // with the given values.
            this.Init(btLinguisticGroupCode, version, release, build, totLangNum);
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="btLinguisticGroupCode">代表文字店已使用语言群组中具有代表性的语言ID。范围为[0,255]</param>
        /// <param name="version">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的整数部分。范围为[0,255]</param>
        /// <param name="release">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的次级编号部分。范围为[0,255]</param>
        /// <param name="build">字幕机中装载的语言文件的版本编号部分。若装载多个语言文件，请提供以英文字母顺序排列时，位于最初的语言文件版本编号的构成编号部分。范围为[0,255]</param>
        /// <param name="totLangNum">文字店已使用大汉诗存储器的语言数。若该值为‘1’以上的值，则也表示车为字幕机所有的语言包。范围为[0,255]</param>
        [DispIdAttribute(51)]
        public void Init(byte btLinguisticGroupCode, byte version, byte release, byte build, byte totLangNum) {
            // 发送方向
            this.FieldFT = Message.RESPONSE;
            // 持续改变
            this.FieldFC = new byte[] {
                0x62
            };
            // 数据存储字节数
            this.FieldPD = new byte[] {
                5,
                0,
                5,
            };
            // 数据字段
            byte[] arrInfo = new byte[5];
            // These positions must stay in the same order as the setter's decode, or a clone would
            // report values in the wrong properties.
            arrInfo[0] = btLinguisticGroupCode;
            arrInfo[1] = version;
            arrInfo[2] = release;
            arrInfo[3] = build;
            arrInfo[4] = totLangNum;
            // The base member is written directly, so no decode runs, and the five properties are
            // set explicitly below.
            base.FieldINFO = arrInfo;
            this.BtLinguisticGroupCode = btLinguisticGroupCode;
            this.Version = version;
            this.Release = release;
            this.Build = build;
            this.TotLangNum = totLangNum;
        }

        /// <summary>
        /// 转为字符串。
        /// </summary>
        /// <returns>返回转化后的字符串。</returns>
        [DispIdAttribute(52)]
        public string ToString() {
            // Returns a fixed name, whatever the fields hold.
            return "ResponseLingGroup";
        }

        /// <summary>
        /// 克隆。
        /// </summary>
        /// <returns>返回对应串口通讯协议解析后的实例对象。</returns>
        [DispIdAttribute(53)]
        public IMessage Clone() {
            // FT and FC come from this constructor, and only PD and INFO are copied from the
            // source.
            var msg = new ResponseLingGroup();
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
            // msg is typed as ResponseLingGroup, so the hiding setter decodes the copied bytes
            // into the clone's five properties. A null INFO leaves them as the constructor left
            // them.
            msg.FieldINFO = arrInfo;
            return msg;
        }
        #endregion
    }
}
