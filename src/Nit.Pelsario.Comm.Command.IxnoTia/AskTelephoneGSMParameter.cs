using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    [Guid("dada574f-5c7e-498b-b58a-adb5ef349bdc")]
    public class AskTelephoneGSMParameter : TelephoneGSMParameter, IMessage, IParse
    {
        /// <summary>
        ///Class AskTelephoneGSMParameter
        /// </summary>
        public AskTelephoneGSMParameter()
            : base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[] { FieldFC_AskTelephoneGSMParameter };
            // PD is 0 and there is no numbered constructor, so this request carries no selector.
            base.FieldPD = new byte[] { 0 };
        }
        
        /// <summary>
        /// Hold the TelephoneGSMParameter Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private AskTelephoneGSMParameter(TelephoneGSMParameter sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>AskTelephoneGSMParameter object</returns>
        public IMessage Clone()
        {
            // Returns a fresh default request, the same as the public constructor builds, rather
            // than copying this instance.
            return new AskTelephoneGSMParameter();
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "AskTelephoneGSMParameter";
        }
    }
}
