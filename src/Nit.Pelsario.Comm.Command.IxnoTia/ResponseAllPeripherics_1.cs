/*
 * Response variant of AllPeripherics with function code 0xB2 and FieldPD {1}. As a RESPONSE
 * message, its stored payload survives reads of FieldINFO, and each read recalculates the
 * checksum. The byte-array constructor sets the header and then calls Init.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
    {
        [Guid("b859900c-c73e-48fd-aa94-7c197f778de2")]
        public class ResponseAllPeripherics_1 : AllPeripherics, IMessage, IParse
		{
			#region Constructors

			public ResponseAllPeripherics_1()
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 1 }; // That's really freaky
			}

			/// <summary>
			/// Header assignment precedes Init, matching the default constructor.
			/// </summary>
			public ResponseAllPeripherics_1(byte[] AllPeriphericsIN)
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 1 }; // That's really freaky
				Init(AllPeriphericsIN);
			}

			private ResponseAllPeripherics_1(AllPeripherics sn)
				: base(sn)
			{
			}
			#endregion

			#region IMessage Members

			/// <summary>
			/// Rebuilds through the byte-array constructor from the stored payload. FieldFT,
			/// FieldFC and FieldPD are reset by that constructor.
			/// </summary>
			public new IMessage Clone()
			{
				return new ResponseAllPeripherics_1(AllPeriphericsData);
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "ResponseAllPeripherics_1";
			}

			#endregion
		}
	}
}
