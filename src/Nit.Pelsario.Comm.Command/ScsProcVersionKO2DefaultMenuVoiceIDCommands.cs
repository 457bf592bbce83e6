/*
 * Defines request and reply message objects for a byte-level command protocol: ask/response pairs
 * for a processor version and for an ID, an ask for a menu voice, and an execute command for a
 * reset. Each constructor fills the frame type (FieldFT), a one-byte function code (FieldFC) and a
 * one-byte PD; in the responses PD equals the number of payload bytes kept in FieldINFO. Response
 * types fill that payload through Init, which also stores the same values in members of the base
 * type. Clone starts from a new instance built by the parameterless constructor, so FT and FC come
 * from that constructor, and then gives it element-by-element copies of PD and INFO, so the clone
 * and the source share no array.
 */
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[Guid("79D85962-2128-424e-9637-73A5827C6EE4")]
	public class AskScsProcVersion : ScsProcVersion,  IMessage, IParse
	{
		public AskScsProcVersion()
		{
			// An ask carries no payload, so PD is 0 and FieldINFO is left as the base type sets
			// it.
			this.FieldFT = Message.ASK;
			// The same code 0x85 is used by ResponseScsProcVersion, which is how a version ask and
			// its reply share a function.
			this.FieldFC = new byte[] { 0x85 };
			this.FieldPD = new byte[] { 0x0 };
			
		}
		[DispId(50)]
		public string ToString()
		{
			return "AskScsProcVersion";
		}
		#region Imessage membres
		[DispId(51)]
		public IMessage Clone()
		{
			// The new instance already has FT and FC from the constructor; only PD and INFO are
			// taken from this object below.
			AskScsProcVersion obAskScsProcVersion = new AskScsProcVersion();
			byte[] byteArray = null;
			
			// A null PD stays null in the copy rather than becoming an empty array.
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obAskScsProcVersion.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			// Copied by hand so that changing the clone's payload does not touch this object's
			// bytes.
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obAskScsProcVersion.FieldINFO = byteArray2;

			return obAskScsProcVersion;
		}

		#endregion
	}

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C809F562-DA48-498e-8BA9-EDC1C04C7EF7")]
	public class ResponseScsProcVersion : ScsProcVersion,  IMessage, IParse
	{
		public ResponseScsProcVersion()
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x85 };
			this.FieldPD = new byte[] { 0x3 };
			// Three zero bytes until Init writes version, release and build.
			this.FieldINFO = new byte[ 3 ]; 
		}
		/// <summary>
		/// Runs the parameterless constructor first, so FT is set to RESPONSE before Init fills the
		/// payload.
		/// </summary>
		public ResponseScsProcVersion( byte version, byte release, byte build ) : this()
		{
			this.Init( version, release, build );
		}
		[DispId(50)]
		public void Init( byte version, byte release, byte build )
		{
			// Init sets FC and PD again and allocates a fresh INFO array, so an INFO array read
			// earlier from this object keeps its old bytes.
			this.FieldFC = new byte[] { 0x85 };
			this.FieldPD = new byte[] { 0x3 };
			this.FieldINFO = new byte[ 3 ];
			// Payload order is version, release, build at indexes 0, 1, 2; for example (2, 1, 7)
			// gives INFO = {2, 1, 7}.
			this.FieldINFO[0] = version;
			this.FieldINFO[1] = release;
			this.FieldINFO[2] = build;

			// The same three values are also kept in the base type's members, so both views agree
			// after Init.
			this.Version = version;
			this.Release = release;
			this.Build = build;
		}
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseScsProcVersion";
		}
		#region Imessage membres
		[DispId(52)]
		public IMessage Clone()
		{
			ResponseScsProcVersion obResponseScsProcVersion = new ResponseScsProcVersion();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResponseScsProcVersion.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResponseScsProcVersion.FieldINFO = byteArray2;

			return obResponseScsProcVersion;
		}
		#endregion
	}
}
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	/// <summary>
	/// No constructor is shown here, so FT, FC and PD keep whatever Message sets; subclasses such
	/// as ExecuteResetKO2Default fill them.
	/// </summary>
	[Guid("CEDA398F-BD57-4fb0-BB2A-8267B90FEFAC")]
	public class ResetKO2Default : Message,  IMessage, IParse
	{
		#region Messgae membres
		[DispId(40)]
		public new string ToString()
		{
			return "ResetKO2Default";
		}
		#endregion
		#region IMessage membres

		[DispId(41)]
		public IMessage Clone()
		{
			// A clone built here takes PD and INFO from this object but FT and FC from a plain new
			// ResetKO2Default.
			ResetKO2Default obResetKO2Default = new ResetKO2Default();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResetKO2Default.FieldPD = byteArray;
			
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResetKO2Default.FieldINFO = byteArray2;

			return obResetKO2Default;
		}
		#endregion
	}
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("CBB90549-8045-48d0-949B-426D706673FB")]
	public class ExecuteResetKO2Default : ResetKO2Default, IMessage, IParse
	{
		public ExecuteResetKO2Default()
		{
			// An execute frame with function code 0x06 and PD 0, so it carries no payload.
			this.FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] { 0x06 };
			this.FieldPD = new byte[] { 0x0 };
		}
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteResetKO2Default";
		}
		#region Imessage membres
		[DispId(51)]
		public IMessage Clone()
		{
			// Builds the clone as ExecuteResetKO2Default, so it keeps the EXECUTE type and code
			// 0x06 instead of the base-class defaults.
			ExecuteResetKO2Default obExecuteResetKO2Default = new ExecuteResetKO2Default();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obExecuteResetKO2Default.FieldPD = byteArray;
			
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obExecuteResetKO2Default.FieldINFO = byteArray2;

			return obExecuteResetKO2Default;
		}
		#endregion
	}
}
namespace Nit.Pelsario.Comm.Command
{
	using System;
	using System.Runtime.InteropServices;

	[Guid("8A6AE5FE-B244-4d70-B820-F63F74A2BACE")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskMenuVoice : MenuVoice, IMessage, IParse
	{
		public AskMenuVoice()
		{
			this.FieldFT = Message.ASK;
			// Function code 0x75 with PD 0: an ask with no payload.
			this.FieldFC = new byte[] { 0x75 };
			this.FieldPD = new byte[] { 0x0 };
			
		}
		[DispId(50)]
		public new string ToString()
		{
			return "AskMenuVoice";
		}
		#region Imessage membres
		[DispId(51)]
		public IMessage Clone()
		{
			AskMenuVoice obAskMenuVoice = new AskMenuVoice();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obAskMenuVoice.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obAskMenuVoice.FieldINFO = byteArray2;

			return obAskMenuVoice;
		}

		#endregion
	}

}
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("E377FF4B-4614-43d3-A60F-11859B0592E5")]
	public class AskID : ID,  IMessage, IParse
	{
		public AskID()
		{
			this.FieldFT = Message.ASK;
			// Code 0x8f is shared with ResponseID, pairing the ID ask with its reply.
			this.FieldFC = new byte[] { 0x8f };
			this.FieldPD = new byte[] { 0x0 };
			
		}
		[DispId(50)]
		public string ToString()
		{
			return "AskID";
		}
		#region Imessage membres
		[DispId(51)]
		public IMessage Clone()
		{
			AskID obAskID = new AskID();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obAskID.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obAskID.FieldINFO = byteArray2;

			return obAskID;
		}
		#endregion
	}

	[Guid("82CD45A1-5F7E-4a93-9581-7F1EC71D89E6")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResponseID : ID,  IMessage, IParse
	{
		public ResponseID()
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x8f };
			this.FieldPD = new byte[] { 0x4 };
			// Four zero bytes until Init writes the ID.
			this.FieldINFO = new byte[ 4 ]; 
		}
		public ResponseID( uint id ) : this()
		{
			// The cast keeps all 32 bits, so an ID such as 0xFFFFFFFF reaches Init as -1 and the
			// bytes written are unchanged.
			this.Init( (int)id );
		}
		[DispId(50)]
		public void Init( int id )
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x8f };
			this.FieldPD = new byte[] { 0x4 };
			this.FieldINFO = new byte[ 4 ];
			// The ID is written big-endian, most significant byte first; 0x12345678 gives INFO =
			// {0x12, 0x34, 0x56, 0x78}. Each byte cast keeps only the low 8 bits, so the sign of a
			// negative int does not affect the result.
			this.FieldINFO[0] = (byte)(id >> 24);
			this.FieldINFO[1] = (byte)(id >> 16);
			this.FieldINFO[2] = (byte)(id >> 8);
			this.FieldINFO[3] = (byte)(id);

			// Casting back to uint restores the value first passed to the uint constructor.
			this.Id = (uint)id;
		}
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseID";
		}
		#region Imessage membres
		[DispId(52)]
		public IMessage Clone()
		{
			// The new ResponseID's four zero INFO bytes are replaced below by a copy of this
			// payload; only PD and INFO are copied, and Id keeps what the constructor left.
			ResponseID obResponseID = new ResponseID();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResponseID.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResponseID.FieldINFO = byteArray2;

			return obResponseID;
		}
		#endregion
	}
}
