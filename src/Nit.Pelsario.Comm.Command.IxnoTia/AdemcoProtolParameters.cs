/*
 * Builds and parses the payload of the function-code 196 message in its ask, execute and response
 * forms. The base class maps four public fields to and from FieldINFO: reading FieldINFO rebuilds
 * the bytes from the fields and recalculates the FCS, and writing it parses the bytes back into
 * the fields. The subclass constructors set FieldFT, FieldFC and FieldPD before calling Init,
 * because UpdateFieldINFO picks its path from FieldFT and writes into FieldPD.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia {
	[Guid("f4f07083-0b18-4795-bcb7-9efe7ef0cd8e")]
	public class AdemcoProtolParameters: Message, IMessage, IParse {

		/// <summary>
		/// Number of ID characters; it also fixes where Level and EndAlarm sit in the payload.
		/// </summary>
		public int IDDigit;
		public string ID;
		public int Level;
		public int EndAlarm;

		public AdemcoProtolParameters() {
		}

		/// <summary>
		/// Copies through this class's FieldINFO property, so sn's payload is first rebuilt from
		/// its fields and then parsed into this object's fields.
		/// </summary>
		protected AdemcoProtolParameters( AdemcoProtolParameters sn ) {
			FieldFT = sn.FieldFT; 
			FieldFC = sn.FieldFC;
			FieldPD	= sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		public void Init( int IDDigitIN, string IDIN, int LevelIN, int EndAlarmIN ) {
			IDDigit = IDDigitIN;
			ID = IDIN;
			Level = LevelIN;
			EndAlarm = EndAlarmIN;
			UpdateFieldINFO();
		}

		public void InitAsk() {
			IDDigit = 0;
			ID = "";
			Level = 0;
			EndAlarm = 0;
			UpdateFieldINFO();
		}

		public IMessage	Clone() {
			return new AdemcoProtolParameters( this );
		}

		public new string ToString() {
			return "AdemcoProtolParameters";
		}
		
		/// <summary>
		/// Hides the base property, so code holding the object as Message reaches the stored bytes
		/// without this rebuild or parse.
		/// </summary>
		public new byte[] FieldINFO {
			get {
				UpdateFieldINFO();
				return base.FieldINFO;
			}

			set {
				base.FieldINFO = value;
				// Missing trailing bytes shorten ID and leave Level or EndAlarm at 0;
				// [4,'1','2','3','4',2,1] gives IDDigit 4, ID "1234", Level 2, EndAlarm 1.
				if ( ( value != null ) && value.Length >= 1 ) {
					byte[] temp = new byte[value.Length];
					Array.Copy( value, temp, value.Length );
					IDDigit = (int) temp[0];
					ID = "";
					if ( IDDigit > 0 ) {
						ID = System.Text.Encoding.ASCII.GetString( temp, 1, Math.Min( IDDigit, temp.Length - 1 ) );
					}
					int offset = IDDigit + 1;
					Level = ( offset < temp.Length ) ? (int) temp[offset] : 0;
					offset++;
					EndAlarm = ( offset < temp.Length ) ? (int) temp[offset] : 0;
				}
			}
		}
		
		/// <summary>
		/// Ask messages keep FieldINFO as it is and only get a new FCS. Otherwise the layout is
		/// IDDigit, the ID characters as single bytes, Level, EndAlarm, and the length IDDigit + 3
		/// goes into FieldPD[2]; IDDigit 4 gives 7 bytes.
		/// </summary>
		protected void UpdateFieldINFO() {
			if( FieldFT != Message.ASK) {
				int	length = IDDigit + 3;
				FieldPD[2] = (byte) length;
				base.FieldINFO = new byte[length];
				base.FieldINFO[0] = (byte) IDDigit;
				int offset = 1;
				if ( IDDigit > 0 ) {
					int idIndex = 0;
					for ( int i = offset ; i < offset + ID.Length; i++ ) {
						base.FieldINFO[i] = (byte) ID[idIndex];
						idIndex++;
					}
				}
				offset = IDDigit + 1;
				base.FieldINFO[offset] = (byte) Level;
				offset++;
				base.FieldINFO[offset] = (byte) EndAlarm;
			}
			CalculateFCS();
		}
	}

	[Guid("d11eefd8-46bd-459c-95dc-f0fb0efc79ee")]
	public class AskAdemcoProtolParameters : AdemcoProtolParameters, IMessage, IParse
	{
		public AskAdemcoProtolParameters() {
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[1] {(byte) 196};
			base.FieldPD = new byte[1] {(byte) 0};
		}

		private AskAdemcoProtolParameters( AdemcoProtolParameters sn ) : base( sn ) {
		}
		/// <summary>
		/// Returns a fresh ask message, since an ask carries no field values to keep.
		/// </summary>
		public new IMessage	Clone() {
			return new AskAdemcoProtolParameters();
		}

		public new string ToString() {
			return "AskAdemcoProtolParameters";
		}
	}

	[Guid("43176967-3456-43eb-91ca-34a5a2c2ea95")]
	public class ExecuteAdemcoProtolParameters : AdemcoProtolParameters, IMessage, IParse
	{
		public ExecuteAdemcoProtolParameters() {
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 196};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 0};
		}

		public ExecuteAdemcoProtolParameters( int IDDigitIN, string IDIN, int LevelIN, int EndAlarmIN ) {
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 196};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 0};
			Init( IDDigitIN, IDIN, LevelIN, EndAlarmIN );
		}
		private ExecuteAdemcoProtolParameters( AdemcoProtolParameters sn ) : base( sn )  {
		}
		
		public new IMessage	Clone() {
			// Goes through the field constructor, so the clone's FieldPD, payload and FCS are
			// regenerated from the current fields.
			return new ExecuteAdemcoProtolParameters( IDDigit, ID, Level, EndAlarm );
		}

		public new string ToString() {
			return "ExecuteAdemcoProtolParameters";
		}
	}

	[Guid("d0ef0720-3483-42c5-bbda-beee665cc5c5")]
	public class ResponseAdemcoProtolParameters : AdemcoProtolParameters, IMessage, IParse
	{
		public ResponseAdemcoProtolParameters() {
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 196};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 0};
		}

		public ResponseAdemcoProtolParameters( int IDDigitIN, string IDIN, int LevelIN, int EndAlarmIN ) {
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 196};
			base.FieldPD = new byte[3] {(byte) 5, (byte) 0, (byte) 0};
			Init( IDDigitIN, IDIN, LevelIN, EndAlarmIN );
		}

		private ResponseAdemcoProtolParameters( AdemcoProtolParameters sn ) : base( sn ) {
		}
		
		public new IMessage	Clone() {
			return new ResponseAdemcoProtolParameters( IDDigit, ID, Level, EndAlarm );
		}

		public new string ToString() {
			return "ResponseAdemcoProtolParameters";
		}
	}
}
