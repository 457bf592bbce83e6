/*
 * Builds the extended ID request, an EXECUTE message whose five-byte INFO field holds a module
 * index followed by a 32-bit device ID, high byte first. Init encodes the two values into INFO,
 * and the FieldINFO setter decodes them back into ModuleIndex and Id, so either path leaves the
 * properties and the bytes in agreement. Clone relies on that setter: it starts from the default
 * constructor and assigns copies of PD and INFO, which restores ModuleIndex and Id on the copy.
 */
namespace Nit.Pelsario.Comm.Command {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Extended ID execute command.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C23DF911-9E2E-4F6A-B54B-3AC86A14DE3F")]
    public class ExecuteIDEx : ID, IMessage, IParse {

        private byte moduleIndex;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExecuteIDEx() {
            this.FieldFT = Message.EXECUTE;
            this.FieldFC = new byte[] {
                0x8F
            };
            // The last two PD bytes give the INFO length, 5, high byte first.
            this.FieldPD = new byte[] {
                5,
                0,
                5,
            };
            // Five zero bytes pass the setter's length check, so ModuleIndex and Id start at 0.
            this.FieldINFO = new byte[5];
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="moduleIndex">First value of the extended form.</param>
        /// <param name="id">ID of the device.</param>
        public ExecuteIDEx(byte moduleIndex, uint id) : this() {
            this.Init(moduleIndex, (int)id);
        }

        /// <summary>
        /// First value of the extended form.
        /// </summary>
        [DispIdAttribute(54)]
        public byte ModuleIndex {
            get { return this.moduleIndex; }
            set { this.moduleIndex = value; }
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        /// <param name="moduleIndex">First value of the extended form.</param>
        /// <param name="id">ID of the device.</param>
        [DispIdAttribute(50)]
        public void Init(byte moduleIndex, int id) {
            this.FieldFT = Message.EXECUTE;
            this.FieldFC = new byte[] {
                0x8F
            };
            this.FieldPD = new byte[] {
                5,
                0,
                5,
            };
            byte[] arrInfo = new byte[5];
            arrInfo[0] = moduleIndex;
            // Example: id 0x12345678 gives INFO bytes 0x12, 0x34, 0x56, 0x78 after the module
            // index; casting each shifted value to byte keeps only its low eight bits, so sign
            // extension of a negative id does not change the bytes.
            arrInfo[1] = (byte)(id >> 24);
            arrInfo[2] = (byte)(id >> 16);
            arrInfo[3] = (byte)(id >> 8);
            arrInfo[4] = (byte)(id);
            base.FieldINFO = arrInfo;
            this.ModuleIndex = moduleIndex;
            // Id is set from the argument rather than decoded, because base.FieldINFO bypasses the
            // decoding setter.
            this.Id = (uint)id;
        }

        /// <summary>
        /// INFO field; setting it decodes the values.
        /// </summary>
        [DispIdAttribute(53)]
        public new byte[] FieldINFO {
            get { return base.FieldINFO; }
            set {
                base.FieldINFO = value;
                // Arrays shorter than five bytes are stored but decode nothing.
                if ((value != null) && (value.Length >= 5)) {
                    this.ModuleIndex = value[0];
                    // Reverses the packing in Init: bytes 1 to 4 rebuild the ID with byte 1 as the
                    // most significant.
                    this.Id = ((uint)value[1] << 24) | ((uint)value[2] << 16) | ((uint)value[3] << 8) | value[4];
                }
            }
        }

        /// <summary>
        /// Name of the command.
        /// </summary>
        [DispIdAttribute(51)]
        public new string ToString() {
            return "ExecuteIDEx";
        }

        /// <summary>
        /// Clone.
        /// </summary>
        [DispIdAttribute(52)]
        public new IMessage Clone() {
            var msg = new ExecuteIDEx();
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
