using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Events message. On ASK frames FieldINFO holds only the requested event number. On other
    /// frames it holds a two-byte prefix followed by the raw event data.
    /// </summary>
    [Guid("f1b0ba32-b95d-4720-b1bc-f17421c62747")]
    public class Events : Message, IMessage, IParse
    {
        /// <summary>
        /// Command code of the Ask/Execute/Response events commands
        /// </summary>
        public const byte FieldFC_AskEvents = 201;

        /// <summary>
        /// Encoded only on ASK frames, as two bytes with the high byte first.
        /// </summary>
        public int NumEvent;
        /// <summary>
        /// Event data without the two-byte prefix. It stays null until Init or the FieldINFO setter
        /// supplies it.
        /// </summary>
        byte[] lcEventsData;

        /// <summary>
        /// New Class Events - just to ask Events
        /// </summary>
        public Events()
            : base()
        {

        }

        /// <summary>
        /// This is a copy constructor
        /// </summary>
        /// <param name="sn">Events object to copy</param>
        protected Events(Events sn)
        {
            // FieldINFO is assigned after the header fields. Reading sn.FieldINFO first re-encodes
            // sn's frame, and the setter here refills lcEventsData from those bytes.
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
            this.NumEvent = sn.NumEvent;
        }

        /// <summary>
        /// Set-up all the Class parameters
        /// </summary>
        public void Init(byte[] EventsIN)
        {
            // Storing the data is not enough on its own. UpdateFieldINFO rebuilds INFO, the length
            // byte and the checksum from it.
            this.lcEventsData = EventsIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Set-up the class parameters like a request
        /// </summary>
        public void InitAsk(int NumEventIN)
        {
            this.NumEvent = NumEventIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Create a new Events Message from a previous one
        /// </summary>
        /// <returns>returns a new Events Message</returns>
        public IMessage Clone()
        {
            return new Events(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>id of the Events Class</returns>
        public new String ToString()
        {
            return "Events";
        }

        /// <summary>
        /// Get the Field INFO in byte format
        /// </summary>
        /// <value>the value Field Information field in array or byte format</value>
        public new byte[] FieldINFO
        {
            get
            {
                // Every read re-encodes the current values and recomputes the checksum, so the
                // bytes never lag behind NumEvent or lcEventsData.
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }

            set
            {
                base.FieldINFO = value;

                // The first two bytes are the prefix and are dropped, so {0, 13, 7, 8} leaves
                // lcEventsData = {7, 8}. Arrays shorter than two bytes are stored as INFO but
                // leave lcEventsData unchanged.
                if (value != null && value.Length >= 2)
                {
                    byte[] tmp = new byte[value.Length-2];
                    Array.Copy(value, 2, tmp, 0, value.Length-2);
                    this.lcEventsData = tmp;
                }
            }
        }

        public byte[] EventsData
        {
            get
            {
                // Returns a fresh copy of the stored INFO past the prefix, without re-encoding. It
                // is null when INFO is null or shorter than two bytes.
                if (base.FieldINFO != null && base.FieldINFO.Length >= 2)
                {
                    byte[] tmp = new byte[ base.FieldINFO.Length - 2 ];
                    Array.Copy(base.FieldINFO, 2, tmp, 0, base.FieldINFO.Length - 2);
                    return tmp;
                }
                return null;
            }
        }
                
        public int NumParameters
        {
            get
            {
                if (base.FieldINFO==null)
                {
                    return 0;
                }

                // Counts two-byte parameters after the prefix: an 8-byte INFO gives (8 - 2) / 2 =
                // 3.
                return (base.FieldINFO.Length - 2) / 2;
            }
        }
        
        /// <summary>
        /// Update the Field INFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (this.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[2];
                // Big-endian split, so 300 becomes {1, 44}.
                base.FieldINFO[0] = (byte)(NumEvent / 256);
                base.FieldINFO[1] = (byte)(NumEvent % 256);
            }
            else
            {
                // Without event data, a non-ASK frame keeps its previous INFO and length byte.
                if (this.FieldPD.Length > 1 && lcEventsData != null)
                {
                    // The third FieldPD byte carries the INFO length including the prefix: 5 data
                    // bytes give 7.
                    this.FieldPD[2] = (byte)(lcEventsData.Length+2);
                    base.FieldINFO = new byte[lcEventsData.Length+2];
                    base.FieldINFO[0] = (byte)0;
                    base.FieldINFO[1] = (byte)13;
                    Array.Copy(this.lcEventsData, 0, base.FieldINFO, 2, this.lcEventsData.Length);
                }
            }

            // Must follow every INFO change so the checksum covers the final bytes.
            this.CalculateFCS();
        }//end_method UpdateFieldINFO
    }
}
