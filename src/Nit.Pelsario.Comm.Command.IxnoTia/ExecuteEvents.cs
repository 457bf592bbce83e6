using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Class to ExecuteEvents to System
    /// </summary>
	[Guid("1f99cf4f-2904-4960-9a5f-e4f8d451a80b")]
    public class ExecuteEvents : Events, IMessage, IParse
    {
        /// <summary>
        ///Class ExecuteEvents
        /// </summary>
        public ExecuteEvents()
            : base()
        {
            // Without data Init is never called, so FieldPD keeps 34 as its third byte.
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { FieldFC_AskEvents };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
       }

        /// <summary>
        ///Class ExecuteEvents
        /// </summary>
        public ExecuteEvents(byte[] EventsIN)
            : base()
        {
            base.FieldFT = Message.EXECUTE;
            base.FieldFC = new byte[] { FieldFC_AskEvents };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init replaces the 34 in FieldPD with the INFO length: 10 event bytes give 12. A null
            // array leaves INFO unbuilt.
            Init(EventsIN);
        }

        /// <summary>
        /// Hold the Events Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ExecuteEvents(Events sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ExecuteEvents object</returns>
        public IMessage Clone()
        {
            // EventsData strips the two-byte prefix and Init adds it back, so the clone carries
            // the same payload.
            return new ExecuteEvents(EventsData);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "ExecuteEvents";
        }
    }
}
