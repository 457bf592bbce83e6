/*
 * Builds and parses the ScsProcVersion response extended with a module index. FieldINFO is four
 * bytes: module index, then version, release and build, which are inherited from ScsProcVersion.
 * Init fills the header and info bytes and then the properties. The hiding FieldINFO setter
 * decodes received bytes into them. Its dispatch ids 50–54 do not overlap the 40–44 used in
 * ScsProcVersion.
 */
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("330C1472-96FA-43A0-9530-DDAD65535C50")]
	public class ResponseScsProcVersionEx : ScsProcVersion,  IMessage, IParse
	{
		private byte moduleIndex;

		public ResponseScsProcVersionEx()
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x85 };
			this.FieldPD = new byte[] { 0x4 };
			// Assigned through the decoding setter, so ModuleIndex, Version, Release and Build all
			// start at 0.
			this.FieldINFO = new byte[ 0x4 ]; 
		}
		public ResponseScsProcVersionEx( byte moduleIndex, byte version, byte release, byte build ) : this()
		{
			this.Init( moduleIndex, version, release, build );
		}
		[DispId(54)]
		public byte ModuleIndex
		{
			get { return moduleIndex; }
			set { moduleIndex = value; }
		}
		[DispId(50)]
		public void Init( byte moduleIndex, byte version, byte release, byte build )
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x85 };
			this.FieldPD = new byte[] { 0x4 };
			byte[] info = new byte[ 0x4 ];
			info[0] = moduleIndex;
			info[1] = version;
			info[2] = release;
			info[3] = build;
			// Stored through base to skip decoding; the four properties are set from the arguments
			// just below.
			base.FieldINFO = info;

			this.ModuleIndex = moduleIndex;
			this.Version = version;
			this.Release = release;
			this.Build = build;
		}
		[DispId(53)]
		public new byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// Null or shorter arrays are kept as given but leave the properties unchanged.
				if( value != null && value.Length >= 0x4 )
				{
					this.ModuleIndex = value[0];
					this.Version = value[1];
					this.Release = value[2];
					this.Build = value[3];
				}
			}
		}
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseScsProcVersionEx";
		}
		#region Imessage membres
		[DispId(52)]
		public new IMessage Clone()
		{
			// Assigning FieldINFO on a ResponseScsProcVersionEx runs its decoding setter, so the
			// copy's ModuleIndex, Version, Release and Build are rebuilt from the copied bytes.
			ResponseScsProcVersionEx obResponseScsProcVersionEx = new ResponseScsProcVersionEx();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResponseScsProcVersionEx.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResponseScsProcVersionEx.FieldINFO = byteArray2;

			return obResponseScsProcVersionEx;
		}
		#endregion
	}
}
