/*
 * Response variant of AllOpenFilters with function code 0xCB and FieldPD {3}; otherwise it matches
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
				[Guid("d02c165a-891d-4072-a4bd-9900fd0c663b")]
				public class ResponseAllOpenFilters_3 : AllOpenFilters, IMessage, IParse
				{
					#region Constructors

					public ResponseAllOpenFilters_3()
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 3 }; // That's really freaky
					}

					/// <summary>
					/// The header is assigned before Init receives the incoming bytes, as in the
					/// default constructor.
					/// </summary>
					public ResponseAllOpenFilters_3( byte[] AllOpenFiltersIN )
					{
						FieldFT = Message.RESPONSE;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 3 }; // That's really freaky
						Init( AllOpenFiltersIN );
					}

					private ResponseAllOpenFilters_3( AllOpenFilters sn )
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
						return new ResponseAllOpenFilters_3( AllOpenFiltersData );
					}

					#endregion

					#region Object Members

					public new string ToString()
					{
						return "ResponseAllOpenFilters_3";
					}

					#endregion
				}
			}
		}
	}
}
