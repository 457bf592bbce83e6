/*
 * Response variant of AllOpenFilters with function code 0xCB and FieldPD {4}; otherwise it matches
 * the other response variants. Because FieldFT is Message.RESPONSE, reads of FieldINFO keep the
 * stored payload and only refresh the checksum through CalculateFCS.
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
				[Guid("a7619556-0e51-43b5-87ad-e857f8983f85")]
				public class ResponseAllOpenFilters_4 : AllOpenFilters, IMessage, IParse
				{
					#region Constructors

					public ResponseAllOpenFilters_4()
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 4 }; // That's really freaky
					}

					/// <summary>
					/// The header is assigned before Init receives the incoming bytes, as in the
					/// default constructor.
					/// </summary>
					public ResponseAllOpenFilters_4( byte[] AllOpenFiltersIN )
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 4 }; // That's really freaky
						Init( AllOpenFiltersIN );
					}

					private ResponseAllOpenFilters_4( AllOpenFilters sn )
						: base( sn )
					{
					}
					#endregion

					#region IMessage Members

					/// <summary>
					/// Clones by passing AllOpenFiltersData to the byte-array constructor. That
					/// data is read from base.FieldINFO without running UpdateFieldINFO.
					/// </summary>
					public new IMessage Clone()
					{
						return new ResponseAllOpenFilters_4( AllOpenFiltersData );
					}

					#endregion

					#region Object Members

					public new string ToString()
					{
						return "ResponseAllOpenFilters_4";
					}

					#endregion
				}
			}
		}
	}
}
