using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("6a9216fb-9e17-4a13-bbdf-65be1e8b44e7")]
    public class ResponsePassword : Password, IMessage, IParse
    {
        /// <summary>
        ///Class ResponsePassword
        /// </summary>
        public ResponsePassword()
            : base()
        {
            base.FieldFT = Message.RESPONSE;
            // FC reuses the FieldFC_AskPassword constant. FieldPD is 5, 0, 34.
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ResponsePassword
        /// </summary>
        public ResponsePassword(int UserPasswordIndexIN, string PasswordIN)
            : base()
        {
            base.FieldFT = Message.RESPONSE;
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init runs after the header, so it sees the response FT, FC and PD.
            this.Init(UserPasswordIndexIN, PasswordIN);
        }

        /// <summary>
        /// Hold the password Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ResponsePassword(Password sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ResponsePassword object</returns>
        public IMessage Clone()
        {
            // Rebuilds from UserPasswordIndex and PasswordValue through the public constructor,
            // giving the copy new header arrays.
            return new ResponsePassword(this.UserPasswordIndex, this.PasswordValue);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Declared with new, so only a ResponsePassword reference returns this name. Object or
            // base references reach the inherited ToString.
            return "ResponsePassword";
        }
    }
}
