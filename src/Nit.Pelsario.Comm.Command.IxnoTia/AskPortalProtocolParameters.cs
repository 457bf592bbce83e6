using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    [Guid("aea62b93-80a6-44a7-8c45-5333d4519784")]
    public class AskPortalProtocolParameters : PortalProtocolParameters, IMessage, IParse
    {
        /// <summary>
        ///Class AskPortalProtocolParameters
        /// </summary>
        public AskPortalProtocolParameters()
            : base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[] { FieldFC_AskPortalProtocolParameters };
            // PD is 0 and there is no numbered constructor, so this request carries no selector.
            base.FieldPD = new byte[] { 0 };
        }
        
        /// <summary>
        /// Hold the PortalProtocolParameters Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private AskPortalProtocolParameters(PortalProtocolParameters sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>AskPortalProtocolParameters object</returns>
        public IMessage Clone()
        {
            // Returns a fresh default request, identical to what the public constructor builds;
            // the private copy constructor is not used here.
            return new AskPortalProtocolParameters();
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "AskPortalProtocolParameters";
        }
    }
}
