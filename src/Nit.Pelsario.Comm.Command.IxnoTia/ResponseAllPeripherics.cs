/*
 * Response variant of AllPeripherics with function code 0xB2 and FieldPD {5, 0, 0x22}. With
 * FieldFT set to RESPONSE, reading FieldINFO keeps the stored payload and recomputes the checksum.
 * The byte-array constructor sets the header first, then calls Init.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
	{
		[Guid("8e133432-ab1f-4442-8c23-0dea7555a3d0")]
		public class ResponseAllPeripherics : AllPeripherics, IMessage, IParse
		{
			#region Constructors

			public ResponseAllPeripherics()
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 5, 0, 0x22 }; // That's really freaky
			}

			/// <summary>
			/// The header fields are set before Init so that FieldFT and FieldPD are present for
			/// any later UpdateFieldINFO call.
			/// </summary>
			public ResponseAllPeripherics(byte[] AllPeriphericsIN)
			{
				FieldFT = Message.RESPONSE;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 5, 0, 0x22 }; // That's really freaky
				Init(AllPeriphericsIN);
			}

			private ResponseAllPeripherics(AllPeripherics sn)
				: base(sn)
			{
			}
			#endregion

			#region IMessage Members

			/// <summary>
			/// Copies through the byte-array constructor using AllPeriphericsData, which is read
			/// without regenerating the payload.
			/// </summary>
			public new IMessage Clone()
			{
				return new ResponseAllPeripherics(AllPeriphericsData);
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "ResponseAllPeripherics";
			}

			#endregion
		}
	}
}
