/*
 * Builds and parses the INFO payload for a numbered item with a name of up to 14 characters. Ask
 * messages send only ZoneNumber. Other types whose FieldPD has more than one element send the
 * number, the name length and the name as UTF-16 big-endian bytes, and record the total length in
 * FieldPD[2]. The FieldINFO getter rebuilds from the fields on each read, and the setter parses
 * received bytes back.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("0eeb5ee4-e268-4388-8f5b-500397bafb39")]
    public class Zone : Message, IMessage, IParse
    {
        public int		ZoneNumber;
        public string	ZoneName;


        public Zone()
        {

        }

        protected Zone(Zone sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

		public void Init(int		ZoneNumberIN,
						 string		ZoneNameIN)
        {
            ZoneNumber	= ZoneNumberIN;
			ZoneName	= ZoneNameIN;

			UpdateFieldINFO();
		}

		public void InitAsk(int		ZoneNumberIN)
        {
			ZoneNumber	= ZoneNumberIN;
			ZoneName	= String.Empty;

			UpdateFieldINFO();
		}

        public IMessage Clone()
        {
            return new Zone(this);
        }

        public override string ToString()
        {
            return "Zone";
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
                    byte[] arrayValue = new byte[value.Length];
                    // The in-place byte swap below needs this copy so that the caller's array,
                    // which is also kept as base.FieldINFO, stays in its received order.
                    Array.Copy(value, arrayValue, value.Length);

                    ZoneNumber	= arrayValue[0];

					ZoneName	= String.Empty;
                    // A payload of one or two bytes, or a zero length byte, leaves ZoneName empty.
                    if (arrayValue.Length > 2 && arrayValue[1] > 0)
                    {
						// Uses the smaller of the declared size and the even count of bytes after
						// the header: 7 bytes declaring 3 characters give min(6, 4) = 4 bytes, so
						// 2 characters.
						int nameBytes = Math.Min(arrayValue[1] * 2, (arrayValue.Length - 2) & ~1);
						for (int i = 2; i < nameBytes + 2; i += 2)
                        {
                            byte bByte		= arrayValue[i];
                            arrayValue[i]	= arrayValue[i + 1];
                            arrayValue[i+1]	= bByte;
                        }
						ZoneName = System.Text.Encoding.Unicode.GetString(arrayValue, 2, nameBytes);
                    }
                }
            }
        }


        protected void UpdateFieldINFO()
        {
            if (FieldFT == (byte)Message.Type.Ask)
            {
                base.FieldINFO		= new byte[1];

                base.FieldINFO[0]    = (byte)ZoneNumber;
            }
			else if (FieldPD.Length > 1)
            {
				// A non-ask message with a one-element FieldPD skips this branch and keeps its
				// previous INFO. The name is cut to 14 characters on the field itself.
				if (ZoneName != null && ZoneName.Length > 14)
				{
					ZoneName = ZoneName.Substring(0, 14);
				}
				// Two fixed bytes plus two per UTF-16 unit: "Hall" gives 2 + 8 = 10, which is also
				// written to FieldPD[2].
				int length		= 2 + (ZoneName != null ? ZoneName.Length * 2 : 0);

				FieldPD[2]      = (byte)length;

                base.FieldINFO		= new byte[length];

                base.FieldINFO[0]    = (byte)ZoneNumber;

                if (ZoneName != null)
                {
                    base.FieldINFO[1]    = (byte)ZoneName.Length;
                    System.Text.Encoding.Unicode.GetBytes(ZoneName, 0, ZoneName.Length, base.FieldINFO, 2);
                    // Turns Encoding.Unicode's little-endian pairs into big-endian, the order the
                    // setter swaps back before decoding.
                    for (int i = 2; i < base.FieldINFO.Length; i += 2)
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
