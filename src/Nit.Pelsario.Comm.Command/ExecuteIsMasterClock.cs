using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Execute a master clock enabling request.
   /// </summary>
   [Guid("FF96449A-AD54-4c3c-B6C3-F2ADA5E32E0B")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class ExecuteIsMasterClock : IsMasterClock, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public ExecuteIsMasterClock()
      {
          FieldFT = (byte)Message.Type.Execute;
          // The frame code is the character 'w', 0x77. PD 1 matches the single INFO byte.
          FieldFC = new byte[1] { (byte)'w' };
          FieldPD = new byte[1] { 0x01 };
          // One zero byte until Init supplies the flag.
          FieldINFO = new byte[1];
      }

      /// <summary>
      /// Full constructor.
      /// </summary>
      /// <param name="isMaster">
      /// If != 0 enable.
      /// </param>
      public ExecuteIsMasterClock(byte isMaster)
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
          FieldFT = (byte)Message.Type.Execute;
          FieldFC = new byte[1] { (byte)'w' };
          FieldPD = new byte[1] { 0x01 };
          // The flag byte is sent as given, so a nonzero value is not reduced to 1.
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
          return "ExecuteIsMasterClock";
      }

        /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x34)]
      public IMessage Clone()
      {
          // Deep copy of PD and INFO into new arrays. Null fields stay null.
          ExecuteIsMasterClock msg = new ExecuteIsMasterClock();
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

   } // Class ExecuteIsMasterClock

} // Nit.Pelsario.Comm.Command
