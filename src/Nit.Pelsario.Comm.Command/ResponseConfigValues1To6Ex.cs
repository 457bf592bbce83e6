using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    #region ResponseConfigValues1To6Ex

    /// <summary>
    /// Extended response: INFO is four bytes, a module index followed by CFG 6-5, 4-3 and 2-1, and
    /// PD holds that length.
    /// </summary>
    [Guid("CC816A3D-A615-49E0-836B-EF4C6BCF85F6")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseConfigValues1To6Ex : ConfigValues1To6, IMessage, IParse
    {
        #region Campos

        private byte moduleIndex;

        #endregion

        #region Constructores

        public ResponseConfigValues1To6Ex()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { 0x83 };
            FieldPD = new byte[] { 0x04 };
            // Goes through the setter below, so the four zero bytes decode into zeros for all four
            // values.
            FieldINFO = new byte[4];
        }

        public ResponseConfigValues1To6Ex(byte moduleIndex, byte cfg6_5, byte cfg4_3, byte cfg2_1)
            : this()
        {
            Init(moduleIndex, cfg6_5, cfg4_3, cfg2_1);
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Primer valor de INFO de la forma extendida (Ex).
        /// </summary>
        [DispId(54)]
        public byte ModuleIndex
        {
            get { return moduleIndex; }
            set { moduleIndex = value; }
        }

        /// <summary>
        /// Campo INFO; al asignarlo se decodifican los valores.
        /// </summary>
        [DispId(53)]
        new public byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;

                // Shorter values are stored but decode nothing; the properties keep their earlier
                // values.
                if ((value != null) && (value.Length >= 4))
                {
                    ModuleIndex = value[0];
                    Cfg6_5 = value[1];
                    Cfg4_3 = value[2];
                    Cfg2_1 = value[3];
                }
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Añade un valor a los campos correspondientes de INFO.
        /// </summary>
        /// <param name="moduleIndex">El primer valor de la forma extendida.</param>
        /// <param name="cfg6_5">El valor correspondiente para CFG 6-5.</param>
        /// <param name="cfg4_3">El valor correspondiente para CFG 4-3.</param>
        /// <param name="cfg2_1">El valor correspondiente para CFG 2-1.</param>
        [DispId(50)]
        public void Init(byte moduleIndex, byte cfg6_5, byte cfg4_3, byte cfg2_1)
        {
            // Init writes INFO only; PD, FT and FC stay as they were.
            byte[] config = new byte[4];

            config[0] = moduleIndex;
            config[1] = cfg6_5;
            config[2] = cfg4_3;
            config[3] = cfg2_1;

            // Set through base so the setter does not decode again; the properties are assigned
            // directly below.
            base.FieldINFO = config;

            ModuleIndex = moduleIndex;
            Cfg6_5 = cfg6_5;
            Cfg4_3 = cfg4_3;
            Cfg2_1 = cfg2_1;
        }

        /// <summary>
        /// Muestra el nombre del comando.
        /// </summary>
        /// <returns>El nombre del comando.</returns>
        [DispId(51)]
        new public string ToString()
        {
            return ("ResponseConfigValues1To6Ex");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(52)]
        new public IMessage Clone()
        {
            // FT, FC and PD start from the constructor; PD and INFO are then replaced with copies,
            // and assigning INFO through this class's setter decodes the values in the clone.
            ResponseConfigValues1To6Ex responseConfigValues1To6Ex = new ResponseConfigValues1To6Ex();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            responseConfigValues1To6Ex.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            responseConfigValues1To6Ex.FieldINFO = infArray;

            return (responseConfigValues1To6Ex);
        }

        #endregion
    }

    #endregion
}
