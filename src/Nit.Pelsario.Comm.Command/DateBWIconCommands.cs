/*
 * Builds the ask, response and execute frames for a date exchange and for black-and-white icon
 * transfers, with each class presetting the frame fields FieldFT, FieldFC and FieldPD in its
 * constructor. Date frames use function code 101, small icons 106 and big icons 110. Ask frames
 * carry a single zero PD byte and do not set FieldINFO themselves. The Init methods pack typed
 * values into FieldINFO high byte first and also store them in the typed properties, while the
 * icon classes' FieldINFO setters run that path in reverse. Each Clone builds a fresh instance, so
 * frame type and function code come from its constructor, and then deep-copies FieldPD and
 * FieldINFO.
 */
using System;


namespace Nit.Pelsario.Comm.Command
{
//CommandDate session 
	/// <summary>
	/// Insert Date
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E1478D76-B331-4592-8800-771B0841AF3E")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AskDate : Comm.Command.Date ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Ask frame for the date: type ASK, function code 101 and a PD of zero; FieldINFO is left
		/// as the base constructor sets it.
		/// </summary>
		public AskDate() : base ()
		{
			FieldFT=Message.ASK;
			byte[] auxFieldFC = {101};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {0};
			FieldPD=auxFieldPD;
		}
		/// <summary>
		/// Declared with new, so it hides Object.ToString rather than overriding it: only calls
		/// made through an AskDate-typed reference return this name.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public new  String ToString()
		{
			return "AskDate";
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  Comm.Command.IMessage Clone()
		{
			// Only FieldPD and FieldINFO are copied; the frame type and function code come from
			// the new instance's own constructor, so the clone carries ASK and 101 even if the
			// source's FieldFT or FieldFC were changed.
			AskDate thClone = new AskDate(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			// Each array is copied element by element into a new array so clone and source never
			// share a buffer; a null array stays null in the clone.
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//Command Response Date session 
	/// <summary>
	/// Response Date
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("A0186DEB-03D5-43a3-B667-A5A2BB9203C2")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ResponseDate : Comm.Command.Date ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Preset with PD 4 and a four-byte zeroed FieldINFO, matching the layout Init writes: day,
		/// month, year high byte, year low byte.
		/// </summary>
		public ResponseDate() : base ()
		{
			FieldFT=Message.RESPONSE;
			byte[] auxFieldFC = {101};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {4};
			FieldPD=auxFieldPD;
			byte[] auxFieldINFO=new byte[4];
			FieldINFO=auxFieldINFO;
		}
		/// <summary>
		/// Chains to this() so FT, FC and PD are preset before Init. The ushort year is
		/// reinterpreted as short, but the bytes written are unchanged: 40000 (0x9C40) becomes
		/// -25536, yet the shift and byte casts still yield 0x9C and 0x40.
		/// </summary>
		public ResponseDate(byte day, byte month, ushort year) : this ()
		{
			Init(day, month, (short)year);
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public void Init(byte day, byte month, short year)
		{
			// A new array is built on each call instead of writing into the current FieldINFO, so
			// an array obtained from FieldINFO earlier is not altered.
			byte[] auxFieldINFO=new byte[4];
			auxFieldINFO[0] = day;
			auxFieldINFO[1] = month;
			// Year goes high byte first: 1000 (0x03E8) gives 0x03 then 0xE8; the byte cast keeps
			// only the low eight bits of each value.
			auxFieldINFO[2] = (byte)(year >> 8);
			auxFieldINFO[3] = (byte)(year);
			FieldINFO=auxFieldINFO;
	
			// The typed properties are set alongside the raw bytes so both views hold the same
			// values after Init.
			Day=day;
			Month=month;
			Year=year;
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  String ToString()
		{
			return "ResponseDate";
		}
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		public new  Comm.Command.IMessage Clone()
		{
			// Day, Month and Year are not assigned here; the clone receives only the copied PD and
			// INFO bytes on top of its constructor defaults.
			ResponseDate thClone = new ResponseDate(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//Command Execute Date session 
	/// <summary>
	/// Execute Date
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("1C04ACDA-68DC-443b-95AC-3AB707E72AA4")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ExecuteDate : Comm.Command.Date ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Same layout as ResponseDate apart from the EXECUTE frame type: function code 101, PD 4
		/// and a four-byte INFO.
		/// </summary>
		public ExecuteDate() : base ()
		{
			FieldFT=Message.EXECUTE;
			byte[] auxFieldFC = {101};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {4};
			FieldPD=auxFieldPD;
			byte[] auxFieldINFO=new byte[4];
			FieldINFO=auxFieldINFO;
		}
		/// <summary>
		/// Chains to this() so FT, FC and PD are preset before Init fills the payload.
		/// </summary>
		public ExecuteDate(byte day, byte month, ushort year) : this ()
		{
			Init(day, month, (short)year);
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public void Init(byte day, byte month, short year)
		{
			// Same packing as ResponseDate.Init: day 9, month 11, year 300 (0x012C) give INFO
			// bytes 9, 11, 0x01, 0x2C.
			byte[] auxFieldINFO=new byte[4];
			auxFieldINFO[0] = day;
			auxFieldINFO[1] = month;
			auxFieldINFO[2] = (byte)(year >> 8);
			auxFieldINFO[3] = (byte)(year);
			FieldINFO=auxFieldINFO;
	
			Day=day;
			Month=month;
			Year=year;
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  String ToString()
		{
			return "ExecuteDate";
		}
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		public new  Comm.Command.IMessage Clone()
		{
			// Copies only PD and INFO, as in the other Clone methods; EXECUTE and 101 come from
			// the constructor.
			ExecuteDate thClone = new ExecuteDate(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//CommandIcon session 
	/// <summary>
	/// Ask Black And White Icon
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("5B890CC5-D0DB-4baa-B4A7-3A0B73EDAD07")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AskBWIcon : Comm.Command.BWIcon ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Ask frame for a small icon: type ASK, function code 106 and a zero PD.
		/// </summary>
		public AskBWIcon() : base ()
		{
			FieldFT=Message.ASK;
			byte[] auxFieldFC = {106};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {0};
			FieldPD=auxFieldPD;
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public new  String ToString()
		{
			return "AskBWIcon";
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  Comm.Command.IMessage Clone()
		{
			// Deep-copies PD and INFO onto a fresh AskBWIcon; a null array stays null.
			AskBWIcon thClone = new AskBWIcon(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//CommandIcon session 
	/// <summary>
	/// Response Black And White Icon
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("C05B1B2D-5ED5-46c9-BD28-81FC7990A878")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ResponseBWIcon : Comm.Command.BWIcon ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// PD here is three bytes: a lead byte of 5 followed by a 16-bit length that stays zero
		/// until Init computes it from the icon size.
		/// </summary>
		public ResponseBWIcon() : base ()
		{
			FieldFT=Message.RESPONSE;
			byte[] auxFieldFC = {106};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = new byte[3];
			auxFieldPD[0] = 5;
			FieldPD=auxFieldPD;
		}
		/// <summary>
		/// Does not chain to this(); Init sets FT, FC, PD and FieldINFO itself, so the preset
		/// values are not needed.
		/// </summary>
		public ResponseBWIcon(ushort iconProgressiveIndex, byte widthPixel, byte heightPixel, byte[] bitmapArray)
		{
			Init((short)iconProgressiveIndex, widthPixel, heightPixel, ref bitmapArray);
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public void Init(short iconProgressiveIndex, byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
		{
			// The PD length is the bitmap at one bit per pixel, rounded up to whole bytes, plus
			// the four header bytes: 16x16 gives 256/8+4 = 36, while 10x5 gives 50 bits, 6 full
			// bytes plus 1 for the remainder plus 4 = 11.
			long bitmapArrayLength = 0;long bitmapArrayPDLength = 0;
			//Calculate PD
			if((widthPixel*heightPixel%8)==0)
				bitmapArrayPDLength= widthPixel*heightPixel/8+4;
			else
				bitmapArrayPDLength= widthPixel*heightPixel/8+1+4;
	
			//Init BitmapArray
			if( (bitmapArray!= null))
				bitmapArrayLength=bitmapArray.Length;
	
			FieldFT=Message.RESPONSE;
			byte[] auxFieldFC=new byte[1];
			auxFieldFC[0] = 106;
			FieldFC=auxFieldFC;
			byte[] auxFieldPD=new byte[3];
			auxFieldPD[0]= 5 ;
			// The length is written high byte first after the lead byte 5, so 36 becomes PD {5, 0,
			// 36}.
			auxFieldPD[1]=(byte)(bitmapArrayPDLength >> 8);
			auxFieldPD[2]=(byte)(bitmapArrayPDLength);
			FieldPD=auxFieldPD;
			// FieldINFO is sized from the bitmap actually passed, not from the computed length; a
			// null bitmap yields only the four header bytes, and a bitmap of another size is
			// copied as it is while PD still holds the computed value.
			byte[] auxFieldINFO=new byte[4+ bitmapArrayLength];
			// The index is cast to UInt16 before shifting so a negative short from a large ushort
			// keeps its bit pattern; it is written high byte first.
			auxFieldINFO[0]=(byte)( (UInt16)iconProgressiveIndex  >> 8 );
			auxFieldINFO[1]=(byte)((UInt16)iconProgressiveIndex);
			auxFieldINFO[2]=widthPixel;
			auxFieldINFO[3]=heightPixel;
			for(int i=0; i< bitmapArrayLength; i++)
				auxFieldINFO[4+i] = bitmapArray[i];
			// Assigns base.FieldINFO directly, which skips this class's parsing setter; the typed
			// properties are set from the arguments right after.
			base.FieldINFO = auxFieldINFO;
	
			IconProgressiveIndex = iconProgressiveIndex;
			WidthPixel= widthPixel;
			HeightPixel = heightPixel;
			BitmapArray =bitmapArray;
	
		}
		/// <summary>
		/// Hides the base FieldINFO so that assigning raw bytes through a ResponseBWIcon-typed
		/// reference also refreshes IconProgressiveIndex, WidthPixel, HeightPixel and BitmapArray;
		/// an assignment through a base-typed reference reaches only base.FieldINFO.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new byte[] FieldINFO 
		{
			get 
			{
				return base.FieldINFO;
			}
			set 
			{
				base.FieldINFO = value;
	
				// A null value or one shorter than the four-byte header is stored but leaves the
				// typed properties unchanged.
				if ((value!= null) && (value.Length >= 4))
				{
					// The two bytes are swapped into a buffer before BitConverter, which reads in
					// machine byte order; on a little-endian machine this decodes the
					// high-byte-first index, e.g. 0x01, 0x02 gives 258.
					byte[] shortBytesArray = new byte[2];
					shortBytesArray[1] = FieldINFO[0];
					shortBytesArray[0] = FieldINFO[1];
					IconProgressiveIndex = (short)BitConverter.ToUInt16(shortBytesArray , 0);
					WidthPixel = FieldINFO[2];
					HeightPixel =FieldINFO[3];
					// Everything after the header is the bitmap; a value of exactly four bytes
					// gives an empty, non-null BitmapArray.
					BitmapArray=new byte[FieldINFO.Length -4];   		
					for (int i=4; i <FieldINFO.Length; i++)
						BitmapArray[i-4] = FieldINFO[i];
				}
			}
		}
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		public new  String ToString()
		{
			return "ResponseBWIcon";
		}
		[System.Runtime.InteropServices.DispIdAttribute(53)]
		public new  Comm.Command.IMessage Clone()
		{
			// The default constructor supplies FT, FC and the PD shape; the copied PD then carries
			// the source's length bytes.
			ResponseBWIcon thClone = new ResponseBWIcon(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			// thClone is typed ResponseBWIcon, so this assignment goes through the hiding setter
			// and rebuilds the clone's index, size and bitmap from the copied bytes.
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//Command Execute Icon session 
	/// <summary>
	/// Execute Black And White Icon
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("219D24A5-58FE-461c-89E7-74484DDB2678")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ExecuteBWIcon : Comm.Command.BWIcon ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Execute counterpart of ResponseBWIcon with the same function code, PD shape and
		/// FieldINFO parsing; only the frame type differs.
		/// </summary>
		public ExecuteBWIcon() : base ()
		{
			FieldFT=Message.EXECUTE;
			byte[] auxFieldFC = {106};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = new byte[3];
			auxFieldPD[0] = 5;
			FieldPD=auxFieldPD;
		}
		/// <summary>
		/// As in ResponseBWIcon, there is no chaining to this(); Init sets every frame field.
		/// </summary>
		public ExecuteBWIcon(ushort iconProgressiveIndex, byte widthPixel, byte heightPixel, byte[] bitmapArray)
		{
			Init((short)iconProgressiveIndex, widthPixel, heightPixel, ref bitmapArray);
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public void Init(short iconProgressiveIndex, byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
		{
			// Same PD length rule: a 32x8 icon is 256 bits, so 32 + 4 = 36.
			long bitmapArrayLength = 0;long bitmapArrayPDLength = 0;
			//Calculate PD
			if((widthPixel*heightPixel%8)==0)
				bitmapArrayPDLength= widthPixel*heightPixel/8+4;
			else
				bitmapArrayPDLength= widthPixel*heightPixel/8+1+4;
	
			//Init BitmapArray
			if( (bitmapArray!= null))
				bitmapArrayLength=bitmapArray.Length;
	
			FieldFT=Message.EXECUTE;
			byte[] auxFieldFC=new byte[1];
			auxFieldFC[0] = 106;
			FieldFC=auxFieldFC;
			byte[] auxFieldPD=new byte[3];
			auxFieldPD[0]= 5 ;
			auxFieldPD[1]=(byte)(bitmapArrayPDLength >> 8);
			auxFieldPD[2]=(byte)(bitmapArrayPDLength);
			FieldPD=auxFieldPD;
			byte[] auxFieldINFO=new byte[4+ bitmapArrayLength];
			auxFieldINFO[0]=(byte)( (UInt16)iconProgressiveIndex  >> 8 );
			auxFieldINFO[1]=(byte)((UInt16)iconProgressiveIndex);
			auxFieldINFO[2]=widthPixel;
			auxFieldINFO[3]=heightPixel;
			for(int i=0; i< bitmapArrayLength; i++)
				auxFieldINFO[4+i] = bitmapArray[i];
			base.FieldINFO = auxFieldINFO;
	
			IconProgressiveIndex = iconProgressiveIndex;
			WidthPixel= widthPixel;
			HeightPixel = heightPixel;
			BitmapArray =bitmapArray;
	
		}
		/// <summary>
		/// Hides the base property so that assigning bytes through an ExecuteBWIcon-typed reference
		/// also refreshes the typed icon properties.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new byte[] FieldINFO 
		{
			get 
			{
				return base.FieldINFO;
			}
			set 
			{
				base.FieldINFO = value;
	
				if ((value!= null) && (value.Length >= 4))
				{
					byte[] shortBytesArray = new byte[2];
					shortBytesArray[1] = FieldINFO[0];
					shortBytesArray[0] = FieldINFO[1];
					IconProgressiveIndex = (short)BitConverter.ToUInt16(shortBytesArray , 0);
					WidthPixel = FieldINFO[2];
					HeightPixel =FieldINFO[3];
					BitmapArray=new byte[FieldINFO.Length -4];   		
					for (int i=4; i <FieldINFO.Length; i++)
						BitmapArray[i-4] = FieldINFO[i];
				}
			}
		}
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		public new  String ToString()
		{
			return "ExecuteBWIcon";
		}
		[System.Runtime.InteropServices.DispIdAttribute(53)]
		public new  Comm.Command.IMessage Clone()
		{
			// PD and INFO are deep-copied; the FieldINFO assignment below runs the hiding setter,
			// so the clone's typed properties are rebuilt from the copied bytes.
			ExecuteBWIcon thClone = new ExecuteBWIcon(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
//Command Icon session 
	/// <summary>
	/// Ask Black And White Big Icon
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("ED088833-A7A5-4c8c-BE95-53BF5F331638")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class AskBWIconBig : Comm.Command.BWIconBig ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Ask frame for the big icon: function code 110 with a zero PD; FieldINFO stays as the
		/// base constructor sets it.
		/// </summary>
		public AskBWIconBig() : base ()
		{
			FieldFT=Message.ASK;
			byte[] auxFieldFC = {110};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {0};
			FieldPD=auxFieldPD;
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public new  String ToString()
		{
			return "AskBWIconBig";
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  Comm.Command.IMessage Clone()
		{
			// Copies only PD and INFO onto a fresh AskBWIconBig; ASK and 110 come from its
			// constructor.
			AskBWIconBig thClone = new AskBWIconBig(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			return thClone;
		}
	}
}
