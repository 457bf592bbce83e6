using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Class to Ask to System about Events  
    /// </summary>
	[Guid("0f19c656-aa4b-40b1-8f02-7aa5e297397b")]
    public class AskEvents : Events, IMessage, IParse
    {
        /// <summary>
        ///Class AskEvents
        /// </summary>
        public AskEvents()
            : base()
        {
            // FieldPD holds 2, matching the two INFO bytes set below.
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[] { FieldFC_AskEvents };
            base.FieldPD = new byte[] { 2 }; 
            // These two bytes are fixed for every AskEvents; no constructor takes a selector.
            this.FieldINFO = new byte[2]; //all Event
            this.FieldINFO[0] = 0;
            this.FieldINFO[1] = 13;
        }

        /// <summary>
        /// Hold the Events Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private AskEvents(Events sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>AskEvents object</returns>
        public IMessage Clone()
        {
            // Unlike the sibling ask classes, Clone passes this instance to the Events copy
            // constructor rather than building a default request.
            return new AskEvents(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "AskEvents";
        }
    }
}
