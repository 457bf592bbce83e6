/*
 * Ask variant of AllPeripherics, with FieldFT set to Message.ASK, function code 0xB2 and FieldPD
 * set to {0}. Reading FieldINFO then always regenerates a one-byte zero payload.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command
{
	namespace IxnoTia
	{
		[Guid("648f910b-097f-4b30-98a8-8993e2465a9a")]
		public class AskAllPeripherics : AllPeripherics, IMessage, IParse
		{
			#region Constructors

			public AskAllPeripherics()
			{

				FieldFT = Message.ASK;
				FieldFC = new byte[] { 0xB2 }; // That's really freaky
				FieldPD = new byte[] { 0 }; // That's really freaky
			}

			private AskAllPeripherics(AllPeripherics sn)
				: base(sn)
			{
			}
			#endregion

			#region IMessage Members

			/// <summary>
			/// Returns a new default instance built by the constructor, not a field-by-field copy
			/// of this one.
			/// </summary>
			public new IMessage Clone()
			{
				return new AskAllPeripherics();
			}

			#endregion

			#region Object Members

			public new string ToString()
			{
				return "AskAllPeripherics";
			}

			#endregion
		}
	}
}
