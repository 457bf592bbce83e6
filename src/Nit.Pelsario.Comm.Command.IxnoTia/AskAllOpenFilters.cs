/*
 * Ask variant of AllOpenFilters. The constructor fixes FieldFT to Message.ASK, sets function code
 * 0xCB and sets FieldPD to {0}. Because of the ask branch in UpdateFieldINFO, any read of
 * FieldINFO yields the payload {0}.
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
				[Guid("545d44d5-1c3a-4b72-b80c-48338e55d1f2")]
				public class AskAllOpenFilters : AllOpenFilters, IMessage, IParse
				{
					#region Constructors

					public AskAllOpenFilters()
					{

						FieldFT = Message.ASK;
						FieldFC = new byte[] { 0xCB }; // That's really freaky
						FieldPD = new byte[] { 0 }; // That's really freaky
					}

					private AskAllOpenFilters( AllOpenFilters sn )
						: base( sn )
					{
					}
					#endregion

					#region IMessage Members

					/// <summary>
					/// Builds a fresh default instance instead of passing this to the copy
					/// constructor. It therefore carries the constructor's header values, not
					/// fields assigned later on the source.
					/// </summary>
					public new IMessage Clone()
					{
						return new AskAllOpenFilters();
					}

					#endregion

					#region Object Members

					public new string ToString()
					{
						return "AskAllOpenFilters";
					}

					#endregion
				}
			}
		}
	}
}
