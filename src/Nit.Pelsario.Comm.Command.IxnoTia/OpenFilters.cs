/*
 * Encodes and decodes the information area of an open-filter message. ASK frames carry only the
 * filter number. Other frames carry the number, the active flag, a name length, the name as UTF-16
 * with swapped byte pairs, a second length byte and the Open1 text at one byte per character. Init
 * and InitAsk set the four public fields and rebuild the bytes, the getter rebuilds on every read,
 * and the setter parses received bytes into the fields, capping each length by the bytes actually
 * present.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// OpenFilters.
	/// </summary>
	[Guid("84543b1a-0cce-459b-9202-2973deeb157c")]
	public class OpenFilters:Message,IMessage,IParse
	{
		/// <summary>
		/// These fields are re-encoded whenever FieldINFO is read, so a change takes effect on the
		/// next read.
		/// </summary>
		public int OpenFiltersNumber = 0;
		public int Acitve = 0;
		public string OpenFiltersName = null;
		public string Open1 = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public OpenFilters():base()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		protected OpenFilters(OpenFilters sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO  = sn.FieldINFO ;
			FieldFCS  = sn.FieldFCS ;
		}
		/// <summary>
		/// 初始化.
		/// </summary>
		/// <param name="OpenFiltersNumberIN"></param>
		/// <param name="ActiveIN"></param>
		/// <param name="OpenFiltersNameIN"></param>
		/// <param name="Open1IN"></param>
		public void Init(int OpenFiltersNumberIN,int ActiveIN,string OpenFiltersNameIN,string Open1IN)
		{
			OpenFiltersNumber = OpenFiltersNumberIN;
			Acitve = ActiveIN;
			OpenFiltersName = OpenFiltersNameIN;
			Open1 = Open1IN;
			UpdateFieldINFO();
		}
		/// <summary>
		/// 询问初始化.
		/// </summary>
		/// <param name="OpenFiltersNumberIN"></param>
		public void InitAsk(int OpenFiltersNumberIN)
		{
			OpenFiltersNumber = OpenFiltersNumberIN;
			Acitve = 0;
			OpenFiltersName = string.Empty;
			Open1 = string.Empty;
			UpdateFieldINFO();
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			return new OpenFilters(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "OpenFilters";
		}
		/// <summary>
		/// 信息区.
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

				if (value != null && value.Length >= 1) 
				{
					// The copy is made first, because swapping byte pairs in place would alter the
					// array stored as the information area.
					byte[] bytes = new byte[value.Length];
					Array.Copy(value, bytes, value.Length);

					OpenFiltersNumber = bytes[0];
					Acitve = bytes.Length > 1 ? bytes[1] : 0;
										
					int iNameLen = 0;
					int i=0 ;
					i = 2;
					iNameLen = i < bytes.Length ? bytes[i] : 0;
					OpenFiltersName = string.Empty;

					if (iNameLen > 0)
					{
						i++;
						// The name length is capped by the whole UTF-16 pairs left after the
						// length byte: with 7 bytes and a count of 4, (7 - 3) / 2 gives 2
						// characters.
						iNameLen = Math.Min(iNameLen, (bytes.Length - i) / 2);
						for (int n=i;n<i+iNameLen*2;n+=2)
						{
							byte b = bytes[n] ;
							
							bytes[n] = bytes[n+1];
							bytes[n+1] = b;
						}
						OpenFiltersName = System.Text.Encoding.Unicode.GetString(bytes,i,iNameLen*2);
						i += iNameLen*2;
					}
					else
					{
						// A zero name length still takes up its byte, so the Open1 length is read
						// from the next offset.
						i++;
					}
					
					int iOpenLen = 0;
					iOpenLen = i < bytes.Length ? bytes[i] : 0;
					Open1 = string.Empty;
					if (iOpenLen > 0)
					{
						i++;
						iOpenLen = Math.Min(iOpenLen, bytes.Length - i);
						Open1 = System.Text.Encoding.ASCII.GetString(bytes,i,iOpenLen);
						i += iOpenLen;
					}
					else
					{
						i++;
					}
				}
 
			} 
		}
		/// <summary>
		/// UpdateFieldINFO.
		/// </summary>
		protected void UpdateFieldINFO()
		{
			if (FieldFT == Message.ASK)
			{
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte)OpenFiltersNumber;
			}
			else
			{
				if (FieldPD.Length > 1)
				{
					// Four bytes cover the number, the active flag and the two length bytes; a
					// name of "AB" with an Open1 of "12" gives 4 + 4 + 2 = 10.
					int iLen = 4 + (OpenFiltersName == null ? 0 : OpenFiltersName.Length * 2) + (Open1 == null ? 0 : Open1.Length);
					int i = 0;
					int j = 0;
					FieldPD[2] = (byte)iLen;

					base.FieldINFO = new byte[iLen] ;

					base.FieldINFO[0] = (byte)OpenFiltersNumber;
					base.FieldINFO[1] = (byte)Acitve;

					i = 2;

					if (OpenFiltersName == null)
					{
						base.FieldINFO [i] = (byte)0;
						i++;
					}
					else
					{
						base.FieldINFO [i] = (byte)OpenFiltersName.Length;
						i++;

						System.Text.Encoding.Unicode.GetBytes(OpenFiltersName,0,OpenFiltersName.Length,base.FieldINFO ,i);
						// Encoding.Unicode writes little-endian pairs, and swapping each pair puts
						// them big-endian, so 'A' becomes 00 41.
						for (int n=i;n<i+OpenFiltersName.Length*2;n+=2)
						{
							byte b = base.FieldINFO [n];
							base.FieldINFO [n] = base.FieldINFO [n+1];
							base.FieldINFO [n+1] = b;
						}
						i += OpenFiltersName.Length * 2;
					}

					if (Open1 == null)
					{
						base.FieldINFO [i] = (byte)0;
						i += 32;
					}
					else
					{
						base.FieldINFO [i] = (byte)Open1.Length;
						i++;
						j=0;
						for (int n=i;n<i + Open1.Length;n++)
						{
							// Each character is cast to its low byte, which matches the ASCII
							// decode in the setter.
							base.FieldINFO [n] = (byte)Open1[j];
							j++;
						}
						i += Open1.Length;
					}
				}
			}

			CalculateFCS();
		}
	}
}
