/*
 * Response variant of DisplayParameters with FieldFT Response, FieldFC 190 and FieldPD {2}, for
 * the two-byte index/value payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("450ddb81-1244-47c9-9601-19fe840096e6")]
    public class ResponseDisplayParameters : DisplayParameters, IMessage, IParse
    {
        public ResponseDisplayParameters()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
                        2
		            };
        }

        public ResponseDisplayParameters(int		DisplayParametersIndexIN,
									     int		DisplayParametersValueIN):
        base()
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
                        2
		            };

			// Init runs after the header so UpdateFieldINFO takes its non-ask branch, sets
			// FieldPD[0] to 2 and writes INFO {index, value}.
			Init(DisplayParametersIndexIN, DisplayParametersValueIN);
		}

		/// <summary>
		/// Keeps sn's own FieldFT; the response header is not applied here.
		/// </summary>
		private ResponseDisplayParameters(DisplayParameters sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Copies the index and the value into a freshly headed instance.
            return new ResponseDisplayParameters(DisplayParametersIndex, DisplayParametersValue);
        }

        public override string ToString()
        {
            return "ResponseDisplayParameters";
        }
    }
}
