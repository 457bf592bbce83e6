/*
 * Ask variant of AllEvents that only sets the header: FieldFT Ask, FieldFC 205 and FieldPD {0}.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("40eba77f-c13e-4483-a1f9-be3af69ecab5")]
    public class AskAllEvents : AllEvents, IMessage, IParse
    {
        public AskAllEvents()
		{
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] {205};
            FieldPD = new byte[]
            {
                0
            }; 
		}

        /// <summary>
        /// Passes sn to the AllEvents copy constructor without setting the ask header, so the copy
        /// keeps sn's FieldFT.
        /// </summary>
        AskAllEvents(AllEvents sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            return new AskAllEvents();
        }

        public override string ToString()
        {
            return "AskAllEvents";
        }
	}
}
