/*
 * Encodes and decodes the execute form of the black-and-white big-icon message. Init packs the
 * icon index, width and height as big-endian 16-bit values, plus the bitmap, into INFO and puts a
 * length into PD. The FieldINFO setter reverses this, and Clone depends on it to rebuild the
 * properties of the copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[Guid("BCCF3527-23BE-4bcf-9A3A-7892FB0D0C6A")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteBWIconBig : BWIconBig, IMessage, IParse
	{
		#region Constructors

		public ExecuteBWIconBig() : base()
		{			 
			FieldFT = Message.EXECUTE;			
			FieldFC = new byte[]{110};
			FieldPD = new byte[]{5, 0, 0};			
		}

		/// <summary>
		/// Casting ushort to short keeps the bit pattern, and Init casts back to ushort before
		/// splitting bytes, so a width of 40000 still goes out as 0x9C 0x40.
		/// </summary>
		public ExecuteBWIconBig(ushort iconProgressiveIndex, ushort widthPixel, ushort heightPixel, byte[] bitmapArray)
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
			long pdLength = 0;
			// PD length is the bitmap size rounded up to whole bytes, plus 6. A 10 by 5 icon has
			// 50 pixels; 50 / 8 = 6 with a remainder, so the length is 6 + 1 + 6 = 13 and PD
			// becomes {5, 0, 13}.
			if ((widthPixel * heightPixel) % 8 == 0) //Simple multiple
				pdLength = ((widthPixel * heightPixel) / 8) + 6; //6 = len[2](over ETX) + ICONPROGINX[2] + BITMAPWIDTH[2] + BITMAPHEIGHT[2] for specifications
			else //Not simple multiple
				pdLength = ((widthPixel * heightPixel) / 8) + 1 + 6; //1 = byte not full for specifications			
			
			FieldFT = Message.EXECUTE;			
			FieldFC = new byte[]{110};
			FieldPD = new byte[]{5, (byte)(pdLength >> 8), (byte)pdLength};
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
			// Sets the base property directly so the new setter does not reparse INFO; the header
			// properties are set from the arguments below instead.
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

					// Index 1 gets the first byte, so BitConverter on a little-endian host reads
					// big-endian order: 0x01, 0x2C gives 300. An INFO shorter than 6 bytes is
					// stored but leaves the properties unchanged.
					uint16[1] = FieldINFO[0];
					uint16[0] = FieldINFO[1];
					IconProgressiveIndex = (short)BitConverter.ToUInt16(uint16, 0);
					uint16[1] = FieldINFO[2];
					uint16[0] = FieldINFO[3];
					WidthPixel = (short)BitConverter.ToUInt16(uint16, 0);
					uint16[1] = FieldINFO[4];
					uint16[0] = FieldINFO[5];
					HeightPixel = (short)BitConverter.ToUInt16(uint16, 0);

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
			return "ExecuteBWIconBig";
		}

		[DispId(53)]
		new public IMessage Clone()
		{
			ExecuteBWIconBig msg = new ExecuteBWIconBig();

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
