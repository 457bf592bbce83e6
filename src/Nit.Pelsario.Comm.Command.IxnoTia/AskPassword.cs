using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    [Guid("a9551640-3768-4d6e-8d22-171f8db71648")]
    public class AskPassword : Password, IMessage, IParse
    {
        /// <summary>
        ///Class AskPassword
        /// </summary>
        public AskPassword()
            : base()
        {
            // FT must be ASK before InitAsk in the other constructor, so the header lines come
            // first; PD is the single byte 1.
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 1 }; 
        }
        
        /// <summary>
        ///Class AskPassword
        /// </summary>
        public AskPassword(int PasswordNumberIN):base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 1 }; 
            // Called only after the header is set, so the request is built with FieldFT already
            // ASK.
            InitAsk(PasswordNumberIN);
        }

        /// <summary>
        /// Hold the password Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private AskPassword(Password sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>AskPassword object</returns>
        public IMessage Clone()
        {
            // Rebuilt from UserPasswordIndex alone, so the copy is a fresh ask request for the
            // same index rather than a copy of this instance.
            return new AskPassword(this.UserPasswordIndex);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "AskPassword";
        }
    }
}
