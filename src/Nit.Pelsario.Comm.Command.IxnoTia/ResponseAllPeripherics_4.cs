/*
 * Response variant of AllPeripherics with function code 0xB2 and FieldPD {4}. As a RESPONSE
 * message, its stored payload survives reads of FieldINFO, and each read recalculates the
 * checksum. The byte-array constructor sets the header and then calls Init.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
    {
        [Guid("49a9761c-a522-414b-b369-b0d1e2150481")]
        public class ResponseAllPeripherics_4 : AllPeripherics, IMessage, IParse
		{
			#region Constructors

			public ResponseAllPeripherics_4()
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 4 }; // That's really freaky
			}

			/// <summary>
			/// Header assignment precedes Init, matching the default constructor.
			/// </summary>
			public ResponseAllPeripherics_4(byte[] AllPeriphericsIN)
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 4 }; // That's really freaky
				Init(AllPeriphericsIN);
			}

			private ResponseAllPeripherics_4(AllPeripherics sn)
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
				return new ResponseAllPeripherics_4(AllPeriphericsData);
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "ResponseAllPeripherics_4";
			}

			#endregion
		}
	}
}
