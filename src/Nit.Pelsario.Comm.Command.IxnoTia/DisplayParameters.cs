/*
 * Builds and parses the INFO payload for an index/value pair. Ask messages carry only
 * DisplayParametersIndex in one byte. Every other type carries the index, then the value, in two
 * bytes and sets FieldPD[0] to 2. Init and InitAsk set the fields and rebuild; the FieldINFO
 * getter rebuilds on every read, and the setter parses bytes back into the fields.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("be023f2b-946b-4153-8621-0dbf8cc36205")]
    public class DisplayParameters : Message, IMessage, IParse
    {
        public int DisplayParametersValue;
        public int DisplayParametersIndex;

        public DisplayParameters()
        {

        }

        protected DisplayParameters(DisplayParameters sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

        public void Init(int DisplayParametersIndexIN,
                         int DisplayParametersValueIN)
        {
            DisplayParametersIndex = DisplayParametersIndexIN;
            DisplayParametersValue = DisplayParametersValueIN;

            UpdateFieldINFO();
        }

        /// <summary>
        /// The value is zeroed; with FieldFT Ask only the index reaches INFO.
        /// </summary>
        public void InitAsk(int DisplayParametersIndexIN)
        {
            DisplayParametersValue = 0;
            DisplayParametersIndex = DisplayParametersIndexIN;

            UpdateFieldINFO();
        }

        public IMessage Clone()
        {
            return new DisplayParameters(this);
        }

        public override string ToString()
        {
            return "DisplayParameters";
        }


        public new byte[] FieldINFO
        {
            get
            {
                UpdateFieldINFO();

                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                // A null or empty payload is stored but leaves both fields unchanged; a one-byte
                // payload updates only the index.
                if (value != null && value.Length >= 1)
                {
                    byte[] arrayValue = new byte[value.Length];
                    Array.Copy(value, arrayValue, value.Length);

                    DisplayParametersIndex = arrayValue[0];
                    if (arrayValue.Length > 1)
                    {
                        DisplayParametersValue = arrayValue[1];
                    }
                }
            }
        }


        protected void UpdateFieldINFO()
        {
            if (FieldFT == (byte)Message.Type.Ask)
            {
                // The ask branch leaves FieldPD alone and relies on the ask constructor's FieldPD
                // {1} to match this one-byte payload.
                base.FieldINFO      = new byte[1];

				base.FieldINFO[0]   = (byte)DisplayParametersIndex;
            }
            else
            {
				FieldPD[0]	= 2;

				base.FieldINFO    = new byte[2];
				base.FieldINFO[0] = (byte)DisplayParametersIndex;
				// Each cast keeps the low 8 bits: index 3 and value 260 produce INFO {3, 4}.
				base.FieldINFO[1] = (byte)DisplayParametersValue;
            }

            CalculateFCS();
 		}

    }
}
