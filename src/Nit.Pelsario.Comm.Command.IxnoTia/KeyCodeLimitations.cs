/*
 * Builds and parses the key code limitation message, function code 182, in ask, execute and
 * response forms. The base class maps nine public integer fields to a fixed nine-byte payload in
 * field order: reading FieldINFO rebuilds the bytes and recalculates the FCS, and writing it
 * parses them back. An ask carries only the key code number as a single byte. Subclass
 * constructors set FieldFT, FieldFC and FieldPD before calling Init or InitAsk, since
 * UpdateFieldINFO chooses its layout from FieldFT and writes into FieldPD.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

// Key code limitations

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("501d1e2d-3377-4706-8290-76d5deda83d9")]
	public class KeyCodeLimitations : Message, IMessage, IParse
	{
		public int KeyCodeNumber;
		public int DayN;
		public int LimitN;
		public int Scenario;
		public int ZoneBitmasking;
		public int Start_H;
		public int Start_M;
		public int Stop_H;
		public int Stop_M;

		public KeyCodeLimitations() 
		{
		}

		/// <summary>
		/// Copies through this class's FieldINFO property, so the source payload is first rebuilt
		/// from its fields and then parsed into this object's fields.
		/// </summary>
		protected KeyCodeLimitations( KeyCodeLimitations sn )
		{
			FieldFT = sn.FieldFT; 
			FieldFC = sn.FieldFC; 
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		public void Init( int KeyCodeNumberIN, int DayNIN, int LimitNIN, int ScenarioIN, int ZoneBitmaskingIN, int Start_HIN, int Start_MIN, int Stop_HIN, int Stop_MIN) 
		{
			KeyCodeNumber = KeyCodeNumberIN;
			DayN = DayNIN;
			LimitN = LimitNIN;
			Scenario = ScenarioIN;
			ZoneBitmasking  = ZoneBitmaskingIN;
			Start_H = Start_HIN;
			Start_M = Start_MIN;
			Stop_H = Stop_HIN;
			Stop_M = Stop_MIN;
			UpdateFieldINFO();
		}

		/// <summary>
		/// Clears every field except the key code number, which is the only value an ask payload
		/// carries.
		/// </summary>
		public void InitAsk( int KeyCodeNumberIN ) 
		{
			KeyCodeNumber = KeyCodeNumberIN;
			DayN = 0;
			Scenario = 0;
			ZoneBitmasking  = 0;
			LimitN = 0;
			Start_H = 0;
			Start_M = 0;
			Stop_H = 0;
			Stop_M = 0;
			UpdateFieldINFO();
		}

		public IMessage	Clone()
		{
			return new KeyCodeLimitations( this );
		}

		public new string ToString()
		{
			return "KeyCodeLimitations";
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
				// Each value is one unsigned byte, and bytes past the end read as 0, so [7, 2, 1]
				// gives KeyCodeNumber 7, DayN 2, LimitN 1 and all later fields 0. A null or empty
				// array is stored but leaves the fields unchanged.
				if ( (value != null ) && value.Length >= 1 ) 
				{
					byte[] temp = new byte[value.Length];
					Array.Copy(value, temp, value.Length);
					KeyCodeNumber = (int) temp[0]; 
					DayN = ByteAt( temp, 1 );
					LimitN = ByteAt( temp, 2 );
					Scenario = ByteAt( temp, 3 ); 
					ZoneBitmasking = ByteAt( temp, 4 );
					Start_H = ByteAt( temp, 5 ); 
					Start_M = ByteAt( temp, 6 );
					Stop_H = ByteAt( temp, 7 );
					Stop_M = ByteAt( temp, 8 );
				}
			}
		}

		/// <summary>
		/// Returns the byte at index as 0..255, or 0 when the array is too short.
		/// </summary>
		private static int ByteAt( byte[] data, int index )
		{
			return ( index < data.Length ) ? (int) data[index] : 0;
		}
		
		protected void UpdateFieldINFO()
		{
			// The ask payload is the key code number alone.
			if ( FieldFT == Message.ASK) 
			{ 
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte) KeyCodeNumber;
			}
			else if ( FieldPD.Length > 1 ) 
			{
				int	length = 9;
				FieldPD[2] = (byte) length;
				base.FieldINFO = new byte[length];
				// Each int is cast to a byte, keeping its low 8 bits: a Start_H of 300 would be
				// sent as 44.
				base.FieldINFO[0] = (byte) KeyCodeNumber;
				base.FieldINFO[1] = (byte) DayN;
				base.FieldINFO[2] = (byte) LimitN;
				base.FieldINFO[3] = (byte) Scenario;
				base.FieldINFO[4] = (byte) ZoneBitmasking;
				base.FieldINFO[5] = (byte) Start_H;
				base.FieldINFO[6] = (byte) Start_M;
				base.FieldINFO[7] = (byte) Stop_H;
				base.FieldINFO[8] = (byte) Stop_M;
			}
			// Recalculated on every path, after any rebuild of the payload.
			CalculateFCS();
		}
	}


	[Guid("a5bed70d-5938-4a42-ad24-85395d4e9713")]
	public class AskKeyCodeLimitations : KeyCodeLimitations, IMessage, IParse
	{
		public AskKeyCodeLimitations() 
		{
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[1] {(byte) 1};
		}

		public AskKeyCodeLimitations( int KeyCodeNumberIN ) 
		{
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[1] {(byte) 1};
			InitAsk( KeyCodeNumberIN );
		}

		private AskKeyCodeLimitations( KeyCodeLimitations sn ) : base( sn ) 
		{
		}
		
		/// <summary>
		/// Keeps only the key code number, the one value an ask carries.
		/// </summary>
		public new IMessage	Clone()
		{
			return new AskKeyCodeLimitations( KeyCodeNumber );
		}

		public new string ToString()
		{
			return "AskKeyCodeLimitations";
		}
	}

	[Guid("4579c96b-8e78-436f-8960-c07171e1c1c2")]
	public class ExecuteKeyCodeLimitations : KeyCodeLimitations, IMessage, IParse
	{
		public ExecuteKeyCodeLimitations() 
		{
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 34};
		}
		public ExecuteKeyCodeLimitations( int KeyCodeNumberIN, int DayNIN, int LimitNIN, int ScenarioIN, int ZoneBitmaskingIN, int Start_HIN, 
										  int Start_MIN, int Stop_HIN, int Stop_MIN) 
		{
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 34};
			Init( KeyCodeNumberIN, DayNIN, LimitNIN, ScenarioIN, ZoneBitmaskingIN, Start_HIN, Start_MIN, Stop_HIN, Stop_MIN );
		}	
		private ExecuteKeyCodeLimitations( KeyCodeLimitations sn ) : base( sn ) 
		{
		}
		
		public new IMessage	Clone()
		{
			// Goes through the field constructor, so the clone gets a newly built FieldPD and a
			// regenerated payload.
			return new ExecuteKeyCodeLimitations( KeyCodeNumber, DayN, LimitN, Scenario, ZoneBitmasking, Start_H, Start_M, Stop_H, Stop_M );
		}

		public new string ToString()
		{
			return "ExecuteKeyCodeLimitations";
		}
	}

	[Guid("8eb62aae-b81a-49a5-8d4d-312fdde55f1d")]
	public class ResponseKeyCodeLimitations : KeyCodeLimitations, IMessage, IParse
	{
		public ResponseKeyCodeLimitations() 
		{
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 34};
		}

		public ResponseKeyCodeLimitations( int KeyCodeNumberIN, int DayNIN, int LimitNIN, int ScenarioIN, int ZoneBitmaskingIN, int Start_HIN, 
										  int Start_MIN, int Stop_HIN, int Stop_MIN) 
		{
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 182};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 34};
			Init( KeyCodeNumberIN, DayNIN, LimitNIN, ScenarioIN, ZoneBitmaskingIN, Start_HIN, Start_MIN, Stop_HIN, Stop_MIN );
		}

		private ResponseKeyCodeLimitations( KeyCodeLimitations sn ) : base( sn ) 
		{
		}
		
		public new IMessage	Clone()
		{
			return new ResponseKeyCodeLimitations( KeyCodeNumber, DayN, LimitN, Scenario, ZoneBitmasking, Start_H, Start_M, Stop_H, Stop_M );
		}

		public new string ToString()
		{
			return "ResponseKeyCodeLimitations";
		}
	}
}
