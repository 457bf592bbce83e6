/*
 * Defines the date-format message in three forms: ask, response and execute. They differ in
 * FieldFT and in their payload. Every constructor sets FieldFC to the single byte 103. Ask uses a
 * FieldPD of 0x00 and sets no FieldINFO, while response and execute use FieldPD 0x01 and allocate
 * a one-byte FieldINFO. Those two also expose Init, which puts the format byte into both FieldINFO
 * and DefaultDateFormat. Each Clone rebuilds through the default constructor and then copies
 * FieldPD and FieldINFO into fresh arrays.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion // Using Directives

namespace Nit.Pelsario.Comm.Command {
	#region Ask Date Format Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The AskDateFormat interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true
	Guid("F1986102-0048-426d-939A-FCA70798F0F9")
	]
	public class AskDateFormat : DateFormat, IMessage {
		#region Constructors

		/// <summary>
		/// FieldINFO is not assigned here, so it stays as the base class leaves it, and Clone
		/// copies a null FieldINFO as null.
		/// </summary>
		public AskDateFormat() {
			FieldFT = Message.ASK;
			FieldFC = new byte[] {103};
			FieldPD = new byte[] {0x00};
		}

		#endregion // Constructors

		#region Overridden methods

		/// <summary>
		/// Declared with new, so this hides object.ToString instead of overriding it. Because the
		/// class lists IMessage again, calls through IMessage reach this method, while calls
		/// through an object or DateFormat reference get the inherited one.
		/// </summary>
		[DispId(50)]
		public new string ToString() {
			return "AskDateFormat";
		}

		/// <summary>
		/// The copy is built by the default constructor, so its FieldFT and FieldFC come from there
		/// rather than from this instance; only FieldPD and FieldINFO are copied.
		/// </summary>
		[DispId(51)]
		public new IMessage Clone()
		{
			AskDateFormat clone = new AskDateFormat();

			byte[] temp = null;

			// Each array is copied element by element, so the clone never shares a buffer with the
			// source.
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
		
	#endregion // Ask Date Format Command
	#region Response Date Format Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The ResponseDateFormat interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("D6C28623-4FAD-4900-B217-280BD980BEDA")
	]
	public class ResponseDateFormat : DateFormat, IMessage {
		#region Constructors

		/// <summary>
		/// FieldINFO starts as one zero byte, so the one-byte payload exists before Init runs.
		/// </summary>
		public ResponseDateFormat() {
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {103};
			FieldPD = new byte[] {0x01};
			FieldINFO = new byte[1];
		}
		
		/// <summary>
		/// this() runs first, and Init then overwrites the zero byte set there.
		/// </summary>
		public ResponseDateFormat(byte defaultDateFormat):
			this()
		{
			Init(defaultDateFormat);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		/// <summary>
		/// Stores the byte twice: as the only FieldINFO byte and in DefaultDateFormat. For example,
		/// Init(2) leaves FieldINFO = {2} and DefaultDateFormat = 2. A new array replaces the old
		/// one, so an INFO array handed out earlier keeps its old value.
		/// </summary>
		[DispId(50)]
		public void Init(byte defaultDateFormat) {
			byte[] info = new byte[1];
			// The loop runs exactly once and fills index 0.
			for (int i = 0; i < 1; i++) {
				info[i] = defaultDateFormat;
			}
			this.FieldINFO = info;
			this.DefaultDateFormat = defaultDateFormat;
		}

		#endregion // Public methods
		#endregion // Methods

		#region Overridden methods

		[DispId(51)]
		public new string ToString() {
			return "ResponseDateFormat";
		}

		[DispId(52)]
		public new IMessage Clone()
		{
			ResponseDateFormat clone = new ResponseDateFormat();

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
		
	#endregion // Response Date Format Command
	#region Execute Date Format Command

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The ExecuteDateFormat interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("51075ECF-8017-4f31-97CD-69567A6ABA17")
	]
	public class ExecuteDateFormat : DateFormat, IMessage {
		#region Constructors

		/// <summary>
		/// Same starting state as ResponseDateFormat except that FieldFT is EXECUTE.
		/// </summary>
		public ExecuteDateFormat() {
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {103};
			FieldPD = new byte[] {0x01};
			FieldINFO = new byte[1];
		}

		public ExecuteDateFormat(byte defaultDateFormat):
			this()
		{
			Init(defaultDateFormat);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		[DispId(50)]
		public void Init(byte defaultDateFormat) {
			byte[] info = new byte[1];
			for (int i = 0; i < 1; i++) {
				info[i] = defaultDateFormat;
			}
			this.FieldINFO = info;
			this.DefaultDateFormat = defaultDateFormat;
		}

		#endregion // Public methods
		#endregion // Methods

		#region Overridden methods

		[DispId(51)]
		public new string ToString() {
			return "ExecuteDateFormat";
		}

		/// <summary>
		/// Here Init, ToString and Clone take DispIds 50, 51 and 52, but AskDateFormat gives 50 and
		/// 51 to ToString and Clone. A COM caller therefore cannot reuse one DispId across these
		/// classes.
		/// </summary>
		[DispId(52)]
		public new IMessage Clone()
		{
			ExecuteDateFormat clone = new ExecuteDateFormat();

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
		
	#endregion // Execute Date Format Command
}
