using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Response form of Automation. It reuses the FieldFC_AskAutomation code with the three-byte
    /// FieldPD 5, 0, 34.
    /// </summary>
    [Guid("95b81b65-e4df-4a1a-85b4-6b450da22bbe")]
    public class ResponseAutomation : Automation, IMessage, IParse
    {
        /// <summary>
        ///Class ResponseAutomation
        /// </summary>
        public ResponseAutomation()
            : base()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { FieldFC_AskAutomation };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ResponseAutomation
        /// </summary>
        public ResponseAutomation(int AutomationNumberIN, int ActiveIN, string AutomationNameIN, 
            int TypeAutomationIN, int TypeIndexIN, string ParzIN, int InserIN, string Data_HourIN,
            int KeyNumberIN, int ScenarioNumberIN, string Open1IN, string Open2IN)
            : base()
        {
            FieldFT = Message.RESPONSE;
            FieldFC = new byte[] { FieldFC_AskAutomation };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // The header fields are assigned before Init, so Init works on the response header.
            this.Init( AutomationNumberIN, ActiveIN,AutomationNameIN,
            TypeAutomationIN, TypeIndexIN, ParzIN, InserIN, Data_HourIN,
            KeyNumberIN, ScenarioNumberIN, Open1IN, Open2IN);
        }

        /// <summary>
        /// Hold the Automation Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ResponseAutomation(Automation sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ResponseAutomation object</returns>
        public IMessage Clone()
        {
            // Rebuilt through the public constructor from the current values, with Acitve passed
            // as ActiveIN. The copy gets new header arrays and a fresh Init.
            return new ResponseAutomation(this.AutomationNumber, this.Acitve, this.AutomationName,
                                         this.TypeAutomation, this.TypeIndex, this.Parz, this.Inser, this.Data_Hour,
                                         this.KeyNumber, this.ScenarioNumber, this.Open1, this.Open2);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Declared with new, so this name comes back only through a ResponseAutomation
            // reference. Object or base references reach the inherited ToString.
            return "ResponseAutomation";
        }
    }
}
