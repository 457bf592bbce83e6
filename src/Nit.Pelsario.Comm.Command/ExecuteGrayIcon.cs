/*
 * Encodes and decodes the execute frame that carries a gray icon with one-byte width and height.
 * Init builds PD as 0x05 followed by a big-endian 16-bit length, and packs INFO as index, width,
 * height, then bitmap. The FieldINFO setter does the reverse, so assigning raw INFO refills the
 * icon properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("4CDE046B-FE86-4dcf-A068-A3C8A8DABA51")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteGrayIcon : GrayIcon, IMessage, IParse
	{
		/// <summary />
		public ExecuteGrayIcon() : base()
		{
			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x6B };
			//PD Payload Data
			FieldPD = new byte[] { 0x05, 0x00, 0x00 };
		}

		/// <summary />
		public ExecuteGrayIcon(
			ushort iconProgressiveIndex,
			byte widthPixel,
			byte heightPixel,
			byte[] bitmapArray
		) : this()
		{
			// Casting ushort to short keeps the bits: 40000 becomes -25536, and Init still writes
			// the bytes 0x9C 0x40.
			Init(
				(short)iconProgressiveIndex,
				widthPixel,
				heightPixel,
				ref bitmapArray
				);
		}

		/// <summary />
		[DispId(50)]
		public void Init(
			short iconProgressiveIndex,
			byte widthPixel,
			byte heightPixel,
			ref byte[] bitmapArray
		)
		{
			long bitmapLength = 0;
			// The length is derived from the dimensions, not from the bitmap supplied. For
			// example, 16 by 8 gives 132, so PD becomes 0x05 0x00 0x84. The largest case, 255 by
			// 255, gives 65029 and still fits in two bytes.
			long dataInLen = widthPixel * heightPixel + 4;

			if (bitmapArray != null)
				bitmapLength = bitmapArray.Length;

			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x6B };
			//PD Payload Data
			FieldPD = new byte[] {
				0x05,
				(byte)(dataInLen >> 8),
				(byte)(dataInLen >> 0)
			};

			// A null bitmap leaves only the four header bytes.
			byte[] tmp = new byte[4 + bitmapLength];
			tmp[0] = (byte)(iconProgressiveIndex >> 8);
			tmp[1] = (byte)(iconProgressiveIndex >> 0);
			tmp[2] = widthPixel;
			tmp[3] = heightPixel;
			for(int i=0; i<bitmapLength; i++)
				tmp[i + 4] = bitmapArray[i];
			
			// Writing base.FieldINFO skips this class's setter, so the bytes are not parsed back.
			// The properties are set from the arguments below instead.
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
				// INFO shorter than 4 bytes is stored but leaves the icon properties unchanged.
				if(value != null && value.Length >= 4)
                {
					byte[] tmp = new byte[2];
					// The two bytes are swapped into tmp for BitConverter, which reads in machine
					// order. On a little-endian host, 0x01 0x02 decodes as 258.
					tmp[1] = FieldINFO[0];
					tmp[0] = FieldINFO[1];
					IconProgressiveIndex = BitConverter.ToInt16(tmp, 0);
					WidthPixel = FieldINFO[2];
					HeightPixel = FieldINFO[3];
					BitmapArray = new byte[FieldINFO.Length - 4];
					for (int i = 4; i < FieldINFO.Length; i++)
						BitmapArray[i-4] = FieldINFO[i];
				}
			}
		}

		/// <summary />
		[DispId(52)]
		public new string ToString()
		{
			return "ExecuteGrayIcon";
		}

		/// <summary />
		[DispId(53)]
		public new IMessage Clone()
		{
			ExecuteGrayIcon ret = new ExecuteGrayIcon();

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

			// Assigning through this class's FieldINFO makes the clone parse its own index, size
			// and bitmap.
			ret.FieldINFO = tmpInfo;

			return ret;
		}
	}
}
