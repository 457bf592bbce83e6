/*
 * Response variant of AllOpenFilters with function code 0xCB and a one-byte FieldPD of 1. The
 * byte-array constructor sets that header before calling Init. Reading FieldINFO keeps the
 * payload, because FieldFT is RESPONSE, and recomputes the checksum.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
	{
		[Guid( "77b62273-8e70-4dd1-b8d1-b5a387a6811b" )]
		public class ResponseAllOpenFilters_1 : AllOpenFilters, IMessage, IParse
		{
			#region Constructors

			public ResponseAllOpenFilters_1()
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xCB }; // That's really freaky
				FieldPD = new byte[] { 1 }; // That's really freaky
			}

			/// <summary>
			/// Sets FieldFT, FieldFC and FieldPD before Init, in the same order as the default
			/// constructor.
			/// </summary>
			public ResponseAllOpenFilters_1( byte[] AllOpenFiltersIN )
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xCB }; // That's really freaky
				FieldPD = new byte[] { 1 }; // That's really freaky
                Init( AllOpenFiltersIN );
			}

			private ResponseAllOpenFilters_1( AllOpenFilters sn )
				: base( sn )
			{
			}
			#endregion

			#region IMessage Members

			/// <summary>
			/// Rebuilds through the byte-array constructor using the raw stored payload. FieldFT,
			/// FieldFC and FieldPD come from that constructor.
			/// </summary>
			public new IMessage Clone()
			{
				return new ResponseAllOpenFilters_1( AllOpenFiltersData );
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "ResponseAllOpenFilters_1";
			}

			#endregion
		}
	}
}
