/*
 * Response variant of AllOpenFilters with function code 0xCB and FieldPD {5, 0, 0x22}. FieldFT is
 * Message.RESPONSE, so UpdateFieldINFO leaves the payload as stored and only recalculates the
 * checksum. The byte-array constructor sets the same header and then hands the bytes to the
 * inherited Init.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario
{
	namespace Comm
	{
		namespace Command
		{
			namespace IxnoTia
			{
				[Guid("e65745ea-444f-4054-bf28-5a2fb418c878")]
				public class ResponseAllOpenFilters : AllOpenFilters, IMessage, IParse
				{
					#region Constructors

					public ResponseAllOpenFilters()
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
					    FieldPD = new byte[] { 5, 0, 0x22 }; // That's really freaky
					}

					/// <summary>
					/// The header fields are assigned before Init, so they are in place when Init
					/// runs.
					/// </summary>
					public ResponseAllOpenFilters( byte[] AllOpenFiltersIN )
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 5, 0, 0x22 }; // That's really freaky
						
						Init( AllOpenFiltersIN );
					}

					private ResponseAllOpenFilters( AllOpenFilters sn )
						: base( sn )
					{
					}
					#endregion

					#region IMessage Members

					/// <summary>
					/// Passes AllOpenFiltersData, the stored payload read without regeneration, to
					/// the byte-array constructor. The header comes from that constructor.
					/// </summary>
					public new IMessage Clone()
					{
						return new ResponseAllOpenFilters( AllOpenFiltersData );
					}

					#endregion

					#region Object Members

					public new string ToString()
					{
						return "ResponseAllOpenFilters";
					}

					#endregion
				}
			}
		}
	}
}
