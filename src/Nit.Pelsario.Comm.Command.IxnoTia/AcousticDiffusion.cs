/*
 * Builds and parses a message whose INFO payload is one byte mirrored from Abilitation. Init and
 * InitAsk set the field and rebuild the payload at once. The FieldINFO getter rebuilds on every
 * read, and the setter parses byte 0 back into the field, so field and bytes stay in step.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("4535b80f-1306-42cb-a9f6-1ecce7f8780d")]
    public class AcousticDiffusion : Message, IMessage, IParse
    {
        public int Abilitation;


        public AcousticDiffusion()
        {

        }

        protected AcousticDiffusion(AcousticDiffusion sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

        public void Init(int AbilitationIN)
        {
            Abilitation = AbilitationIN;

            UpdateFieldINFO();
        }

        public void InitAsk()
        {
            Abilitation = 0;

            UpdateFieldINFO();
        }

        public IMessage Clone()
        {
            return new AcousticDiffusion(this);
        }

        public override string ToString()
        {
            return "AcousticDiffusion";
        }


        /// <summary>
        /// Declared with new, so code holding a Message reference reaches the base property and
        /// skips both the rebuild and the parse.
        /// </summary>
        public new byte[] FieldINFO
        {
            get
            {
                UpdateFieldINFO();

                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 1)
                {
                    byte[] arrayValue = new byte[value.Length];
                    Array.Copy(value, arrayValue, value.Length);

                    Abilitation = arrayValue[0];
                }
            }
        }


        protected void UpdateFieldINFO()
        {
            if (FieldFT != (byte)Message.Type.Ask)
            {
                FieldPD[0] = 1;

                base.FieldINFO = new byte[1];

                // Only the low 8 bits survive the cast: an Abilitation of 300 is written as 44 and
                // reads back as 44.
                base.FieldINFO[0] = (byte)Abilitation;
            }

            CalculateFCS();
        }

    }
}
