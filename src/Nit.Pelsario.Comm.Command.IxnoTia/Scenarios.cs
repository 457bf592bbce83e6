/*
 * Builds and parses the INFO payload for a numbered entry with an Abilitation byte, a ZoneBitmask
 * byte and a name of up to 14 characters. Ask messages send only ScenariosNumber. Other types
 * whose FieldPD has more than one element send the number, Abilitation, ZoneBitmask, the name
 * length and the name as UTF-16 big-endian bytes, and store the total length in FieldPD[2]. The
 * FieldINFO getter regenerates the bytes and the checksum from the fields on every read, and the
 * setter parses received bytes back into them.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("8411c034-eb00-40e0-ac77-330101cb8335")]
    public class Scenarios : Message, IMessage, IParse
    {
        public int		ScenariosNumber;
		public int		Abilitation;
		public int		ZoneBitmask;
        public string	ScenariosName;
               

        public Scenarios()
        {

        }

        protected Scenarios(Scenarios sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

		public void Init(int		ScenariosNumberIN,
						 int		AbilitationIN,
						 int		ZoneBitmaskIN,
						 string		ScenariosNameIN)
        {
            ScenariosNumber = ScenariosNumberIN;
			Abilitation		= AbilitationIN;
			ScenariosName	= ScenariosNameIN;
			ZoneBitmask		= ZoneBitmaskIN;

			UpdateFieldINFO();
		}

		public void InitAsk(int		ScenariosNumberIN)
        {
			ScenariosNumber	= ScenariosNumberIN;
            Abilitation		= 0;
			ScenariosName	= String.Empty;
			ZoneBitmask		= 0;

			UpdateFieldINFO();
		}

        public IMessage Clone()
        {
            return new Scenarios(this);
        }

        public override string ToString()
        {
            return "Scenarios";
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

                if (value != null && value.Length >= 1)
                {
                    // The copy matters here: the byte swap below works in place, so without it the
                    // caller's array, also stored as base.FieldINFO, would be altered.
                    byte[] arrayValue = new byte[value.Length];
                    Array.Copy(value, arrayValue, value.Length);

                    ScenariosNumber	= arrayValue[0];
                    if (arrayValue.Length > 1)
                    {
                        Abilitation		= arrayValue[1];
                    }
                    if (arrayValue.Length > 2)
                    {
                        ZoneBitmask		= arrayValue[2];
                    }

					ScenariosName	= String.Empty;
                    if (arrayValue.Length > 3 && arrayValue[3] > 0)
                    {
						// Clamps the declared character count to the even number of bytes actually
						// present: a 9-byte payload declaring 4 characters gives min(8, 4) = 4
						// bytes, so 2 characters.
						int nameBytes = Math.Min(arrayValue[3] * 2, (arrayValue.Length - 4) & ~1);
						// Swaps each pair from big-endian to little-endian, the order that
						// Encoding.Unicode decodes.
						for (int i = 4; i < nameBytes + 4; i += 2)
                        {
                            byte bByte		= arrayValue[i];
                            arrayValue[i]	= arrayValue[i + 1];
                            arrayValue[i+1]	= bByte;
                        }
						ScenariosName = System.Text.Encoding.Unicode.GetString(arrayValue, 4, nameBytes);
                    }
                }
            }
        }


        protected void UpdateFieldINFO()
        {
            if (FieldFT == (byte)Message.Type.Ask)
            {
                base.FieldINFO		= new byte[1];

                base.FieldINFO[0]    = (byte)ScenariosNumber;
            }
			else if (FieldPD.Length > 1)
            {
				// A non-ask message with a one-element FieldPD skips this branch and keeps its
				// previous INFO. The name is cut to 14 characters on the field itself, so
				// ScenariosName reads back truncated.
				if (ScenariosName != null && ScenariosName.Length > 14)
				{
					ScenariosName = ScenariosName.Substring(0, 14);
				}
				// Four fixed bytes plus two per UTF-16 unit: "Hall" gives 4 + 8 = 12, which is
				// also written to FieldPD[2].
				int length		= 4 + (ScenariosName != null ? ScenariosName.Length * 2 : 0);

				FieldPD[2]      = (byte)length;

                base.FieldINFO		= new byte[length];

                base.FieldINFO[0]    = (byte)ScenariosNumber;
                base.FieldINFO[1]    = (byte)Abilitation;
                base.FieldINFO[2]    = (byte)ZoneBitmask;

                if (ScenariosName != null)
                {
                    base.FieldINFO[3]    = (byte)ScenariosName.Length;
                    System.Text.Encoding.Unicode.GetBytes(ScenariosName, 0, ScenariosName.Length, base.FieldINFO, 4);
                    // Encoding.Unicode writes little-endian pairs; the swap sends 'H' as 00 48
                    // instead of 48 00.
                    for (int i = 4; i < base.FieldINFO.Length; i += 2)
                    {
                        byte bByte          = base.FieldINFO[i];
                        base.FieldINFO[i]		= base.FieldINFO[i + 1];
                        base.FieldINFO[i+1]      = bByte;
                    }
                }
            }

            CalculateFCS();
 		}

    }
}
