using System;


using Nit.Pelsario.Comm.Command;

using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.SessionManager
{
    /// <summary>
    /// Represent an element of the session, contains a Message object and his type and the session validity
    /// </summary>
    [Guid("74A061DE-07EB-4ff2-AA98-AAA19757FA31")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class SessionItem
    {
        /// <summary>
        /// Direction to use to validate the message
        /// </summary>
        [Guid("D567EA6B-F066-486d-A5CB-3168B8EE4A0E")]
        public enum DirectionType
        {
            /// <summary>
            /// Values are implicit, Output 0 and Input 1, so reordering changes what COM callers
            /// pass and receive.
            /// </summary>
            Output,
            Input
        }

        [Guid("6811E00A-3C1D-4dcb-9E4B-F89D0C644F0B")]
        public delegate bool OnValidate(Session session);

        private IMessage message;
        private OnValidate validate;
        private DirectionType direction;

        /// <summary>
        /// AutoDual exposes these DispIds to COM clients; keep them fixed when adding members.
        /// </summary>
        [DispId(1)]
        public IMessage Message
        {
            get { return message; }
            set
            {
                message = value;
            }
        }

        /// <summary>
        /// Neither constructor nor Init sets this, so it stays null until a caller assigns it.
        /// </summary>
        [DispId(2)]
        public OnValidate Validate
        {
            get { return validate; }
            set
            {
                validate = value;
            }
        }

        /// <summary>
        /// Indicate if the message is on output or input direction
        /// </summary>
        [DispId(3)]
        public DirectionType Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="message">The message object guide</param>
        /// <param name="direction">Output: the message will be sent, Input: the message will be received</param>
        public SessionItem(IMessage message, DirectionType direction)
        {
            Init(message, direction);
        }

        /// <summary>
        /// Basic constructor of the class
        /// </summary>
        public SessionItem()
        {
        }

        /// <summary>
        /// COM can only create this class through the parameterless constructor, which leaves
        /// Message null and Direction Output; Init then sets both.
        /// </summary>
        [DispId(4)]
        public void Init(IMessage message, DirectionType direction)
        {
            Message = message;
            Direction = direction;
        }
    }
}
