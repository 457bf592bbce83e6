/*
 * Response variant of AllPeripherics with function code 0xB2 and FieldPD {2}. As a RESPONSE
 * message, its stored payload survives reads of FieldINFO, and each read recalculates the
 * checksum. The byte-array constructor sets the header and then calls Init.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
    {
        [Guid("ab7c7cfa-0740-472f-9ad9-190dad3b315d")]
        public class ResponseAllPeripherics_2 : AllPeripherics, IMessage, IParse
		{
			#region Constructors

			public ResponseAllPeripherics_2()
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 2 }; // That's really freaky
			}

			/// <summary>
			/// Header assignment precedes Init, matching the default constructor.
			/// </summary>
			public ResponseAllPeripherics_2(byte[] AllPeriphericsIN)
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 2 }; // That's really freaky
				Init(AllPeriphericsIN);
			}

			private ResponseAllPeripherics_2(AllPeripherics sn)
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
				return new ResponseAllPeripherics_2(AllPeriphericsData);
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "ResponseAllPeripherics_2";
			}

			#endregion
		}
	}
}
