/*
 * Encodes and decodes the execute frame for a gray icon whose width and height take two bytes
 * each. Init fills PD with 0x05 and a big-endian 16-bit length. It fills INFO with a six-byte
 * header of index, width and height, each big-endian, followed by the bitmap. The FieldINFO setter
 * splits such a block back into the properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("90F703BB-E7FA-4a5e-8DF5-2E1F4527A6E5")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteGrayIconBig : GrayIconBig, IMessage, IParse
	{
		/// <summary />
		public ExecuteGrayIconBig() : base()
		{
			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x6F };
			//PD Payload Data
			FieldPD = new byte[] { 0x05, 0x00, 0x00 };
		}

		/// <summary />
		public ExecuteGrayIconBig(
			ushort iconProgressiveIndex,
			ushort widthPixel,
			ushort heightPixel,
			byte[] bitmapArray
		) : this()
		{
			Init(
				(short)iconProgressiveIndex,
				(short)widthPixel,
				(short)heightPixel,
				ref bitmapArray
				);
		}

		/// <summary />
		[DispId(50)]
		public void Init(
			short iconProgressiveIndex,
			short widthPixel,
			short heightPixel,
			ref byte[] bitmapArray
		)
		{
			long bitmapLength = 0;
			// The length is the product of the dimensions plus the 6-byte header. For example, 100
			// by 100 gives 10006, so PD is 0x05 0x27 0x16. Only the low 16 bits are written, so
			// 300 by 300 (90006) sends 0x5F 0x96.
			long dataInLen = widthPixel * heightPixel + 6;

			if (bitmapArray != null)
				bitmapLength = bitmapArray.Length;

			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x6F };
			//PD Payload Data
			FieldPD = new byte[] {
				0x05,
				(byte)(dataInLen >> 8),
				(byte)(dataInLen >> 0)
			};

			// A null bitmap leaves only the six header bytes.
			byte[] tmp = new byte[6 + bitmapLength];
			tmp[0] = (byte)(iconProgressiveIndex >> 8);
			tmp[1] = (byte)(iconProgressiveIndex >> 0);
			tmp[2] = (byte)(widthPixel >> 8);
			tmp[3] = (byte)(widthPixel >> 0);
			tmp[4] = (byte)(heightPixel >> 8);
			tmp[5] = (byte)(heightPixel >> 0);
			for(int i=0; i<bitmapLength; i++)
				tmp[i + 6] = bitmapArray[i];
			
			base.FieldINFO = tmp;

			IconProgressiveIndex = iconProgressiveIndex;
			WidthPixel = widthPixel;
			HeightPixel = heightPixel;
			BitmapArray = bitmapArray;
		}

		/// <summary />
		[DispId(51)]
		public new byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// Under 6 bytes the value is still stored, but no field is decoded.
				if(value != null && value.Length >= 6)
                {
					// tmp is reused for all three fields. Each pair is reversed because
					// BitConverter reads in machine order, so on a little-endian host 0x00 0x64
					// decodes as 100.
					byte[] tmp = new byte[2];
					tmp[1] = FieldINFO[0];
					tmp[0] = FieldINFO[1];
					IconProgressiveIndex = BitConverter.ToInt16(tmp, 0);
					tmp[1] = FieldINFO[2];
					tmp[0] = FieldINFO[3];
					WidthPixel = BitConverter.ToInt16(tmp, 0);
					tmp[1] = FieldINFO[4];
					tmp[0] = FieldINFO[5];
					HeightPixel = BitConverter.ToInt16(tmp, 0);
					BitmapArray = new byte[FieldINFO.Length - 6];
					for (int i = 6; i < FieldINFO.Length; i++)
						BitmapArray[i-6] = FieldINFO[i];
				}
			}
		}

		/// <summary />
		[DispId(52)]
		public new string ToString()
		{
			return "ExecuteGrayIconBig";
		}

		/// <summary />
		[DispId(53)]
		public new IMessage Clone()
		{
			ExecuteGrayIconBig ret = new ExecuteGrayIconBig();

			byte[] tmpPD = null;
			if (FieldPD != null)
			{
				tmpPD = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++)
					tmpPD[i] = FieldPD[i];
			}

			ret.FieldPD = tmpPD;

			byte[] tmpInfo = null;
			if (FieldINFO != null)
			{
				tmpInfo = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++)
					tmpInfo[i] = FieldINFO[i];
			}

			// Assigning through this class's property reparses the copied header into the clone's
			// index, size and bitmap.
			ret.FieldINFO = tmpInfo;

			return ret;
		}
	}
}
