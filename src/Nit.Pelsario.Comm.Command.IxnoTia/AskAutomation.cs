using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Ask form of the automation record: with FieldFT set to ASK, the base class builds INFO as
    /// one byte, the automation number.
    /// </summary>
    [Guid("056a57aa-b964-4a62-94a1-77871ea0b97b")]
    public class AskAutomation : Automation, IMessage, IParse
    {
        /// <summary>
        ///Class AskAutomation
        /// </summary>
        public AskAutomation()
            : base()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { FieldFC_AskAutomation };
    	    base.FieldPD = new byte[] { 1 }; 
        }

        /// <summary>
        ///Class AskAutomation
        /// </summary>
        public AskAutomation(int AutomationNumberIN)
            : base()
        {
            FieldFT = Message.ASK;
            FieldFC = new byte[] { FieldFC_AskAutomation };
    	    base.FieldPD = new byte[] { 1 }; 
            // Runs after FieldFT is ASK, so UpdateFieldINFO writes the one-byte request layout,
            // keeping only the low 8 bits of the number.
            InitAsk(AutomationNumberIN);
        }
        
        /// <summary>
        /// Hold the Automation Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private AskAutomation(Automation sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>AskAutomation object</returns>
        public IMessage Clone()
        {
            // Rebuilt from the number alone, so the copy is a fresh ask request with the record
            // fields cleared.
            return new AskAutomation(this.AutomationNumber);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            return "AskAutomation";
        }
    }
}
