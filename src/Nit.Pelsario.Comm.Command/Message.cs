/*
 * Models a command frame as a type byte, command code bytes, parameter bytes, optional extra bytes
 * and a two-byte checksum. Assigning the type, code, parameters or extra bytes recomputes the
 * checksum at once. Assigning FieldFCS directly triggers nothing, and the next such write replaces
 * it. ToByteArray lays the parts out in frame order, and ValidateFCS recomputes the sum and
 * compares it with the stored FCS. The ICustomTypeDescriptor members put the five frame fields
 * first, in frame order. Derived classes fix the type, code and parameters in their constructors,
 * and Init also writes a group code into the extra bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nit.Pelsario.ByteArrayEditor;

namespace Nit.Pelsario.Comm.Command
{
	#region Commands
	/// <summary>
	/// Command messages base class
	/// </summary>
	[Guid("C40CE55A-8AAA-4ba3-B54A-513C102C4645")]
	public class Message : Nit.Pelsario.Comm.Command.IMessage, Nit.Pelsario.Comm.Command.IParse,
		System.ComponentModel.ICustomTypeDescriptor
	{
		/// <summary>
		/// Message types
		/// </summary>
		[Guid("A8CC193F-F7D8-45c3-A5DD-D0D2D506FC2F")]
		public enum Type : int
		{
			/// <summary>
			/// Execute message
			/// </summary>
			Execute = 125,
			/// <summary>
			/// Ask message
			/// Aka asynchronous message
			/// </summary>
			Ask = 126,
			/// <summary>
			/// Response message
			/// Aka sinchronous message
			/// </summary>
            Response = 127
		}
		/// <summary>
		/// Execute message type
		/// </summary>
		[DispId(16)]
		public const byte EXECUTE = 125;
		/// <summary>
		/// Ask message type
		/// </summary>
		[DispId(17)]
		public const byte ASK = 126;
		/// <summary>
		/// Response message type
		/// </summary>
		[DispId(17)]
		public const byte RESPONSE = 127;
		/// <summary>
		/// Collection of message fields
		/// </summary>
		[ComVisible(false)]
		private System.ComponentModel.PropertyDescriptorCollection	pds;
		/// <summary>
		/// Private field that holds the message type
		/// </summary>
		[ComVisible(false)]
		private byte fieldFT;
		/// <summary>
		/// Message type
		/// </summary>
		[
		DispId(10),
		TypeConverter(typeof(Nit.Pelsario.ByteArrayEditor.ByteConverter)),
		Category("Message fields")
		]
		public byte FieldFT
		{
			set
			{
				// Each assignment rebuilds the checksum from all current parts. A derived
				// constructor that sets FT, FC and PD in turn computes it three times, and only
				// the last result stays.
				fieldFT = value;
				// Recalculate the FCS code
				this.CalculateFCS();
			}
			get
			{
				return fieldFT;
			}
		}
		/// <summary>
		/// Private field that holds the command code
		/// </summary>
		[ComVisible(false)]
		private byte[] fieldFC = null;
		/// <summary>
		/// Command code
		/// </summary>
		[
		Category("Message fields"),
		Editor(typeof(Nit.Pelsario.ByteArrayEditor.ByteArrayEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DispId(11)
		]
		public byte[] FieldFC
		{
			set
			{
				fieldFC = value;
				// Recalculate the FCS code
				this.CalculateFCS();
			}
			get
			{
				return fieldFC;
			}
		}
		/// <summary>
		/// Private field that holds the parameters of the message
		/// </summary>
		[ComVisible(false)]
		private byte[] fieldPD = null;
		/// <summary>
		/// Parameters of the message
		/// </summary>
		[
		Category("Message fields"),
		Editor(typeof(Nit.Pelsario.ByteArrayEditor.ByteArrayEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DispId(12)
		]
		public byte[] FieldPD
		{
			set
			{
				// Null is accepted here; CalculateFCS then leaves PD out of the sum.
				fieldPD = value;
				// Recalculate the FCS code
				this.CalculateFCS();
			}
			get
			{
				return fieldPD;
			}
		}
		/// <summary>
		/// Private field that holds the message extra information
		/// </summary>
		[ComVisible(false)]
		private byte[] fieldINFO = null;
		/// <summary>
		/// Message extra information
		/// </summary>
		[
		Category("Message fields"),
		DispId(13),
		Editor(typeof(Nit.Pelsario.ByteArrayEditor.ByteArrayEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public byte[] FieldINFO
		{
			set
			{
				// INFO is optional: when it is null, it is left out of both the checksum and
				// ToByteArray.
				fieldINFO = value;
				// Recalculate the FCS code
				this.CalculateFCS();
			}
			get
			{
				return fieldINFO;
			}
		}
		/// <summary>
		/// Private property for the message checksum FCS
		/// </summary>
		private byte[] fieldFCS;
		/// <summary>
		/// Message checksum FCS
		/// </summary>
		[
		Category("Message fields"),
		DispId(14),
		ReadOnly(true),
		Editor(typeof(Nit.Pelsario.ByteArrayEditor.ByteArrayEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public byte[] FieldFCS
		{
			get
			{
				return fieldFCS;
			}
			set
			{
				// Nothing is recalculated here, so a value set directly can be checked with
				// ValidateFCS. It is replaced as soon as FT, FC, PD or INFO is next assigned.
				fieldFCS = value;
			}
		}
		/// <summary>
		/// Private property for the validate delegate
		/// </summary>
		private OnValidate validate;
		/// <summary>
		/// Validate delegate
		/// </summary>
		[
		DispId(15)
		]
		public OnValidate Validate
		{
			get
			{
				return validate;
			}
			set
			{
				// The delegate is only stored: nothing in this class invokes it, and Clone does
				// not copy it.
				validate = value;
			}
		}

        /// <summary>
        /// Create a message
        /// </summary>
		public Message(){}
		/// <summary>
		/// Get the message type
		/// </summary>
		[DispId(18)]
		public override string ToString()
		{
			return "Message";
		}
		/// <summary>
		/// Clone the message data
		/// </summary>
		[DispId(19)]
		public virtual Nit.Pelsario.Comm.Command.IMessage Clone()
		{
			// Builds a plain Message, not an instance of the caller's type. It copies FT and takes
			// element-wise copies of FC, PD and INFO, so the clone shares no arrays with this one.
			// FCS is not copied but recomputed by the setters. Language and the command classes
			// declare Clone with new or without override, so a call through a Message reference
			// always lands here.
			Nit.Pelsario.Comm.Command.Message dummy = new Nit.Pelsario.Comm.Command.Message();
			dummy.FieldFT = this.FieldFT;
			// FC is assigned only when it is non-null, since the new Message already holds null
			// there.
			if (this.FieldFC != null)
			{
				byte[] fc = new byte[this.FieldFC.Length];
				for (int c = 0; c < this.FieldFC.Length; c++)
						fc[c] = this.FieldFC[c];
				dummy.FieldFC = fc;
			}
			byte[] ret = null;
			if (this.FieldPD != null)
			{
				ret = new byte[this.FieldPD.Length];
				for (int c = 0; c < this.FieldPD.Length; c++)
					ret[c] = this.FieldPD[c];
			}
			dummy.FieldPD = ret;
			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int c = 0; c < this.FieldINFO.Length; c++)
					info[c] = this.FieldINFO[c];
			}
			dummy.FieldINFO = info;
			return dummy;
		}

		/// <summary>
		/// Serialize to byte[], message agnostic
		/// </summary>
		[DispId(20)]
		public byte[] ToByteArray()
		{
			// The layout is FT, then FC, PD, INFO and FCS, in that order, with null parts skipped.
			// For example, an AskLanguage with FT 126, FC {97}, PD {0} and FCS {98, 196} gives
			// {126, 97, 0, 98, 196}.
			int ii = 0;
			long length = 0;

			length += 1;
			if (this.FieldFC != null) length += this.FieldFC.Length;
			if (this.FieldPD != null) length += this.FieldPD.Length;
			if (this.FieldINFO != null) length += this.FieldINFO.Length;
			if (this.FieldFCS != null) length += this.FieldFCS.Length;
			
			byte[] ret = new byte[length];
			ret[0] = this.FieldFT;
			ii = 1;
			if (this.FieldFC != null)
			{
				for (int p = 0; p < this.FieldFC.Length;p++)
					ret[ii + p] = this.FieldFC[p];
				// ii moves past each part it writes, so the next part starts right after it.
				ii += this.FieldFC.Length;
			}
			if (this.FieldPD != null)
			{
				for (int p = 0; p < this.FieldPD.Length;p++)
					ret[ii + p] = this.FieldPD[p];
				ii += this.FieldPD.Length;
			}
			if (this.FieldINFO != null)
			{
				for (int p = 0; p < this.FieldINFO.Length;p++)
					ret[ii + p] = this.FieldINFO[p];
				ii += this.FieldINFO.Length;
			}
			if (this.FieldFCS != null)
			{
				for (int p = 0; p < this.FieldFCS.Length;p++)
					ret[ii + p] = this.FieldFCS[p];
			}
			return ret;
		}
		/// <summary>
		/// Validate FCS agaisnt the command
		/// </summary>
		[DispId(21)]
		public bool ValidateFCS()
		{
			// Rebuilds the same byte sequence that CalculateFCS sums and compares both checksum
			// bytes with FieldFCS. FC and PD are read without null checks, so both must be set,
			// and FieldFCS must hold at least two bytes.
			int length;
			int indice = 0;
			// The sums start at 1 and 0, as in CalculateFCS; changing either start value breaks
			// the match with stored checksums.
			byte fcs1 = 1, fcs2 = 0;

			if (this.FieldINFO != null)
				length = 1 + FieldFC.Length + FieldPD.Length + FieldINFO.Length;
			else
				length = 1 + FieldFC.Length + FieldPD.Length;
			byte[] dummy = new byte[length];
			dummy[indice++] = FieldFT;
			for (int c = 0; c < FieldFC.Length; c++)
				dummy[indice++] = FieldFC[c];
			for (int c = 0; c < FieldPD.Length; c++)
				dummy[indice++] = FieldPD[c];
			if (this.FieldINFO != null)
			{
				for (int c = 0; c < FieldINFO.Length; c++)
					dummy[indice++] = FieldINFO[c];
			}
			// The loop starts at index 1, so FT is left out of the checksum.
			for (int c = 1; c < length; c++)
			{
				fcs1 = (byte)(fcs1 + dummy[c]);
				fcs2 = (byte)(fcs2 + fcs1);
			}
			// Only the first two bytes of FieldFCS are compared; any further bytes are ignored.
			if ((FieldFCS[0] == fcs1) && (FieldFCS[1] == fcs2)) 
				return true;
			else 
				return false;
		}
		/// <summary>
		/// Calculate FCS agaisnt the command
		/// </summary>
		[DispId(22)]
		public bool CalculateFCS()
		{
			// Concatenates FT, FC, PD and INFO, skipping nulls, and runs two running 8-bit sums
			// over everything after FT. fcs1 adds each byte, and fcs2 adds each new fcs1, both
			// wrapping at 256. For example, ResponseLanguage.Init(5) gives {127, 97, 1, 5}. The
			// bytes 97, 1 and 5 take fcs1 to 98, 99 and 104, and fcs2 to 98, 197 and 45 (301 wraps
			// to 45), so FCS becomes {104, 45}.
			int length = 0;
			int indice = 0;

			length += 1;
			if (this.FieldFC != null)
				length += FieldFC.Length;
			if (this.FieldPD != null)
				length += FieldPD.Length;
			if (this.FieldINFO != null)
				length += FieldINFO.Length;
			byte[] dummy = new byte[length];
			// FT goes into the buffer, but the sum skips index 0, so changing FT alone leaves the
			// checksum value unchanged.
			dummy[indice++] = FieldFT;
			if (this.FieldFC != null)
			{
				for (int c = 0; c < FieldFC.Length; c++)
					dummy[indice++] = FieldFC[c];
			}
			if (this.FieldPD != null)
			{
				for (int c = 0; c < FieldPD.Length; c++)
					dummy[indice++] = FieldPD[c];
			}
			if (this.FieldINFO != null)
			{
				for (int c = 0; c < FieldINFO.Length; c++)
					dummy[indice++] = FieldINFO[c];
			}
			if (length > 0)
			{
				byte fcs1 = 1, fcs2 = 0;
				for (int c = 1; c < length; c++)
				{
					fcs1 = (byte)(fcs1 + dummy[c]);
					fcs2 = (byte)(fcs2 + fcs1);
				}
				// A new two-byte array replaces FCS on each call, so an array read earlier from
				// FieldFCS keeps the old checksum.
				FieldFCS = new byte[2];
				FieldFCS[0] = fcs1;
				FieldFCS[1] = fcs2;
				return true;
			}
			else
				return false;
		}
		#region ICustomTypeDescriptor implementation
		[DispId(23)]
		public System.ComponentModel.AttributeCollection GetAttributes() 
		{
			return System.ComponentModel.TypeDescriptor.GetAttributes(this, true);
		}
		[DispId(24)]
		public string GetClassName() 
		{
			return System.ComponentModel.TypeDescriptor.GetClassName(this, true);
		}
		[DispId(25)]
		public string GetComponentName() 
		{
			return System.ComponentModel.TypeDescriptor.GetComponentName(this, true);
		}
		[DispId(26)]
		public System.ComponentModel.TypeConverter GetConverter() 
		{
			return System.ComponentModel.TypeDescriptor.GetConverter(this, true);
		}
		[DispId(27)]
		public System.ComponentModel.EventDescriptor GetDefaultEvent() 
		{
			return System.ComponentModel.TypeDescriptor.GetDefaultEvent(this, true);
		}
		[DispId(28)]
		public System.ComponentModel.PropertyDescriptor GetDefaultProperty() 
		{
			return System.ComponentModel.TypeDescriptor.GetDefaultProperty(this, true);
		}
		[DispId(29)]
		public System.ComponentModel.EventDescriptorCollection GetEvents(System.Attribute[] attributes) 
		{
			return System.ComponentModel.TypeDescriptor.GetEvents(this, attributes, true);
		}
		[DispId(30)]
		public System.ComponentModel.EventDescriptorCollection GetEvents() 
		{
			return System.ComponentModel.TypeDescriptor.GetEvents(this, true);
		}
		[DispId(31)]
		public System.ComponentModel.PropertyDescriptorCollection GetProperties(System.Attribute[] attributes) 
		{
			// The descriptor list is built and cached on the first call; later calls reuse it
			// whatever attributes they pass. FieldFT, FieldFC, FieldPD, FieldINFO and FieldFCS are
			// then moved to positions 0 to 4, so the collection lists them in frame order ahead of
			// any other properties.
			if (pds == null) 
			{
				System.ComponentModel.PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
				this.pds = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor pd in baseProps)  
				{
					this.pds.Add(pd);
				}
			}
			PropertyDescriptor dp = null;
			// Find ignores case. Each Remove/Insert pair runs only when the descriptor is out of
			// place, so a list that is already ordered is left untouched.
			dp = this.pds.Find("FieldFT", true);
			if (this.pds.IndexOf(dp) != 0)
			{
				this.pds.Remove(dp); this.pds.Insert(0, dp);
			}
			dp = this.pds.Find("FieldFC", true);
			if (this.pds.IndexOf(dp) != 1)
			{
				this.pds.Remove(dp); this.pds.Insert(1, dp);
			}
			dp = this.pds.Find("FieldPD", true);
			if (this.pds.IndexOf(dp) != 2)
			{
				this.pds.Remove(dp); this.pds.Insert(2, dp);
			}
			dp = this.pds.Find("FieldINFO", true);
			if (this.pds.IndexOf(dp) != 3)
			{
				this.pds.Remove(dp); this.pds.Insert(3, dp);
			}
			dp = this.pds.Find("FieldFCS", true);
			if (this.pds.IndexOf(dp) != 4)
			{
				this.pds.Remove(dp); this.pds.Insert(4, dp);
			}
			return pds;
		}
		[DispId(32)]
		public System.ComponentModel.PropertyDescriptorCollection GetProperties() 
		{
			// This shares the pds cache with the overload above: whichever overload runs first
			// fills it, and both then reorder and return the same collection.
			if (pds == null) 
			{
				System.ComponentModel.PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, true);
				this.pds = new PropertyDescriptorCollection(null);
				foreach (PropertyDescriptor pd in baseProps)  
				{
					this.pds.Add(pd);
				}
			}
			PropertyDescriptor dp = null;
			dp = this.pds.Find("FieldFT", true);
			if (this.pds.IndexOf(dp) != 0)
			{
				this.pds.Remove(dp); this.pds.Insert(0, dp);
			}
			dp = this.pds.Find("FieldFC", true);
			if (this.pds.IndexOf(dp) != 1)
			{
				this.pds.Remove(dp); this.pds.Insert(1, dp);
			}
			dp = this.pds.Find("FieldPD", true);
			if (this.pds.IndexOf(dp) != 2)
			{
				this.pds.Remove(dp); this.pds.Insert(2, dp);
			}
			dp = this.pds.Find("FieldINFO", true);
			if (this.pds.IndexOf(dp) != 3)
			{
				this.pds.Remove(dp); this.pds.Insert(3, dp);
			}
			dp = this.pds.Find("FieldFCS", true);
			if (this.pds.IndexOf(dp) != 4)
			{
				this.pds.Remove(dp); this.pds.Insert(4, dp);
			}
			return pds;
		}
		[DispId(33)]
		public object GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd) 
		{
			// Every property is read from this object itself.
			return this;
		}
		[DispId(34)]
		public object GetEditor(System.Type editorBaseType) 
		{
			return TypeDescriptor.GetEditor(
				this, 
				editorBaseType, 
				true);
		}
		#endregion
	}

	#region Language and controll messages
	/// <summary>
	/// Ask message used in Language message calsses
	/// </summary>
	[
	Guid("1FAD2C25-87A0-4178-AB7A-A9CE32C9FA32"),
	ClassInterface(ClassInterfaceType.AutoDual)
	]
	public class AskLanguage : Nit.Pelsario.Comm.Command.Language, Nit.Pelsario.Comm.Command.IMessage, Nit.Pelsario.Comm.Command.IParse
	{
		/// <summary>
		/// Initialize ask language commands
		/// </summary>
		public AskLanguage()
		{
			// Makes an ask frame with the fixed code byte 97 and a single zero parameter byte.
			// INFO stays null, so ToByteArray yields five bytes: type, code, parameter and two
			// checksum bytes.
			FieldFT = Message.ASK;
			byte[] temp = new byte[1];
			temp[0] = (byte)97;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)0;
			this.FieldPD = temp2;
		}
		/// <summary>
		/// Get the message type
		/// </summary>
		[DispId(50)]
		public override string ToString()
		{
			return "AskLanguage";
		}
		/// <summary>
		/// Return a clone of the command
		/// </summary>
		[DispId(51)]
		public Nit.Pelsario.Comm.Command.IMessage Clone()
		{
			// FT and FC come from a fresh AskLanguage, and only PD and INFO are copied over. The
			// clone's FCS is recomputed from them, and ProgrInsideGroupCode is not carried over.
			Nit.Pelsario.Comm.Command.AskLanguage dummy = new Nit.Pelsario.Comm.Command.AskLanguage();
			byte[] ret = null;
			if (this.FieldPD != null)
			{
				ret = new byte[this.FieldPD.Length];
				for (int c = 0; c < this.FieldPD.Length; c++)
					ret[c] = this.FieldPD[c];
			}
			dummy.FieldPD = ret;
			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int c = 0; c < this.FieldINFO.Length; c++)
					info[c] = this.FieldINFO[c];
			}
			dummy.FieldINFO = info;
			return dummy;
		}
	}
	/// <summary>
	/// Response message used in Command and Language messages
	/// </summary>
	[
	Guid("C86D11CB-BACB-4b7f-8495-B8A105C32003"),
	ClassInterface(ClassInterfaceType.AutoDual)
	]
	public class ResponseLanguage : Nit.Pelsario.Comm.Command.Language, Nit.Pelsario.Comm.Command.IMessage, Nit.Pelsario.Comm.Command.IParse
	{
		/// <summary>
		/// Create a response message
		/// </summary>
		public ResponseLanguage()
		{
			// Unlike AskLanguage, INFO here is one zero byte until Init stores a group code in it.
			FieldFT = Message.RESPONSE;
			byte[] temp = new byte[1];
			temp[0] = (byte)97;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)1;
			this.FieldPD = temp2;
			byte[] temp3= new byte[1];
			this.FieldINFO = temp3;
		}
		/// <summary>
		/// Create a response message
		/// </summary>
		/// <param name="progrInsideGroupCode">Idetificartor usado para asociar una respues de un comando</param>
        public ResponseLanguage(byte progrInsideGroupCode)
            : this()
		{
			// Init repeats every assignment the parameterless constructor already made and then
			// writes the code into INFO.
			this.Init(progrInsideGroupCode);
		}
		/// <summary>
		/// Initialize the response command
		/// </summary>
		[DispId(50)]
		public void Init(byte progrInsideGroupCode)
		{
			// The group code goes both into INFO[0], where it enters the checksum and the
			// serialized frame, and into ProgrInsideGroupCode. Changing the property alone later
			// does not touch INFO.
			FieldFT = Message.RESPONSE;
			byte[] temp = new byte[1];
			temp[0] = (byte)97;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)1;
			this.FieldPD = temp2;
			byte[] temp3= new byte[1];
			temp3[0] = progrInsideGroupCode;
			this.FieldINFO = temp3;
			this.ProgrInsideGroupCode = progrInsideGroupCode;
		}
		/// <summary>
		/// Get the message type
		/// </summary>
		[DispId(51)]
		public override string ToString()
		{
			return "ResponseLanguage";
		}
		/// <summary>
		/// Return a clone of the command
		/// </summary>
		[DispId(52)]
		public Nit.Pelsario.Comm.Command.IMessage Clone()
		{
			// FT and FC come from a fresh ResponseLanguage, and PD and INFO are copied. The group
			// code byte therefore survives in INFO, while the clone's ProgrInsideGroupCode stays
			// 0.
			Nit.Pelsario.Comm.Command.ResponseLanguage dummy = new Nit.Pelsario.Comm.Command.ResponseLanguage();
			byte[] ret = null;
			if (this.FieldPD != null)
			{
				ret = new byte[this.FieldPD.Length];
				for (int c = 0; c < this.FieldPD.Length; c++)
					ret[c] = this.FieldPD[c];
			}
			dummy.FieldPD = ret;
			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int c = 0; c < this.FieldINFO.Length; c++)
					info[c] = this.FieldINFO[c];
			}
			dummy.FieldINFO = info;
			return dummy;
		}
	}
	/// <summary>
	/// Execute message used in Command and Language messages
	/// </summary>
	[
	Guid("18B0FBD0-8CE6-4b9e-8BAB-3BF3D7349286"),
	ClassInterface(ClassInterfaceType.AutoDual)
	]
	public class ExecuteLanguage : Nit.Pelsario.Comm.Command.Language, Nit.Pelsario.Comm.Command.IMessage, Nit.Pelsario.Comm.Command.IParse
	{
		/// <summary>
		/// Initialize a new instance of the ExecuteLanguage class
		/// </summary>
		public ExecuteLanguage()
		{
			// Same layout as ResponseLanguage but with the EXECUTE type byte; INFO is one zero
			// byte until Init runs.
			FieldFT = Message.EXECUTE;
			byte[] temp = new byte[1];
			temp[0] = (byte)97;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)1;
			this.FieldPD = temp2;
			byte[] temp3= new byte[1];
			this.FieldINFO = temp3;
		}
		/// <summary>
		/// Initialize a new instance of the ExecuteLanguage class
		/// </summary>
		/// <param name="progrInsideGroupCode">Identificator to the execute command associate a response message</param>
        public ExecuteLanguage(byte progrInsideGroupCode)
            : this()
		{
			this.Init(progrInsideGroupCode);
		}
		/// <summary>
		/// Initialize a execute command
		/// </summary>
		/// <param name="progrInsideGroupCode">Identificator to the execute command associate a response message</param>
		[DispId(50)]
		public void Init(byte progrInsideGroupCode)
		{
			// For example, Init(5) gives the frame bytes {125, 97, 1, 5} and FCS {104, 45}. This
			// matches the ResponseLanguage checksum for the same code, because FT is not summed.
			FieldFT = Message.EXECUTE;
			byte[] temp = new byte[1];
			temp[0] = (byte)97;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)1;
			this.FieldPD = temp2;
			byte[] temp3= new byte[1];
			temp3[0] = progrInsideGroupCode;
			this.FieldINFO = temp3;
			this.ProgrInsideGroupCode = progrInsideGroupCode;
		}
		/// <summary>
		/// Get the message type
		/// </summary>
		[DispId(51)]
		public override string ToString()
		{
			return "ExecuteLanguage";
		}
		/// <summary>
		/// Clone the message
		/// </summary>
		[DispId(52)]
		public Nit.Pelsario.Comm.Command.IMessage Clone()
		{
			// A fresh ExecuteLanguage supplies FT and FC, and only PD and INFO are copied, so the
			// group code survives in INFO but not in ProgrInsideGroupCode.
			Nit.Pelsario.Comm.Command.ExecuteLanguage dummy = new Nit.Pelsario.Comm.Command.ExecuteLanguage();
			byte[] ret = null;
			if (this.FieldPD != null)
			{
				ret = new byte[this.FieldPD.Length];
				for (int c = 0; c < this.FieldPD.Length; c++)
					ret[c] = this.FieldPD[c];
			}
			dummy.FieldPD = ret;
			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int c = 0; c < this.FieldINFO.Length; c++)
					info[c] = this.FieldINFO[c];
			}
			dummy.FieldINFO = info;
			return dummy;
		}
	}
	#region Specialized commands

	#region Ask commands
	/// <summary>
	/// Makes an ask frame derived from GrayIcon, with the fixed code byte 107 and one zero
	/// parameter byte. Its checksum comes out as {108, 216}: fcs1 goes 108, 108 and fcs2 goes 108,
	/// 216.
	/// </summary>
	[
	Guid("5830F199-B709-450b-84BE-CFC08186E8AF"),
	ClassInterface(ClassInterfaceType.AutoDual)
	]
	public class AskGrayIcon : Nit.Pelsario.Comm.Command.GrayIcon, Nit.Pelsario.Comm.Command.IMessage, Nit.Pelsario.Comm.Command.IParse
	{
		public AskGrayIcon()
		{
			FieldFT = Message.ASK;
			byte[] temp = new byte[1];
			temp[0] = (byte)107;
			this.FieldFC = temp;
			byte[] temp2 = new byte[1];
			temp2[0] = (byte)0;
			this.FieldPD = temp2;
		}

		#region ICommando implementation
		[DispId(50)]
		public override string ToString()
		{
			return "AskGrayIcon";
		}
		[DispId(51)]
		public Nit.Pelsario.Comm.Command.IMessage Clone()
		{
			// As in AskLanguage, the fresh instance supplies FT and FC, and only PD and INFO are
			// copied element by element.
			Nit.Pelsario.Comm.Command.AskGrayIcon dummy = new Nit.Pelsario.Comm.Command.AskGrayIcon();
			byte[] ret = null;
			if (this.FieldPD != null)
			{
				ret = new byte[this.FieldPD.Length];
				for (int c = 0; c < this.FieldPD.Length; c++)
					ret[c] = this.FieldPD[c];
			}
			dummy.FieldPD = ret;
			byte[] info = null;
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int c = 0; c < this.FieldINFO.Length; c++)
					info[c] = this.FieldINFO[c];
			}
			dummy.FieldINFO = info;
			return dummy;
		}
		#endregion

	}
	#endregion
	#endregion
	#endregion
	#endregion
}
