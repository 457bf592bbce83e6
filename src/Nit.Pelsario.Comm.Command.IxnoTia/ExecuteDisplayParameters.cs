/*
 * Execute variant of DisplayParameters with FieldFT Execute, FieldFC 190 and FieldPD {2}, matching
 * the two-byte index/value payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("6f25d3b5-232e-4e4c-9e1a-95019e65708e")]
    public class ExecuteDisplayParameters : DisplayParameters, IMessage, IParse
    {
        public ExecuteDisplayParameters()
		{
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
                        2
		            };
        }

        public ExecuteDisplayParameters(int		DisplayParametersIndexIN,
									    int		DisplayParametersValueIN):
        base()
        {
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
                        2
		            };

			// Init needs FieldPD already set, because the non-ask branch of UpdateFieldINFO writes
			// FieldPD[0] and builds INFO {index, value}.
			Init(DisplayParametersIndexIN, DisplayParametersValueIN);
		}

		/// <summary>
		/// Takes sn's header as it is; the execute defaults are not applied.
		/// </summary>
		private ExecuteDisplayParameters(DisplayParameters sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Copies the index and the value into a freshly headed instance.
            return new ExecuteDisplayParameters(DisplayParametersIndex, DisplayParametersValue);
        }

        public override string ToString()
        {
            return "ExecuteDisplayParameters";
        }
    }
}
