/*
 * Defines the all-events packet. The setter stores payload bytes unparsed and NumEvents decodes a
 * count from them, while an ask builds a one-byte zero payload.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Command;

// All Events packet
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("8adf201b-ef22-4c6c-b866-b37c416e14cb")]
	public class AllEvents : Message, IMessage, IParse
	{
		public AllEvents()
		{
		}
		
		protected AllEvents( AllEvents sn )
		{
			FieldFT = sn.FieldFT; 
			FieldFC = sn.FieldFC; 
			FieldPD = sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}
		
		public void Init( int AllEventsIN) 
		{
		}

		public void InitAsk() 
		{
			UpdateFieldINFO();		
		}

		public IMessage	Clone()
		{
			return new AllEvents( this );
		}

		public override string ToString()
		{
			return "AllEvents";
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
			}
		}
		
		public int NumEvents
		{
			get
			{
				if( base.FieldINFO == null || base.FieldINFO.Length < 2 )
				{
					return 0;
				}
				// Big-endian 16-bit count: bytes [0x01, 0x2C] give 1*256 + 44 = 300.
				int val = base.FieldINFO[0] * 256;
				val += base.FieldINFO[1];
				return val;
			}
		}

		protected void UpdateFieldINFO()
		{
			// Only ask messages get a rebuilt payload; other types keep the stored bytes.
			if ( FieldFT == Message.ASK) 
			{ 
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte) 0;
			}
			else if ( FieldPD.Length > 1 ) 
			{
			}
			CalculateFCS();
		}
	}
}
