using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// Execute form of Password. It reuses FieldFC_AskPassword, so FieldFT alone marks the frame as
	/// Execute.
	/// </summary>
	[Guid("9c228d79-555b-487a-8baf-86792c2bf34e")]
    public class ExecutePassword : Password, IMessage, IParse
    {
        /// <summary>
        ///Class ExecutePassword
        /// </summary>
        public ExecutePassword()
            : base()
        {
            base.FieldFT = Message.EXECUTE;
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ExecutePassword
        /// </summary>
        public ExecutePassword(int UserPasswordIndexIN, string PasswordIN)
            : base()
        {
            base.FieldFT = Message.EXECUTE;
            base.FieldFC = new byte[] { FieldFC_AskPassword };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init follows the header assignments so it sees the Execute frame type.
            this.Init(UserPasswordIndexIN, PasswordIN);
        }

        /// <summary>
        /// Hold the password Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ExecutePassword(Password sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ExecutePassword object</returns>
        public IMessage Clone()
        {
            // Clone carries over only the index and password value, re-encoded through the
            // constructor.
            return new ExecutePassword(this.UserPasswordIndex, this.PasswordValue);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Hidden with new, so calls through a Password or object reference do not return this
            // name.
            return "ExecutePassword";
        }
    }
}
