using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Class to ResponseEvents to System
    /// </summary>
	[Guid("ff3dfeda-bca2-4d3d-a49a-048e5746c82c")]
    public class ResponseEvents : Events, IMessage, IParse
    {
        /// <summary>
        ///Class ResponseEvents
        /// </summary>
        public ResponseEvents()
            : base()
        {
            base.FieldFT = Message.RESPONSE;
            // FC reuses the FieldFC_AskEvents constant. FieldPD is 5, 0, 34.
            base.FieldFC = new byte[] { FieldFC_AskEvents };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ResponseEvents
        /// </summary>
        public ResponseEvents(byte[] EventsIN)
            : base()
        {
            base.FieldFT = Message.RESPONSE;
            base.FieldFC = new byte[] { FieldFC_AskEvents };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init follows the header, so it runs with this response's FT, FC and PD in place.
            Init(EventsIN);
        }

        /// <summary>
        /// Hold the Events Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ResponseEvents(Events sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ResponseEvents object</returns>
        public IMessage Clone()
        {
            // Feeds EventsData back through the public constructor, giving the copy new header
            // arrays and a fresh Init.
            return new ResponseEvents(EventsData);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "ResponseEvents";
        }
    }
}
