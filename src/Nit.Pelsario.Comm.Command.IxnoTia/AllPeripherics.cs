/*
 * Defines a message type that follows the same flow as AllOpenFilters. Reading FieldINFO calls
 * UpdateFieldINFO. That resets an ask-type payload to one zero byte, and then CalculateFCS runs
 * for any message type. AllPeriphericsData and NumPeripherics read the stored payload directly, so
 * they see whatever was last written, whether by a setter, a copy or an earlier FieldINFO read.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("7240df14-8a65-4f12-ae79-087108f0b433")]
	public class AllPeripherics : Message, IMessage, IParse
	{
		#region Constructors

		public AllPeripherics()
		{
		}

		/// <summary>
		/// Copies FieldFT first, so the type of the copy matches the source before any later
		/// FieldINFO read decides between the ask and response branches.
		/// </summary>
		protected AllPeripherics(AllPeripherics sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;

			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		#endregion // Constructors

		#region Methods
	
		public void Init(byte[] AllPeriphericsIN)
		{
		}

		#endregion // Methods

		#region IParse Members

		public void InitAsk()
		{
			UpdateFieldINFO();
		}

		#endregion // IParse Members

		#region IMessage Members

		public IMessage Clone()
		{
			return new AllPeripherics(this);
		}

		#endregion // IMessage Members

		#region Object Members

		public new string ToString()
		{
			return "AllPeripherics";
		}

		#endregion // Object Members

		#region Properties

		/// <summary>
		/// Getter first regenerates the payload and checksum from the current FieldFT, so the value
		/// returned for an ask message is always the single zero byte.
		/// </summary>
		public new byte[] FieldINFO
		{
			get
			{
				UpdateFieldINFO();
				return base.FieldINFO;
			}
			set
			{
				base.FieldINFO = value;
			}
		}

		public byte[] AllPeriphericsData 
		{
			get { return base.FieldINFO; }
		}

		/// <summary>
		/// Unlike NumOpenFilters, this has no special case for a single zero byte: {0} gives 1
		/// here, while null gives 0.
		/// </summary>
		public int NumPeripherics 
		{
			get
			{
				if (base.FieldINFO == null) return 0;
				return base.FieldINFO.Length;
			}
		}

		#endregion // Properties

		#region Private Methods

		protected void UpdateFieldINFO()
		{
			if (FieldFT == Message.ASK) // Ask
			{
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = 0;
			}
			else // Response
			{
				// FieldPD is dereferenced for response messages, so it must be set, as the
				// subclass constructors do.
				int pdLength = FieldPD.Length;
			}
			CalculateFCS();
		}

		#endregion // Private Methods
	}
}
