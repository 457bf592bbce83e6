using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Execute form of TelephoneGSMParameter. It reuses FieldFC_AskTelephoneGSMParameter, so
    /// FieldFT alone marks the frame as Execute.
    /// </summary>
    [Guid("a9ca59fd-067d-4cca-b752-afafd56593bb")]
    public class ExecuteTelephoneGSMParameter : TelephoneGSMParameter, IMessage, IParse
    {
        /// <summary>
        ///Class ExecuteTelephoneGSMParameter
        /// </summary>
        public ExecuteTelephoneGSMParameter()
            : base()
        {
            FieldFT = Message.EXECUTE;            
            FieldFC = new byte[] { FieldFC_AskTelephoneGSMParameter };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ExecuteTelephoneGSMParameter
        /// </summary>
        public ExecuteTelephoneGSMParameter(int PriorityIN, int PinCodeDigitIN, string PinCodeIN)
            : base()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { FieldFC_AskTelephoneGSMParameter };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init is called only after FT, FC and PD are set.
            this.Init(PriorityIN, PinCodeDigitIN, PinCodeIN);
        }

        /// <summary>
        /// Hold the TelephoneGSMParameter Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ExecuteTelephoneGSMParameter(TelephoneGSMParameter sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ExecuteTelephoneGSMParameter object</returns>
        public IMessage Clone()
        {
            // Clone carries over only Priority, PinCodeDigit and PinCode, re-encoded through the
            // constructor.
            return new ExecuteTelephoneGSMParameter(this.Priority, this.PinCodeDigit, this.PinCode);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Hidden with new, so calls through a base or object reference do not return this
            // name.
            return "ExecuteTelephoneGSMParameter";
        }
    }
}
