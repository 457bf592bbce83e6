#region Using Directives

using System;
using System.Runtime.InteropServices;

#endregion // Using Directives

namespace Nit.Pelsario.Comm.Command {
	#region Go2Cfg Command
	// GUID Attribute
	//
	// The GuidAttribute supplies an explicit GUID when an automatic GUID is undesirable.
	// This attribute can be applied to an assembly, class, interface, delegate, or enumeration.
	//
	// The GuidAttribute can be applied at the assembly level to change the default GUID
	// of the type library, or it can be applied to an individual class or interface to change the
	// default GUID of the corresponding COM component.
	[Guid("F7A2CC45-5992-4fc8-A0B3-D6CFA2ACCA77")]
	public class Go2Cfg : Message, IMessage {
		/// <summary>
		/// This hides the base ToString rather than overriding it, so the type of the reference
		/// decides which name is returned.
		/// </summary>
		[DispId(40)]
		public new string ToString() {
			return "Go2Cfg";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			Go2Cfg clone = new Go2Cfg();

			// One temporary is reused for both PD and INFO copies.
			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			// Resetting to null is needed: without it, a null INFO would leave the clone's INFO
			// pointing at the PD copy.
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
	}
	#endregion // Go2Cfg Command
	#region Go2Cfg Command for Control Computer
	// ClassInterface Attribute
	//
	//	The ClassInterfaceAttribute is applied to a class and controls the type of interface, if any,
	//	that is automatically generated for the class interface. This attribute is ignored if a class
	//	does not provide a programmer-defined interface.
	//	
	//	ClassInterfaceType.None
	//	The generated COM interface is not created.
	//
	//	ClassInterfaceType.AutoDespatch	
	//	The generated COM interface supports late binding by automatically exposing all public methods,
	//	fields, properties, and events, including those in the base classes.
	//
	// If your object's interface will never change after release, AutoDual provides the best
	// performance for COM clients that use early binding.
	//
	// if your dual interface is still changing, use AutoDispatch to provide methods and default properties
	// only. In this case, the interface is still versionable.
	[ClassInterface(ClassInterfaceType.AutoDual)]
	// GUID Attribute
	//
	// The GuidAttribute supplies an explicit GUID when an automatic GUID is undesirable.
	// This attribute can be applied to an assembly, class, interface, delegate, or enumeration.
	//
	// The GuidAttribute can be applied at the assembly level to change the default GUID
	// of the type library, or it can be applied to an individual class or interface to change the
	// default GUID of the corresponding COM component.
	[Guid("0AA39239-4470-4a0a-B5B2-622E7E85D05A")]
	public class ExecuteGo2Cfg : Go2Cfg, IMessage {
		#region Constructors
		public ExecuteGo2Cfg()
		{
			// This is an execute frame with code 0x02 and no payload: PD is 0 and no INFO is set.
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] { 0x02 };
			FieldPD = new byte[] { 0x00 };
		}
		#endregion // Constructors

		#region Overridden methods
		[DispId(50)]
		public new string ToString() {
			return "ExecuteGo2Cfg";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			ExecuteGo2Cfg clone = new ExecuteGo2Cfg();

			// One temporary is reused for both copies.
			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			// This must be cleared so a null INFO is copied as null, not as the PD copy.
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
	#endregion // Go2Cfg Command for Control Computer

	#region ExecuteGo2CfgEx Command for Control Computer
	// ClassInterface Attribute
	//
	//	The ClassInterfaceAttribute is applied to a class and controls the type of interface, if any,
	//	that is automatically generated for the class interface. This attribute is ignored if a class
	//	does not provide a programmer-defined interface.
	//	
	//	ClassInterfaceType.None
	//	The generated COM interface is not created.
	//
	//	ClassInterfaceType.AutoDespatch	
	//	The generated COM interface supports late binding by automatically exposing all public methods,
	//	fields, properties, and events, including those in the base classes.
	//
	// If your object's interface will never change after release, AutoDual provides the best
	// performance for COM clients that use early binding.
	//
	// if your dual interface is still changing, use AutoDispatch to provide methods and default properties
	// only. In this case, the interface is still versionable.
	[ClassInterface(ClassInterfaceType.AutoDual)]
	// GUID Attribute
	//
	// The GuidAttribute supplies an explicit GUID when an automatic GUID is undesirable.
	// This attribute can be applied to an assembly, class, interface, delegate, or enumeration.
	//
	// The GuidAttribute can be applied at the assembly level to change the default GUID
	// of the type library, or it can be applied to an individual class or interface to change the
	// default GUID of the corresponding COM component.
	[Guid("4BFE4D5A-CB28-4834-A2D4-4CEA317AC93E")]
	public class ExecuteGo2CfgEx : Go2Cfg, IMessage
	{
		public ExecuteGo2CfgEx()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] { 0x02 };
			// The extended form carries one payload byte, which defaults to zero.
			FieldPD = new byte[] { 0x01 };
			FieldINFO = new byte[] { 0x00 };
		}

		public ExecuteGo2CfgEx(byte[] info) : this()
		{
			// ref passes the constructor's own parameter, so the caller's variable is never
			// reassigned.
			Init(ref info);
		}


		[DispId(50)]
		public void Init(ref byte[] info)
		{
			// FC and PD are reset on every Init. PD stays 1 whatever the length of info.
			FieldFC = new byte[] { 0x02 };
			FieldPD = new byte[] { 0x01 };

			// The caller's array is copied, so changing it later does not affect the message. A
			// null info leaves INFO null.
			byte[] copyInfo = null;
			if( info != null )
			{
				copyInfo = new byte[info.Length];
				for(int i = 0; i < info.Length; i++)
				{
					copyInfo[i] = info[i];
				}
			}

			FieldINFO = copyInfo;
		}

		[DispId(51)]
		public new string ToString()
		{
			return "ExecuteGo2CfgEx";
		}

		[DispId(52)]
		public new IMessage Clone()
		{
			// The constructor's default INFO is replaced by the copy below, including with null
			// when this INFO is null.
			ExecuteGo2CfgEx clone = new ExecuteGo2CfgEx();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			// This is cleared so a null INFO is not given the PD copy.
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

	}
	#endregion // ExecuteGo2CfgEx Command for Control Computer
}
