/*
 * Defines a message type whose payload getter regenerates content before returning it. Reading
 * FieldINFO runs UpdateFieldINFO: when FieldFT equals Message.ASK the payload is replaced by a
 * single zero byte, and in both branches CalculateFCS is then called. Subclasses set FieldFT,
 * FieldFC and FieldPD in their constructors, so those must be assigned before FieldINFO is read.
 * AllOpenFiltersData and NumOpenFilters read the stored payload without regenerating it.
 */
using System;
using System.Runtime.InteropServices;
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("d2fa179b-a33a-48c7-a00b-0e9f78421ff9")]
	public class AllOpenFilters : Message, IMessage, IParse
	{
		public AllOpenFilters()
		{
		}
		protected AllOpenFilters( AllOpenFilters sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;

			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;

		}

		public void Init(byte[] AllOpenFiltersIN)
		{
		}

		public void InitAsk()
		{
			UpdateFieldINFO();
		}

		public new IMessage Clone()
		{
			return new AllOpenFilters(this);
		}

		public new string ToString()
		{
			return "AllOpenFilters";
		}
		/// <summary>
		/// Hides the base property. The getter has side effects: it rewrites an ask payload and
		/// recalculates the checksum before returning.
		/// </summary>
		public new byte[] FieldINFO
		{
			set
			{
				base.FieldINFO = value;
			}
			get
			{
				UpdateFieldINFO();
				return base.FieldINFO;
			}
		}

		public byte[] AllOpenFiltersData
		{
			get { return base.FieldINFO; }
		}

		/// <summary>
		/// Counts payload bytes, with a lone zero byte counted as empty: {0} gives 0, {3, 7} gives
		/// 2, and null gives 0.
		/// </summary>
		public int NumOpenFilters
		{
			get
			{
				if (base.FieldINFO == null) return 0;

				if ( base.FieldINFO.Length == 1 )
				{
					if ( base.FieldINFO[ 0 ] == 0 )
						return 0;
				}

				return base.FieldINFO.Length;
			}
		}

		protected void UpdateFieldINFO()
		{
			if (FieldFT == Message.ASK) // Ask
			{
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = 0;
			}
			else // Response
			{
				// FieldPD must be non-null here, or reading its Length throws.
				int pdLength = FieldPD.Length;
			}

			CalculateFCS();
		}
	}
}
