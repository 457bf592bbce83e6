/*
 * Builds and parses an identifier response whose five-byte FieldINFO is a module index followed by
 * a 32-bit Id, most significant byte first. Init packs the bytes and sets ModuleIndex and Id. The
 * hiding FieldINFO setter unpacks received bytes into the same properties, and Clone relies on
 * that setter to rebuild the copy.
 */
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C349B5FB-C4D5-49DE-B905-E06DD6CA7663")]
	public class ResponseIDEx : ID,  IMessage, IParse
	{
		private byte moduleIndex;

		public ResponseIDEx()
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x8f };
			this.FieldPD = new byte[] { 0x5, 0x0, 0x5 };
			this.FieldINFO = new byte[ 0x5 ]; 
		}
		public ResponseIDEx( byte moduleIndex, uint id ) : this()
		{
			// The uint is cast to int without changing its bits, so Init writes the same four
			// bytes either way.
			this.Init( moduleIndex, (int)id );
		}
		[DispId(54)]
		public byte ModuleIndex
		{
			get { return moduleIndex; }
			set { moduleIndex = value; }
		}
		[DispId(50)]
		public void Init( byte moduleIndex, int id )
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x8f };
			this.FieldPD = new byte[] { 0x5, 0x0, 0x5 };
			byte[] info = new byte[ 0x5 ];
			info[0] = moduleIndex;
			// The most significant byte comes first. The byte cast keeps the low eight bits even
			// for negative ids, so -1 gives FF FF FF FF and then Id 0xFFFFFFFF. For 0x01020304 the
			// bytes are 01 02 03 04.
			info[1] = (byte)(id >> 24);
			info[2] = (byte)(id >> 16);
			info[3] = (byte)(id >> 8);
			info[4] = (byte)(id);
			base.FieldINFO = info;

			this.ModuleIndex = moduleIndex;
			this.Id = (uint)id;
		}
		[DispId(53)]
		public new byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// A null array or one shorter than five bytes is stored as given, but ModuleIndex
				// and Id keep their previous values.
				if( value != null && value.Length >= 0x5 )
				{
					this.ModuleIndex = value[0];
					// Each byte is widened to uint before shifting, so a leading 0xFF becomes
					// 0xFF000000 without sign extension.
					this.Id = ((uint)value[1] << 24) | ((uint)value[2] << 16) | ((uint)value[3] << 8) | value[4];
				}
			}
		}
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseIDEx";
		}
		#region Imessage membres
		[DispId(52)]
		public new IMessage Clone()
		{
			ResponseIDEx obResponseIDEx = new ResponseIDEx();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResponseIDEx.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResponseIDEx.FieldINFO = byteArray2;

			return obResponseIDEx;
		}
		#endregion
	}
}
