#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion // Using Directives

namespace Nit.Pelsario.Comm.Command {
	#region Interface

	/// <summary>
	/// The base message interface.
	/// </summary>
	[
	// The IMessage interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true
	Guid("F7A0EC1B-3CBA-4891-B2BC-47BC47EBE4CB")
	]
	public interface IMessage : IParse {
		#region Public properties

		/// <summary>
		/// Late-bound COM callers dispatch by these DispIds, so keep each value fixed and unique
		/// across the interface.
		/// </summary>
		[DispId(4)]
		byte[] FieldINFO {get; set;}
		[DispId(5)]
		byte[] FieldFCS {get; set;}

		#endregion // Public properties

		#region Public methods

		/// <summary>
		/// Redeclared so ToString appears on the COM interface with its own DispId.
		/// </summary>
		[DispId(6)]
		string ToString();

		[DispId(7)]
		byte[] ToByteArray();

		[DispId(8)]
		IMessage Clone();

		[DispId(9)]
		OnValidate Validate {get; set;}

		#endregion // Public methods
	}
		
	#endregion // Interface
}
