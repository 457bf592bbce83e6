/*
 * Builds a RESPONSE time frame under function code 0x66, with four INFO bytes in the order hours,
 * minutes, seconds, time zone. The four-argument constructor sets the header first and then fills
 * INFO through Init.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ResponseTime
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("F3099B61-3A29-4801-84CB-23D509136BB3")]
	public class ResponseTime : Time, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public ResponseTime(){
			FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] {0x66};
			this.FieldPD = new byte[] {0x04};
			// Four zero bytes, matching the 0x04 in PD, so the frame has that length even before
			// Init runs.
			this.FieldINFO = new byte[4];
		}

		public ResponseTime(byte hours, byte minutes, byte seconds, byte timeZone) : this()
		{
			Init(hours, minutes, seconds, timeZone);
		}

		[DispId(50)]
		public void Init(byte hours, byte minutes, byte seconds, byte timeZone)
		{
			this.FieldFC = new byte[] {0x66};
			this.FieldPD = new byte[] {0x04};
			// Init(9, 5, 59, 2) yields INFO {9, 5, 59, 2}; values go in unchecked, and the same
			// bytes are also set on the four properties below.
			byte[] tInfo = new byte[4];
			tInfo[0] = hours;
			tInfo[1] = minutes;
			tInfo[2] = seconds;
			tInfo[3] = timeZone;
			this.FieldINFO = tInfo;

			Hours = hours;
			Minutes = minutes;
			Seconds = seconds;
			TimeZone = timeZone;
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseTime";
		}

		[DispId(52)]
		public new IMessage Clone()
		{
			// The new instance gets FT and FC from its constructor. PD and INFO are copied byte by
			// byte, so later edits to one instance's arrays leave the other unchanged.
			ResponseTime tMsg = new ResponseTime();
			
			System.Byte[] tArr = null;
			// Copier un tableau...
			if (FieldPD != null)
			{
				tArr = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++) tArr[i] = FieldPD[i];
			}
			tMsg.FieldPD = tArr;
			
			System.Byte[] tArrDATA = null;
			// Copier un tableau...
			if (FieldINFO != null)
			{
				tArrDATA = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++) tArrDATA[i] = FieldINFO[i];
			}
			tMsg.FieldINFO = tArrDATA;
			
			return tMsg;
		}
	}
}
