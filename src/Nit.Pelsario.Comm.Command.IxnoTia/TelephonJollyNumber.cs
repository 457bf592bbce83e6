/*
 * Builds and parses the jolly telephone number message, function code 188, in ask, execute and
 * response forms. The base class maps an index, an existence flag, a name and a number string to
 * FieldINFO: reading rebuilds the bytes and recalculates the FCS, and writing parses them back.
 * The name travels as big-endian UTF-16, produced by swapping each byte pair of the
 * Encoding.Unicode output, and the number travels as one byte per character. An ask carries only
 * the index.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

// Telephon Jolly Number

namespace Nit.Pelsario.Comm.Command.IxnoTia {
	[Guid("890f6ac1-1415-46c7-9d9c-6e8944510ace")]
	public class TelephonJollyNumber : Message, IMessage, IParse {

		public int TelephonNumberIndex;
		public int Existence;
		public string TelephonNumberName;
		public string TelephonNumberData;

		public TelephonJollyNumber() {
		}
		
		/// <summary>
		/// Uses this class's FieldINFO property, so the source payload is rebuilt and then parsed
		/// into this object's fields.
		/// </summary>
		protected TelephonJollyNumber( TelephonJollyNumber sn ) {
			FieldFT 	= sn.FieldFT;
			FieldFC 	= sn.FieldFC;
			FieldPD		= sn.FieldPD;
			FieldINFO	= sn.FieldINFO;
			FieldFCS 	= sn.FieldFCS;
		}
		public void Init( int TelephonNumberIndexIN, int ExistenceIN, string TelephonNumberNameIN, string TelephonNumberDataIN ) {
			TelephonNumberIndex = TelephonNumberIndexIN;
			Existence = ExistenceIN;
			TelephonNumberName = TelephonNumberNameIN;
			TelephonNumberData = TelephonNumberDataIN;
			UpdateFieldINFO();
		}
		public void InitAsk( int TelephonNumberIndexIN ) {
			TelephonNumberIndex = TelephonNumberIndexIN;
			Existence = 0;
			TelephonNumberName = "";
			TelephonNumberData = "";
			UpdateFieldINFO();
		}
		public IMessage	Clone() {
			return new TelephonJollyNumber( this );
		}
		new public string ToString() {
			return "TelephonJollyNumber";
		}

		new public byte[] FieldINFO {
			get {
				UpdateFieldINFO();
				return base.FieldINFO;
			}
			set {
				base.FieldINFO = value;
				// Bytes are read in this order: index, existence, name length in characters, that
				// many byte pairs, data length, data bytes. Any part beyond the end of the array
				// reads as 0 or as an empty string.
				if ( value != null && value.Length >= 1 ) {
					byte[] temp = new byte[value.Length];
					Array.Copy( value, temp, value.Length );
					TelephonNumberIndex = (int) temp[0];
					Existence = ( temp.Length > 1 ) ? (int) temp[1] : 0;
					int pos = 0;
					pos = 2;
					int nameLength = ( pos < temp.Length ) ? (int) temp[pos] : 0;
					TelephonNumberName = "";
					int i;
					byte swap;
					if ( nameLength > 0 ) {
						pos++;
						// Clamps the name to the whole byte pairs left, so a declared length of 5
						// with 6 bytes remaining yields 3 characters.
						nameLength = Math.Min( nameLength, ( temp.Length - pos ) / 2 );
						// Swaps on the copy, turning big-endian pairs into the little-endian order
						// Encoding.Unicode decodes, while the stored array keeps its wire order.
						for ( i = pos; i < pos + nameLength * 2; i += 2 ) {
							swap				= temp[i];
							temp[i]		= temp[i+1];
							temp[i+1]	= swap;
						}
						TelephonNumberName = System.Text.Encoding.Unicode.GetString( temp, pos, nameLength * 2 );
						pos += nameLength * 2;
					} else {
						// An empty name still occupies its length byte, so the data length is read
						// from the next position.
						pos++;
					}
					int dataLength = ( pos < temp.Length ) ? (int) temp[pos] : 0;
					TelephonNumberData = "";
					if ( dataLength > 0 ) {
						pos++;
						dataLength = Math.Min( dataLength, temp.Length - pos );
						TelephonNumberData = System.Text.Encoding.ASCII.GetString( temp, pos, dataLength );
					}
				}
			}
		}
		protected void UpdateFieldINFO() {
			if ( FieldFT == Message.ASK ) {
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte) TelephonNumberIndex;
			}
			else if ( FieldPD.Length > 1 ) {
				// The four fixed bytes are the index, the existence flag and the two length bytes.
				// Name "AB" and data "123" give 4 + 4 + 3 = 11 bytes: index, existence, 2, 0x00,
				// 0x41, 0x00, 0x42, 3, '1', '2', '3'.
				int	length = 4;
				length += ( TelephonNumberName != null ) ? TelephonNumberName.Length * 2 : 0;
				length += ( TelephonNumberData != null ) ? TelephonNumberData.Length : 0;
				// Overwrites the 34 placed in FieldPD[2] by the execute and response constructors.
				FieldPD[2] = (byte) length;
				base.FieldINFO = new byte[length];
				base.FieldINFO[0] = (byte) TelephonNumberIndex;
				base.FieldINFO[1] = (byte) Existence;
				int pos = 0;
				pos = 2;
				if ( TelephonNumberName != null ) {
					base.FieldINFO[pos] = (byte) TelephonNumberName.Length;
					pos++;
					System.Text.Encoding.Unicode.GetBytes( TelephonNumberName, 0, TelephonNumberName.Length, base.FieldINFO, pos );
					for ( int i = pos ; i < pos + TelephonNumberName.Length * 2; i +=2 ) {
						byte swap = base.FieldINFO[i];
						base.FieldINFO[i] = base.FieldINFO[i+1];
						base.FieldINFO[i+1] = swap;
					}
					pos += TelephonNumberName.Length * 2;
				} else {
					pos++;
				}
				// A null data string likewise leaves its length byte at 0.
				if ( TelephonNumberData != null ) {
					base.FieldINFO[pos] = (byte) TelephonNumberData.Length;
					pos++;
					int charIndex = 0;
					for ( int i = pos ; i < pos + TelephonNumberData.Length; i++ ) {
						// Each character keeps only its low 8 bits, matching the ASCII decoding in
						// the setter.
						base.FieldINFO[i] = (byte) TelephonNumberData[charIndex];
						charIndex++;
					}
				}
			}
			CalculateFCS();
		}

	}
	[Guid("61b14e1e-f113-4107-bac9-01469d09e4fc")]
	public class AskTelephonJollyNumber : TelephonJollyNumber, IMessage, IParse {
		public AskTelephonJollyNumber() {
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 1 ] {(byte) 1};
		}

		public AskTelephonJollyNumber( int TelephonNumberIndexIN ) {
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 1 ] {(byte) 1};
			InitAsk( TelephonNumberIndexIN );
		}
		
		 private AskTelephonJollyNumber( TelephonJollyNumber sn ) : base( sn ) {
		}
		new public IMessage	Clone() {
			// Keeps only the index, the one value an ask carries.
			return new AskTelephonJollyNumber( TelephonNumberIndex );
		}
		new public string ToString() {
			return "AskTelephonJollyNumber";
		}
	}
	[Guid("c11a35d7-3194-4483-995b-d869576fd79c")]
	public class ExecuteTelephonJollyNumber : TelephonJollyNumber, IMessage, IParse {
		public ExecuteTelephonJollyNumber() {
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 3 ] {(byte) 5, (byte) 0, (byte) 34};
		}

		public ExecuteTelephonJollyNumber( int TelephonNumberIndexIN, int ExistenceIN,
														string TelephonNumberNameIN, string TelephonNumberDataIN ) {

			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 3 ] {(byte) 5, (byte) 0, (byte) 34};
			Init( TelephonNumberIndexIN, ExistenceIN, TelephonNumberNameIN, TelephonNumberDataIN );
		}
		
		 private ExecuteTelephonJollyNumber( TelephonJollyNumber sn ) : base( sn ) {
		}
		new public IMessage	Clone() {
			return new ExecuteTelephonJollyNumber( TelephonNumberIndex, Existence, TelephonNumberName, TelephonNumberData );
		}
		new public string ToString() {
			return "ExecuteTelephonJollyNumber";
		}
	}
	[Guid("8dfa8fe5-465e-43a6-acfa-6b4619dea181")]
	public class ResponseTelephonJollyNumber : TelephonJollyNumber, IMessage, IParse {
		public ResponseTelephonJollyNumber() {
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 3 ] {(byte) 5, (byte) 0, (byte) 34};
		}

		public ResponseTelephonJollyNumber( int TelephonNumberIndexIN, int ExistenceIN,
														string TelephonNumberNameIN, string TelephonNumberDataIN ) {

			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[ 1 ] {(byte) 188};
			base.FieldPD = new byte[ 3 ] {(byte) 5, (byte) 0, (byte) 34};
			Init( TelephonNumberIndexIN, ExistenceIN, TelephonNumberNameIN, TelephonNumberDataIN );
		}
		
		 private ResponseTelephonJollyNumber( TelephonJollyNumber sn ) : base( sn ) {
		}
		new public IMessage	Clone() {
			return new ResponseTelephonJollyNumber( TelephonNumberIndex, Existence, TelephonNumberName, TelephonNumberData );
		}
		new public string ToString() {
			return "ResponseTelephonJollyNumber";
		}
	}
}
