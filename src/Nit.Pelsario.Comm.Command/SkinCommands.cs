/*
 * Defines skin messages in ask, response and execute forms, all sharing FieldFC 100. Ask sets a
 * one-byte FieldPD of 0x00 and no FieldINFO. Response and execute use FieldPD 0x04 and a four-byte
 * FieldINFO holding skin code, version, release and build in that order. Init fills those four
 * bytes and the matching properties. Each Clone starts from the default constructor and then
 * copies FieldPD and FieldINFO.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion // Using Directives

namespace Nit.Pelsario.Comm.Command {
	#region Ask Skin Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The AskSkin interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("D146A3F7-BA72-4429-A124-0871F91A2E79")
	]
	public class AskSkin : Skin, IMessage {
		#region Constructors

		/// <summary>
		/// FieldINFO is not assigned here, so Clone copies whatever the base class leaves, with
		/// null kept as null.
		/// </summary>
		public AskSkin() {
			FieldFT = Message.ASK;
			FieldFC = new byte[] {100};
			FieldPD = new byte[] {0x00};
		}

		#endregion // Constructors

		#region Overridden methods

		/// <summary>
		/// Hides ToString with new. Since AskSkin lists IMessage again, IMessage callers reach this
		/// method, while callers holding a Skin or object reference get the inherited one.
		/// </summary>
		[DispId(50)]
		public new string ToString() {
			return "AskSkin";
		}

		/// <summary>
		/// The copy's FieldFT and FieldFC come from the constructor. FieldPD and FieldINFO are each
		/// copied into a fresh array, so the two objects never share bytes.
		/// </summary>
		[DispId(51)]
		public new IMessage Clone()
		{
			AskSkin clone = new AskSkin();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			temp = null;
			
			if (this.FieldINFO != null) {
				temp = new byte[this.FieldINFO.Length];
				
				for (int i = 0; i < this.FieldINFO.Length; i++) {
					temp[i] = this.FieldINFO[i];
				}
			}

			clone.FieldINFO = temp;

			return clone;
		}

		#endregion // Overridden methods
	}
		
	#endregion // Ask Skin Command
	#region Response Skin Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The ResponseSkin interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("E9AC0FA1-2D5B-4bee-A0AA-392A8040F8BE")
	]
	public class ResponseSkin : Skin, IMessage {
		#region Constructors

		/// <summary>
		/// FieldINFO starts as four zero bytes, the length Init later fills.
		/// </summary>
		public ResponseSkin() {
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {100};
			FieldPD = new byte[] {0x04};
			FieldINFO = new byte[4];
		}
		
		/// <summary>
		/// this() runs first, and Init then overwrites all four bytes.
		/// </summary>
		public ResponseSkin(byte btSkinCode, byte version, byte release, byte build):
			this()
		{
			Init(btSkinCode, version, release, build);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		/// <summary>
		/// FieldFC and FieldPD are reset here too, so after Init the header is the same even if
		/// those fields were changed after construction. For example, Init(3, 1, 2, 7) leaves
		/// FieldINFO = {3, 1, 2, 7} and FieldPD = {0x04}.
		/// </summary>
		[DispId(50)]
		public void Init(byte btSkinCode, byte version, byte release, byte build) {
			FieldFC = new byte[] {100};
			FieldPD = new byte[] {0x04};
			// A new array is built and assigned whole, so an INFO array obtained earlier is not
			// modified.
			byte[] info = new byte[4];
			info[0] = btSkinCode;
			info[1] = version;
			info[2] = release;
			info[3] = build;
			FieldINFO = info;
			this.BTSkinCode = btSkinCode;
			this.Version = version;
			this.Release = release;
			this.Build = build;
		}

		#endregion // Public methods
		#endregion // Methods

		#region Overridden methods

		[DispId(51)]
		public new string ToString() {
			return "ResponseSkin";
		}

		[DispId(52)]
		public new IMessage Clone()
		{
			// The default constructor's four zero bytes are replaced by a copy of this FieldINFO
			// once the copy loop finishes.
			ResponseSkin clone = new ResponseSkin();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			temp = null;
			
			if (this.FieldINFO != null) {
				temp = new byte[this.FieldINFO.Length];
				
				for (int i = 0; i < this.FieldINFO.Length; i++) {
					temp[i] = this.FieldINFO[i];
				}
			}

			clone.FieldINFO = temp;

			return clone;
		}

		#endregion // Overridden methods
	}
		
	#endregion // Response Skin Command
	#region Execute Skin Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The ExecuteSkin interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("7C67D9EB-1E85-411e-A8CA-5AA5FE679141")
	]
	public class ExecuteSkin : Skin, IMessage {
		#region Constructors

		/// <summary>
		/// Same starting state as ResponseSkin apart from FieldFT being EXECUTE.
		/// </summary>
		public ExecuteSkin() {
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {100};
			FieldPD = new byte[] {0x04};
			FieldINFO = new byte[4];
		}
		
		public ExecuteSkin(byte btSkinCode, byte version, byte release, byte build):
			this()
		{
			Init(btSkinCode, version, release, build);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		/// <summary>
		/// Same layout as ResponseSkin.Init: byte 0 is the skin code, then version, release and
		/// build.
		/// </summary>
		[DispId(50)]
		public void Init(byte btSkinCode, byte version, byte release, byte build) {
			FieldFC = new byte[] {100};
			FieldPD = new byte[] {0x04};
			byte[] info = new byte[4];
			info[0] = btSkinCode;
			info[1] = version;
			info[2] = release;
			info[3] = build;
			FieldINFO = info;
			this.BTSkinCode = btSkinCode;
			this.Version = version;
			this.Release = release;
			this.Build = build;
		}

		#endregion // Public methods
		#endregion // Methods

		#region Overridden methods

		[DispId(51)]
		public new string ToString() {
			return "ExecuteSkin";
		}

		/// <summary>
		/// Clone is DispId 52 here but 51 in AskSkin, so COM callers cannot reuse one DispId across
		/// the three skin classes.
		/// </summary>
		[DispId(52)]
		public new IMessage Clone()
		{
			ExecuteSkin clone = new ExecuteSkin();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			temp = null;
			
			if (this.FieldINFO != null) {
				temp = new byte[this.FieldINFO.Length];
				
				for (int i = 0; i < this.FieldINFO.Length; i++) {
					temp[i] = this.FieldINFO[i];
				}
			}

			clone.FieldINFO = temp;

			return clone;
		}

		#endregion // Overridden methods
	}
		
	#endregion // Execute Skin Command
}
