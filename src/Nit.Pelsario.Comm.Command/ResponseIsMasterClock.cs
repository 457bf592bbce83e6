using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Response to a master clock enmabling request: enable.
   /// </summary>
   [Guid("284DDD46-2944-46c3-B5AC-FCCF7E22E05A")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class ResponseIsMasterClock : IsMasterClock, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public ResponseIsMasterClock()
      {
          FieldFT = (byte)Message.Type.Response;
          // The frame code is the ASCII character 'w', which is 0x77.
          FieldFC = new byte[1] { (byte)'w' };
          FieldPD = new byte[1] { 0x01 };
          // This is one zero byte. This constructor leaves IsMaster for Init to set.
          FieldINFO = new byte[1];
      }

      /// <summary>
      /// Full constructor.
      /// </summary>
      /// <param name="isMaster">
      /// If != 0 enable.
      /// </param>
      public ResponseIsMasterClock(byte isMaster)
         : this()
      {
          Init(isMaster);
      }

      /// <summary>
      /// Initialization.
      /// </summary>
      /// <param name="isMaster">
      /// If != 0 enable.
      /// </param>
      [DispId(0x32)]
      public void Init(byte isMaster)
      {
          FieldFT = (byte)Message.Type.Response;
          FieldFC = new byte[1] { (byte)'w' };
          FieldPD = new byte[1] { 0x01 };
          // A nonzero value means enable. The same byte goes to both INFO and IsMaster.
          FieldINFO = new byte[1] { isMaster };
          IsMaster = isMaster;
      }

      /// <summary>
      /// Convertion to string implementation.
      /// </summary>
      /// <returns>String representation of object.</returns>
      [DispId(0x33)]
      public new string ToString()
      {
          return "ResponseIsMasterClock";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x34)]
      public IMessage Clone()
      {
          // The clone receives copies of PD and INFO only. This method does not copy IsMaster
          // itself.
          ResponseIsMasterClock msg = new ResponseIsMasterClock();
          byte[] pd = null;

          if (FieldPD != null)
          {
              pd = new byte[FieldPD.Length];
              for (int i = 0; i < FieldPD.Length; i++)
                  pd[i] = FieldPD[i];
          }
          msg.FieldPD = pd;

          byte[] info = null;

          if (FieldINFO != null)
          {
              info = new byte[FieldINFO.Length];
              for (int i = 0; i < FieldINFO.Length; i++)
                  info[i] = FieldINFO[i];
          }
          msg.FieldINFO = info;

          return msg;
      }

   } // Class ResponseIsMasterClock

} // Nit.Pelsario.Comm.Command
