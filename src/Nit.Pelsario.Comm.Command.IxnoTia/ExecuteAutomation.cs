using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Execute form of Automation. It reuses FieldFC_AskAutomation, so FieldFT alone marks the
    /// frame as Execute.
    /// </summary>
    [Guid("4585dbc4-6bbc-4907-a0fe-86081503345a")]
    public class ExecuteAutomation : Automation, IMessage, IParse
    {
        /// <summary>
        ///Class ExecuteAutomation
        /// </summary>
        public ExecuteAutomation()
            : base()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { FieldFC_AskAutomation };
            // Same three-byte FieldPD header as the other Execute messages in this namespace.
            base.FieldPD = new byte[] { 5, 0, 34 }; 
        }

        /// <summary>
        ///Class ExecuteAutomation
        /// </summary>
        public ExecuteAutomation(int AutomationNumberIN, int ActiveIN, string AutomationNameIN, 
            int TypeAutomationIN, int TypeIndexIN, string ParzIN, int InserIN, string Data_HourIN,
            int KeyNumberIN, int ScenarioNumberIN,string Open1IN, string Open2IN)
            : base()
        {
            FieldFT = Message.EXECUTE;
            FieldFC = new byte[] { FieldFC_AskAutomation };
            base.FieldPD = new byte[] { 5, 0, 34 }; 
            // Init is called only after FT, FC and PD are set, so it works on the Execute header.
            this.Init( AutomationNumberIN, ActiveIN,AutomationNameIN,
            TypeAutomationIN, TypeIndexIN, ParzIN, InserIN, Data_HourIN,
            KeyNumberIN, ScenarioNumberIN, Open1IN, Open2IN);
        }

        /// <summary>
        /// Hold the Automation Class Clonning data
        /// </summary>
        /// <param name="sn"></param>
        private ExecuteAutomation(Automation sn)
            : base(sn)
        { }

        /// <summary>
        /// Tease constructor Function (proper to Clone) that I needed to create to
        /// emulate some kind of propagation
        /// </summary>
        /// <returns>ExecuteAutomation object</returns>
        public IMessage Clone()
        {
            // Clone passes all twelve values back through the full constructor rather than copying
            // the frame bytes.
            return new ExecuteAutomation(this.AutomationNumber, this.Acitve, this.AutomationName,
                                         this.TypeAutomation, this.TypeIndex, this.Parz, this.Inser, this.Data_Hour,
                                         this.KeyNumber, this.ScenarioNumber, this.Open1, this.Open2);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>the name of the Class</returns>
        public new String ToString()
        {
            // Hidden with new, so a call through an Automation or object reference does not return
            // this name.
            return "ExecuteAutomation";
        }
    }
}
