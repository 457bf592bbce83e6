/*
 * Response variant of AllEvents with FieldFT Response, FieldFC 205 and FieldPD {2}, sharing
 * FieldFC with AskAllEvents.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("0c1649eb-a0e0-4f3f-8200-048a31d40560")]
    public class ResponseAllEvents : AllEvents, IMessage, IParse
    {
        public ResponseAllEvents()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {205};
            FieldPD = new byte[]
            {
                2
            }; 
		}

        public ResponseAllEvents(int NumEventsIN)
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {205};
            FieldPD = new byte[]
            {
                2
            }; 

			// The header values are in place before Init receives NumEventsIN, as in the other
			// constructors here.
			Init(NumEventsIN);
		}

        ResponseAllEvents(AllEvents sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            // Clones by passing NumEvents to the value constructor, not by copying bytes.
            return new ResponseAllEvents(NumEvents);
        }

        public override string ToString()
        {
            return "ResponseAllEvents";
        }
	}
}
