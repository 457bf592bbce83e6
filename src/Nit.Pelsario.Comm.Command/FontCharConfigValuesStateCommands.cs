/*
 * Defines the concrete Ask, Response and Execute messages for three function codes: 0x69 for font
 * characters, 0x83 for configuration values 1 to 6, and 0x79 for state. Each constructor sets the
 * frame type, the function code and a default PD. The data-carrying Response and Execute classes
 * also offer Init, which builds the INFO bytes and sets the decoded properties together. The font
 * commands hide FieldINFO with a setter that decodes incoming INFO back into the properties, so
 * parsed and built messages expose the same view. Every class clones by copying its PD and INFO
 * arrays into a new default instance of itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    #region AskFontChar

    /// <summary>
    /// Query form of the font character command: frame type ASK, function code 0x69 and a single
    /// zero PD byte. It sets no INFO, so the inherited properties stay at their defaults.
    /// </summary>
    [Guid("EDAD41DE-9EEC-49e4-AFC7-02BBE0179210")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskFontChar : FontChar, IMessage, IParse
    {
        #region Constructores

        public AskFontChar()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { 0x69 };
            FieldPD = new byte[] { 0x00 };
        }

        #endregion

        #region Métodos

        [DispId(50)]
        new public string ToString()
        {
            return ("AskFontChar");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(51)]
        public IMessage Clone()
        {
            // Starting from a fresh AskFontChar keeps the ASK type and the 0x69 code. Only PD and
            // INFO are then copied, byte by byte, so the clone shares no array with this instance.
            AskFontChar askFontChar = new AskFontChar();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            askFontChar.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            askFontChar.FieldINFO = infArray;

            return (askFontChar);
        }

        #endregion
    }

    #endregion

    #region ResponseFontChar

    /// <summary>
    /// Reply carrying one glyph, with frame type RESPONSE and function code 0x69. The default PD is
    /// 5 followed by a zero 16-bit length; Init replaces it with the real length.
    /// </summary>
    [Guid("A5D9B57D-819F-4c36-B666-792D9D9AF053")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseFontChar : FontChar, IMessage, IParse
    {
        #region Constructores

        public ResponseFontChar()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { 0x69 };
            FieldPD = new byte[] { 0x05, 0x00, 0x00 };
        }

        /// <summary>
        /// The ushort code is narrowed to short for Init. Values above 32767 turn negative, but
        /// Init casts back to ushort, so 0xE000 (57344) still goes out as bytes 0xE0, 0x00.
        /// </summary>
        public ResponseFontChar(ushort unicodeCodification, byte fontDimension, byte widthPixel, byte heightPixel, byte[] bitmapArray)
            : this()
        {
            Init((short)unicodeCodification, fontDimension, widthPixel, heightPixel, ref bitmapArray);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Encodes a glyph into PD and INFO and mirrors the inputs into the properties. It writes
        /// base.FieldINFO directly, bypassing this class's decoding setter, and then sets the
        /// properties itself, so even a header-only INFO from a null bitmap leaves them set.
        /// </summary>
        [DispId(50)]
        public void Init(short unicodeCodification, byte fontDimension, byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
        {
            long bitmapSize = 0;

            long pdLength = 0;
            // PD length is the bitmap size in whole bytes, rounded up, plus the 5 header bytes,
            // and it is taken from width and height rather than from the array passed in. For
            // example, 5 x 7 = 35 bits, and 35 / 8 = 4 remainder 3, so the length is 4 + 1 + 5 =
            // 10. The largest case, 255 x 255, gives 8129 + 5 = 8134, which fits the two length
            // bytes.
            if ((widthPixel * heightPixel) % 8 == 0)
                pdLength = (widthPixel * heightPixel) / 8 + 5;
            else
                pdLength = ((widthPixel * heightPixel) / 8) + 1 + 5;

            // A null bitmap counts as zero bytes, so INFO is just the 5-byte header.
            if (bitmapArray != null)
                bitmapSize = bitmapArray.Length;

            // The length goes in big-endian after the leading 5: the 5 x 7 example gives PD {5, 0,
            // 10}.
            FieldPD = new byte[3] { 5, (byte)(pdLength >> 8), (byte)pdLength };

            byte[] fieldInfo = new byte[5 + (bitmapSize)];
            // The Unicode code goes high byte first. Casting through ushort makes a negative short
            // encode as its two's-complement bits, so -1 becomes 0xFF, 0xFF.
            fieldInfo[0] = (byte)((ushort)unicodeCodification >> 8);
            fieldInfo[1] = (byte)((ushort)unicodeCodification);
            fieldInfo[2] = fontDimension;
            fieldInfo[3] = widthPixel;
            fieldInfo[4] = heightPixel;

            // Bitmap bytes follow the header unchanged, starting at offset 5.
            for (int iRep = 0; iRep < bitmapSize; iRep++)
            {
                fieldInfo[5 + iRep] = bitmapArray[iRep];
            }

            base.FieldINFO = fieldInfo;

            UnicodeCodification = unicodeCodification;
            FontDimension = fontDimension;
            WidthPixel = widthPixel;
            HeightPixel = heightPixel;
            // Stores the caller's array reference, not a copy. Later changes to that array show
            // through BitmapArray but not through INFO, which already holds its own copy.
            BitmapArray = bitmapArray;
        }

        /// <summary>
        /// Dependiendo de la información asociada a OPT, se crea los diferentes campos del
        /// comando FONT CHAR.
        /// Si la información asociada es incorrecta, se mantiene los campos por defecto.
        /// </summary>
        [DispId(51)]
        new public byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                // Decoding needs the 5-byte header plus at least one bitmap byte. A null or
                // shorter value is still stored, but the decoded properties keep whatever values
                // they had.
                if ((value != null) && (value.Length >= 6))
                {
                    // The two bytes are swapped before BitConverter.ToInt16 so that, on a
                    // little-endian machine, INFO[0] is read as the high byte, matching the order
                    // Init writes.
                    byte[] unicode = new byte[2];

                    unicode[1] = FieldINFO[0];
                    unicode[0] = FieldINFO[1];

                    UnicodeCodification = BitConverter.ToInt16(unicode, 0);
                    FontDimension = FieldINFO[2];
                    WidthPixel = FieldINFO[3];
                    HeightPixel = FieldINFO[4];
                    // BitmapArray gets a new array holding everything after the header; a 10-byte
                    // INFO, for example, yields a 5-byte bitmap.
                    this.BitmapArray = new byte[FieldINFO.Length - 5];

                    for (int iBitmap = 5; iBitmap < FieldINFO.Length; iBitmap++)
                    {
                        this.BitmapArray[iBitmap - 5] = FieldINFO[iBitmap];
                    }
                }
            }
        }

        /// <summary>
        /// Muestra el nombre del comando.
        /// </summary>
        /// <returns>El nombre del comando.</returns>
        [DispId(52)]
        new public string ToString()
        {
            return ("ResponseFontChar");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(53)]
        public IMessage Clone()
        {
            // A fresh ResponseFontChar keeps RESPONSE and 0x69. Assigning the copied INFO through
            // this class's setter decodes it again, so the clone's properties match whenever INFO
            // has at least 6 bytes.
            ResponseFontChar responseFontChar = new ResponseFontChar();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            responseFontChar.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            responseFontChar.FieldINFO = infArray;

            return (responseFontChar);
        }
        
        #endregion
    }
    #endregion
    #region ExecuteFontChar

    /// <summary>
    /// Same INFO layout, Init and decoding as ResponseFontChar, but sent with frame type EXECUTE.
    /// </summary>
    [Guid("8FB9F44A-BDC8-4d71-A5BB-D8EBCD716257")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteFontChar : FontChar, IMessage, IParse
    {
        #region Constructores

        public ExecuteFontChar()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { 0x69 };
            FieldPD = new byte[] { 0x05, 0x00, 0x00 };
        }

        public ExecuteFontChar(ushort unicodeCodification, byte fontDimension, byte widthPixel, byte heightPixel, byte[] bitmapArray)
            : this()
        {
            // The ushort-to-short narrowing is undone inside Init, so codes above 32767 encode
            // correctly.
            Init((short)unicodeCodification, fontDimension, widthPixel, heightPixel, ref bitmapArray);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Encodes exactly as ResponseFontChar.Init does. For example, width 8 and height 8 give 64
        /// bits, exactly 8 bytes with no remainder, so pdLength is 13 and PD is {5, 0, 13}.
        /// </summary>
        [DispId(50)]
        public void Init(short unicodeCodification, byte fontDimension, byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
        {
            long bitmapSize = 0;

            long pdLength = 0;
            if ((widthPixel * heightPixel) % 8 == 0)
                pdLength = (widthPixel * heightPixel) / 8 + 5;
            else
                pdLength = ((widthPixel * heightPixel) / 8) + 1 + 5;

            if (bitmapArray != null)
            {
                bitmapSize = bitmapArray.Length;
            }

            FieldPD = new byte[3] { 5, (byte)(pdLength >> 8), (byte)pdLength };

            // INFO is sized from the actual bitmap length, not from pdLength, so the two can
            // differ if the bitmap does not match width x height.
            byte[] fieldInfo = new byte[5 + (bitmapSize)];
            fieldInfo[0] = (byte)((ushort)unicodeCodification >> 8);
            fieldInfo[1] = (byte)((ushort)unicodeCodification);
            fieldInfo[2] = fontDimension;
            fieldInfo[3] = widthPixel;
            fieldInfo[4] = heightPixel;

            for (int iRep = 0; iRep < bitmapSize; iRep++)
            {
                fieldInfo[5 + iRep] = bitmapArray[iRep];
            }

            base.FieldINFO = fieldInfo;

            UnicodeCodification = unicodeCodification;
            FontDimension = fontDimension;
            WidthPixel = widthPixel;
            HeightPixel = heightPixel;
            BitmapArray = bitmapArray;
        }

        /// <summary>
        /// Dependiendo de la información asociada a OPT, se crea los diferentes campos del
        /// comando FONT CHAR.
        /// Si la información asociada es incorrecta, se mantiene los campos por defecto.
        /// </summary>
        [DispId(51)]
        new public byte[] FieldINFO
        {
            get
            {
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                // Same rule as the response setter: a null value or one under 6 bytes updates only
                // the stored INFO.
                if ((value != null) && (value.Length >= 6))
                {
                    byte[] unicode = new byte[2];

                    // This gives the same byte order as ResponseFontChar, with the assignments
                    // written the other way round. On a little-endian machine, INFO {0x00, 0x41,
                    // ...} yields 0x0041.
                    unicode[0] = FieldINFO[1];
                    unicode[1] = FieldINFO[0];

                    UnicodeCodification = BitConverter.ToInt16(unicode, 0);
                    FontDimension = FieldINFO[2];
                    WidthPixel = FieldINFO[3];
                    HeightPixel = FieldINFO[4];
                    this.BitmapArray = new byte[FieldINFO.Length - 5];

                    for (int iBitmap = 5; iBitmap < FieldINFO.Length; iBitmap++)
                    {
                        this.BitmapArray[iBitmap - 5] = FieldINFO[iBitmap];
                    }
                }
            }
        }

        /// <summary>
        /// Muestra el nombre del comando.
        /// </summary>
        /// <returns>El nombre del comando.</returns>
        [DispId(52)]
        new public string ToString()
        {
            return ("ExecuteFontChar");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(53)]
        public IMessage Clone()
        {
            // A fresh ExecuteFontChar keeps EXECUTE and 0x69. The copied INFO passes through the
            // decoding setter, so the properties are rebuilt from it.
            ExecuteFontChar executeFontChar = new ExecuteFontChar();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            executeFontChar.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            executeFontChar.FieldINFO = infArray;

            return (executeFontChar);
        }
        
        #endregion
    }

    #endregion

    #region AskConfigValues1To6

    /// <summary>
    /// Query for configuration values 1 to 6: frame type ASK, function code 0x83, a single zero PD
    /// byte and no INFO.
    /// </summary>
    [Guid("D96D6A17-A6D9-420f-A33D-183DFCDBB5CF")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskConfigValues1To6 : ConfigValues1To6, IMessage, IParse
    {
        #region Constructores

        public AskConfigValues1To6()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { 0x83 };
            FieldPD = new byte[] { 0x00 };
        }

        #endregion

        #region Métodos

        [DispId(50)]
        new public string ToString()
        {
            return ("AskConfigValues1To6");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(51)]
        public IMessage Clone()
        {
            // Only PD and INFO are copied; the ASK type and the 0x83 code come from the new
            // instance's constructor.
            AskConfigValues1To6 askConfigValues1To6 = new AskConfigValues1To6();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            askConfigValues1To6.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            askConfigValues1To6.FieldINFO = infArray;

            return (askConfigValues1To6);
        }

        #endregion
    }

    #endregion

    #region ResponseConfigValues1To6

    /// <summary>
    /// Reply carrying three configuration bytes under function code 0x83. PD holds 3, and INFO
    /// starts as three zero bytes until Init fills it.
    /// </summary>
    [Guid("C2835C65-0A89-45c4-8A8A-7DC28093E6B8")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseConfigValues1To6 : ConfigValues1To6, IMessage, IParse
    {
        #region Constructores

        public ResponseConfigValues1To6()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { 0x83 };
            FieldPD = new byte[] { 0x03 };
            // A default instance therefore always has a 3-byte INFO, even before Init runs.
            FieldINFO = new byte[3];
        }

        public ResponseConfigValues1To6(byte cfg6_5, byte cfg4_3, byte cfg2_1)
            : this()
        {
            Init(cfg6_5, cfg4_3, cfg2_1);
        }

        #endregion

        #region Métodos

      
        /// <summary>
        /// Añade un valor a los campos correspondientes de INFO.
        /// </summary>
        /// <param name="cfg6_5">El valor correspondiente para CFG 6-5.</param>
        /// <param name="cfg4_3">El valor correspondiente para CFG 4-3.</param>
        /// <param name="cfg2_1">El valor correspondiente para CFG 2-1.</param>
        [DispId(50)]
        public void Init(byte cfg6_5, byte cfg4_3, byte cfg2_1)
        {
            // INFO order is CFG 6-5, then 4-3, then 2-1, highest pair first. For example,
            // Init(0x12, 0x34, 0x56) gives INFO {0x12, 0x34, 0x56}.
            byte[] config = new byte[3];

            config[0] = cfg6_5;
            config[1] = cfg4_3;
            config[2] = cfg2_1;

            this.FieldINFO = config;

            // The properties are assigned after INFO, so they end up holding exactly the Init
            // arguments.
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
            return ("ResponseConfigValues1To6");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(52)]
        public IMessage Clone()
        {
            // The clone starts with the default 3-byte INFO and PD 3, which are then replaced by
            // copies of this instance's arrays, or by null where these are null.
            ResponseConfigValues1To6 responseConfigValues1To6 = new ResponseConfigValues1To6();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            responseConfigValues1To6.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            responseConfigValues1To6.FieldINFO = infArray;

            return (responseConfigValues1To6);
        }
        
        #endregion
    }

    #endregion
    #region AskState

    /// <summary>
    /// Query for device state: frame type ASK, function code 0x79, one zero PD byte and no INFO.
    /// </summary>
    [Guid("68A747FE-090B-4c93-B1A3-A771D4F874D4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskState : State, IMessage, IParse
    {
        #region Constructores

        public AskState()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { 0x79 };
            FieldPD = new byte[] { 0x00 };
        }

        #endregion

        #region Métodos

        [DispId(50)]
        new public string ToString()
        {
            return ("AskState");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(51)]
        public IMessage Clone()
        {
            // A fresh AskState supplies ASK and 0x79; PD and INFO are copied so that no array is
            // shared.
            AskState askState = new AskState();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            askState.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            askState.FieldINFO = infArray;

            return (askState);
        }
        
        #endregion
    }

    #endregion

    #region ResponseState

    /// <summary>
    /// Reply with a single state byte: frame type RESPONSE, function code 0x79, PD 1 and a one-byte
    /// INFO initialised to zero.
    /// </summary>
    [Guid("E14A48C0-B27D-44e0-A747-A54C0E4EE3D4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseState : State, IMessage, IParse
    {
        #region Constructores

        public ResponseState()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { 0x79 };
            FieldPD = new byte[] { 0x01 };
            FieldINFO = new byte[1];
        }

        public ResponseState(byte deviceState)
            : this()
        {
            Init(deviceState);
        }

        #endregion

        #region Métodos

       
        /// <summary>
        /// Añade un valor al campo correspondiente de INFO.
        /// </summary>
        /// <param name="deviceState">El valor del campo <b>actualState</b>.</param>
        [DispId(50)]
        public void Init(byte deviceState)
        {
            // Init rewrites FC and PD to their constructor values, so an instance whose FC or PD
            // were changed gets back the one-byte layout before INFO is replaced.
            FieldFC = new byte[] { 0x79 };
            FieldPD = new byte[] { 0x01 };

            byte[] state = new byte[1];

            state[0] = deviceState;

            // INFO is a new one-element array, so the caller's byte is copied in, not referenced.
            this.FieldINFO = state;

            DeviceState = deviceState;
        }

        /// <summary>
        /// Muestra el nombre del comando.
        /// </summary>
        /// <returns>El nombre del comando.</returns>
        [DispId(51)]
        new public string ToString()
        {
            return ("ResponseState");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(52)]
        public IMessage Clone()
        {
            // The copied PD and INFO replace the constructor defaults. DeviceState is assigned
            // only by Init, so the clone's DeviceState is not set from this instance.
            ResponseState responseState = new ResponseState();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            responseState.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            responseState.FieldINFO = infArray;

            return (responseState);
        }
        
        #endregion
    }

    #endregion
    #region ExecuteState

    /// <summary>
    /// Same single state byte as ResponseState, but sent with frame type EXECUTE.
    /// </summary>
    [Guid("5399E372-16B8-4e74-849A-0C6435ABBE0D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecuteState : State, IMessage, IParse
    {
        #region Constructores

        public ExecuteState()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { 0x79 };
            FieldPD = new byte[] { 0x01 };
            FieldINFO = new byte[1];
        }

        public ExecuteState(byte deviceState)
            : this()
        {
            Init(deviceState);
        }

        #endregion

        #region Métodos

       
        /// <summary>
        /// Añade un valor al campo correspondiente de INFO.
        /// </summary>
        /// <param name="deviceState">El valor del campo <b>actualState</b>.</param>
        [DispId(50)]
        public void Init(byte deviceState)
        {
            // As in ResponseState.Init, FC and PD are restored first, so the message always goes
            // out with code 0x79 and PD 1.
            FieldFC = new byte[] { 0x79 };
            FieldPD = new byte[] { 0x01 };

            byte[] state = new byte[1];

            state[0] = deviceState;

            this.FieldINFO = state;

            DeviceState = deviceState;
        }

        /// <summary>
        /// Muestra el nombre del comando.
        /// </summary>
        /// <returns>El nombre del comando.</returns>
        [DispId(51)]
        new public string ToString()
        {
            return ("ExecuteState");
        }

        /// <summary>
        /// Crea un objeto clon con los valores actuales.
        /// </summary>
        /// <returns>El objeto clon con los mismos valores que el actual.</returns>
        [DispId(52)]
        public IMessage Clone()
        {
            // A fresh ExecuteState keeps EXECUTE. PD and INFO are then copied, and a null array on
            // this instance becomes null on the clone.
            ExecuteState executeState = new ExecuteState();

            byte[] pdArray = null;
            if (FieldPD != null)
            {
                pdArray = new byte[FieldPD.Length];

                for (int iIndex = 0; iIndex < FieldPD.Length; iIndex++)
                {
                    pdArray[iIndex] = FieldPD[iIndex];
                }
            }

            executeState.FieldPD = pdArray;

            byte[] infArray = null;
            if (FieldINFO != null)
            {
                infArray = new byte[FieldINFO.Length];

                for (int iIndex = 0; iIndex < FieldINFO.Length; iIndex++)
                {
                    infArray[iIndex] = FieldINFO[iIndex];
                }
            }

            executeState.FieldINFO = infArray;

            return (executeState);
        }
        
        #endregion
    }

    #endregion
}
