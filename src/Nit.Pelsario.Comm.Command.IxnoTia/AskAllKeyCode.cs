/*
 * Defines the key-code list message and its ASK form. AllKeyCode keeps its payload directly in
 * FieldINFO. An ASK build replaces that payload with a single zero byte, any other type leaves it
 * as it is, and both paths end with CalculateFCS. AskAllKeyCode fixes FieldFT to ASK, FieldFC to
 * 0xb5 and FieldPD to one zero byte.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("258f2b07-3390-427f-8780-0be41ce934da")]
    public class AllKeyCode : Message, IMessage, IParse
    {
        public AllKeyCode()
        {
        }

        protected AllKeyCode(AllKeyCode sn)
        {
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // The FieldINFO setter here only stores the value, so the copy takes the source's
            // FieldINFO as rebuilt by the source's getter.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }

        public IMessage Clone()
        {
            return new AllKeyCode(this);
        }

        public void Init(byte[] AllKeyCodeIN)
        {
        }

        public void InitAsk()
        {
            this.UpdateFieldINFO();
        }

        public string ToString()
        {
            return "AllKeyCode";
        }

        protected void UpdateFieldINFO()
        {
            if (base.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = 0;
            }
            else
            {
                int length = base.FieldPD.Length;
            }
            base.CalculateFCS();
        }

        public byte[] AllKeyCodeData
        {
            get
            {
                return base.FieldINFO;
            }
        }

        public byte[] FieldINFO
        {
            get
            {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
            }
        }

        public int NumKeyCode
        {
            get
            {
                if (base.FieldINFO == null)
                {
                    return 0;
                }
                // One count per byte of FieldINFO, or 0 when it is null; read without calling
                // UpdateFieldINFO first.
                return base.FieldINFO.Length;
            }
        }
    }

    [Guid("ae4394d4-7e85-485d-bc4a-0ed2d5335981")]
    public class AskAllKeyCode : AllKeyCode, IMessage, IParse
    {
        public AskAllKeyCode()
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            base.FieldPD = buffer2;
        }

        private AskAllKeyCode(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Returns a fresh default instance; nothing needs copying because an ASK build always
            // yields FieldINFO [0].
            return new AskAllKeyCode();
        }

        public string ToString()
        {
            return "AskAllKeyCode";
        }
    }
}
