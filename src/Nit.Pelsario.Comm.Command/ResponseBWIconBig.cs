/*
 * Encodes and decodes the response form of the black-and-white big-icon message, laid out like the
 * execute form but with frame type RESPONSE. Init writes three big-endian 16-bit header values and
 * the bitmap into INFO and the computed length into PD. The FieldINFO setter parses received INFO
 * back into the properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("616498E9-EE3F-4087-8EBA-B1AF0A97DA00")]
	public class ResponseBWIconBig: BWIconBig, IMessage, IParse
	{
		#region Constructors

		public ResponseBWIconBig() : base()
		{			 
			FieldFT = Message.RESPONSE;			
			FieldFC = new byte[]{110};
			FieldPD = new byte[]{5, 0, 0};			
		}

		/// <summary>
		/// With no initializer this constructor still runs the parameterless base constructor; Init
		/// then sets the frame type, function code, PD and INFO itself.
		/// </summary>
		public ResponseBWIconBig(ushort iconProgressiveIndex, ushort widthPixel, ushort heightPixel, byte[] bitmapArray)
		{			 
			Init((short)iconProgressiveIndex, (short)widthPixel, (short)heightPixel, ref bitmapArray);
		}

		#endregion

		#region exported methods

		[DispId(50)]
		public void Init(short iconProgressiveIndex, short widthPixel, short heightPixel, ref byte[] bitmapArray)
		{
			long bitmapArrayLen = 0;
			if (bitmapArray != null)
				bitmapArrayLen = bitmapArray.Length;
			long FieldLLLL = 0;
			// A 16 by 16 icon has 256 pixels, an exact multiple of 8, so FieldLLLL = 32 + 6 = 38
			// and PD is {5, 0, 38}. That equals the INFO length when the bitmap holds 32 bytes.
			if ((widthPixel * heightPixel) % 8 == 0) //Simple multiple
				FieldLLLL = ((widthPixel * heightPixel) / 8) + 6; //6 = len[2](over ETX) + ICONPROGINX[2] + BITMAPWIDTH[2] + BITMAPHEIGHT[2] for specifications
			else //Not simple multiple
				FieldLLLL = ((widthPixel * heightPixel) / 8) + 1 + 6; //1 = byte not full for specifications			
			
			FieldFT = Message.RESPONSE;			
			FieldFC = new byte[]{110};
			FieldPD = new byte[]{5, (byte)(FieldLLLL >> 8), (byte)FieldLLLL};
			byte[] info = new byte[6 + bitmapArrayLen];

			info[0] = (byte)((ushort)iconProgressiveIndex >> 8);
			info[1] = (byte)((ushort)iconProgressiveIndex);
			info[2] = (byte)((ushort)widthPixel >> 8);
			info[3] = (byte)((ushort)widthPixel);
			info[4] = (byte)((ushort)heightPixel >> 8);
			info[5] = (byte)((ushort)heightPixel);			
			for (int i = 0; i < bitmapArrayLen; i++)
			{
				info[6 + i] = bitmapArray[i];
			}
			base.FieldINFO = info;

			IconProgressiveIndex = iconProgressiveIndex;
			WidthPixel = widthPixel;
			HeightPixel = heightPixel;
			BitmapArray = bitmapArray;			
		}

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
				if (value != null && value.Length >= 6)
				{
					byte[] uint16 = new byte[2];

					uint16[1] = FieldINFO[0];
					uint16[0] = FieldINFO[1];
					IconProgressiveIndex = (short)BitConverter.ToUInt16(uint16, 0);
					uint16[1] = FieldINFO[2];
					uint16[0] = FieldINFO[3];
					WidthPixel = (short)BitConverter.ToUInt16(uint16, 0);
					uint16[1] = FieldINFO[4];
					uint16[0] = FieldINFO[5];
					HeightPixel = (short)BitConverter.ToUInt16(uint16, 0);

					// The bitmap is everything after the 6-byte header, copied into a new array;
					// an INFO of exactly 6 bytes gives an empty bitmap.
					BitmapArray = new byte[FieldINFO.Length - 6];
					for (int i = 6; i < FieldINFO.Length; i++)
					{
						BitmapArray[i-6] = FieldINFO[i];
					}
				}				
			}
		}

		#endregion

		#region exported methods

		[DispId(52)]
		new public string ToString()
		{
			return "ResponseBWIconBig";
		}

		/// <summary>
		/// Assigning through the new FieldINFO property parses the copied header, so the clone's
		/// index, width, height and bitmap match this message.
		/// </summary>
		[DispId(53)]
		new public IMessage Clone()
		{
			ResponseBWIconBig msg = new ResponseBWIconBig();

			byte[] fieldPD = null;  //Cloned Field_PD
			if (FieldPD != null)
			{
				fieldPD = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++)
					fieldPD[i] = FieldPD[i];
			}
			msg.FieldPD = fieldPD;

			byte[] fieldINFO = null;  //Cloned Field_INFO
			if (FieldINFO != null)
			{
				fieldINFO = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++)
					fieldINFO[i] = FieldINFO[i];
			}
			msg.FieldINFO = fieldINFO;

			return msg;
		}		

		#endregion
		
	}
}
