using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    [Guid("456c6a3d-c371-48a2-88d1-3c0a9660b4c8")]
    public class ResponseTelephoneGSMParameter : TelephoneGSMParameter, IMessage, IParse
    {
        /// <summary>
        ///Class ResponseTelephoneGSMParameter
        /// </summary>
        public ResponseTelephoneGSMParameter()
            : base()
        {
            // FC reuses FieldFC_AskTelephoneGSMParameter. FieldPD is 5, 0, 34.
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { FieldFC_AskTelephoneGSMParameter };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ResponseTelephoneGSMParameter
        /// </summary>
        public ResponseTelephoneGSMParameter(int PriorityIN, int PinCodeDigitIN, string PinCodeIN)
            : base()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { FieldFC_AskTelephoneGSMParameter };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // The header is assigned before Init, so Init sees the response FT, FC and PD.
            this.Init(PriorityIN, PinCodeDigitIN, PinCodeIN);
        }

        /// <summary>
        /// Hold the TelephoneGSMParameter Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ResponseTelephoneGSMParameter(TelephoneGSMParameter sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ResponseTelephoneGSMParameter object</returns>
        public IMessage Clone()
        {
            // Rebuilt from Priority, PinCodeDigit and PinCode through the public constructor, so
            // the copy gets new header arrays.
            return new ResponseTelephoneGSMParameter(this.Priority, this.PinCodeDigit, this.PinCode);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Declared with new, so only a ResponseTelephoneGSMParameter reference returns this
            // name. Object or base references reach the inherited ToString.
            return "ResponseTelephoneGSMParameter";
        }
    }
}
