/*
 * Builds and parses the device version message, function code 200, in an ask and a response form.
 * An ask payload is the single peripheral number byte, rebuilt whenever FieldINFO is read. Other
 * payloads are used as set and are parsed by the FieldINFO setter into four one-byte fields. The
 * FCS is recalculated on every read of FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("c8da9286-4b3b-4b0d-b6c4-a3a83ca93b07")]
	public class VersionDevice: Message, IMessage, IParse
	{
		public int PeriphericNumber;
		public int IsRetarded;
		public int VersionH;
		public int VersionL;

		public VersionDevice()
		{
		}
		
		/// <summary>
		/// Uses this class's FieldINFO property, so the source payload is refreshed and then parsed
		/// into this object's fields.
		/// </summary>
		protected VersionDevice( VersionDevice sn )
		{
			FieldFT = sn.FieldFT; 
			FieldFC = sn.FieldFC;
			FieldPD	= sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS; 		
		}

		public void Init( int PeriphericNumberIN, int IsRetardedIN, int VersionHIN, int VersionLIN ) 
		{
			PeriphericNumber = PeriphericNumberIN;
			IsRetarded = IsRetardedIN;
			VersionH = VersionHIN;
			VersionL = VersionLIN;
			UpdateFieldINFO();
		}
		
		public void InitAsk( int PeriphericNumberIN )
		{
			PeriphericNumber = PeriphericNumberIN;
			IsRetarded = 0;
			VersionH = 0;
			VersionL = 0;
			UpdateFieldINFO();
		}

		public IMessage	Clone()
		{
			return new VersionDevice( this );
		}

		public new string ToString()
		{
			return "VersionDevice";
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

				// Bytes are read in order: peripheral number, IsRetarded, VersionH, VersionL, so a
				// three-byte payload [2, 0, 1] leaves VersionL at 0. Null or empty input is stored
				// without touching the fields.
				if( value != null && value.Length >= 1 )
				{
					byte[] temp = new byte[value.Length];
					Array.Copy( value, temp, value.Length );
					PeriphericNumber = (int) temp[0]; 
					IsRetarded = ByteAt( temp, 1 );
					VersionH = ByteAt( temp, 2 );
					VersionL = ByteAt( temp, 3 );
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
			if( FieldFT == Message.ASK) 
			{ 
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte) PeriphericNumber;
			}
			else if( FieldPD.Length > 1 ) 
			{
			}
			CalculateFCS();
		}
	}

	[Guid("545bbedc-96fb-45ee-956f-d21e3ce0300d")]
	public class AskVersionDevice: VersionDevice, IMessage, IParse
	{
		public AskVersionDevice() 
		{
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[1] {(byte) 200};
			base.FieldPD = new byte[1] {(byte) 1};
		}

		public AskVersionDevice( int PeriphericNumberIN ) 
		{
			base.FieldFT = Message.ASK;
			base.FieldFC =  new byte[1] {(byte) 200};
			base.FieldPD = new byte[1] {(byte) 1};
			InitAsk( PeriphericNumberIN );
		}
		
		private AskVersionDevice( VersionDevice sn ) : base( sn ) 
		{
		}
		
		public new IMessage	Clone()
		{
			// Carries over only the peripheral number.
			return new AskVersionDevice( PeriphericNumber );
		}

		public new string ToString()
		{
			return "AskVersionDevice";
		}
	}

	[Guid("63cb92fa-fd47-4224-8af5-638174ad4874")]
	public class ResponseVersionDevice: VersionDevice, IMessage, IParse
	{
		public ResponseVersionDevice() 
		{
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 200};
			base.FieldPD = new byte[1] {(byte) 4};
		}

		public ResponseVersionDevice( int PeriphericNumberIN, int IsRetardedIN, int VersionHIN, int VersionLIN )
		{
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 200};
			base.FieldPD = new byte[1] {(byte) 4};
			Init( PeriphericNumberIN, IsRetardedIN, VersionHIN, VersionLIN );
		}
		
		private ResponseVersionDevice( VersionDevice sn ) : base( sn ) 
		{
		}
		
		public new IMessage	Clone()
		{
			// Rebuilds the message from the four fields through the field constructor.
			return new ResponseVersionDevice( PeriphericNumber, IsRetarded, VersionH, VersionL );
		}

		public new string ToString()
		{
			return "ResponseVersionDevice";
		}
	}
}
