/*
 * Encodes and decodes the information area of a telephonic command message. The layout is an
 * index, an enable flag, a length-prefixed name in byte-swapped UTF-16, then a length-prefixed
 * ASCII field, and ASK frames send only the index byte. Init and InitAsk set the public fields and
 * rebuild the bytes, the getter rebuilds before every read, and the setter parses incoming bytes
 * back into the fields. The frame type and PD that the subclass constructors set decide which
 * branch runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// TelephonicCommand主发送命令.
	/// </summary>
	[Guid("a6899b13-bdfc-4bfe-9b63-34b2b55281a9")]
	public class TelephonicCommand:Message,IMessage,IParse
	{
		public int TelephonicCommandIndex = 0;
		public int Abilitation = 0;
		public string TelephonicCommandName = null;
		public string Open = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TelephonicCommand():base()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		protected TelephonicCommand(TelephonicCommand sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			// Reading sn.FieldINFO rebuilds it from sn's fields, and this class's setter then
			// parses those bytes, which fills the four public fields of the copy.
			FieldINFO  = sn.FieldINFO ;
			FieldFCS  = sn.FieldFCS ;
		}
		/// <summary>
		/// 初始化.
		/// </summary>
		/// <param name="TelephonicCommandIndexIN"></param>
		/// <param name="AbilitationIN"></param>
		/// <param name="TelephonicCommandNameIN"></param>
		/// <param name="OpenIN"></param>
		public void Init(int TelephonicCommandIndexIN,int AbilitationIN,string TelephonicCommandNameIN,string OpenIN)
		{
			TelephonicCommandIndex = TelephonicCommandIndexIN;
			Abilitation = AbilitationIN;
			TelephonicCommandName = TelephonicCommandNameIN;
			Open = OpenIN;

			UpdateFieldINFO();
		}
		/// <summary>
		/// 询问初始化.
		/// </summary>
		/// <param name="TelephonicCommandIndexIN"></param>
		public void InitAsk(int TelephonicCommandIndexIN)
		{
			TelephonicCommandIndex = TelephonicCommandIndexIN;
			Abilitation = 0;
			TelephonicCommandName = string.Empty;
			Open = string.Empty;

			UpdateFieldINFO();
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			return new TelephonicCommand(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "TelephonicCommand";
		}
		/// <summary>
		/// FieldINFO.
		/// </summary>
		/// <returns></returns>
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
					byte[] bytes = new byte[value.Length];
					Array.Copy(value, bytes, value.Length);

					TelephonicCommandIndex = bytes[0];
					Abilitation = bytes.Length > 1 ? bytes[1] : 0;
										
					// Offset 2 holds the name's character count, so a frame of only one or two
					// bytes yields an empty name.
					int iNameLen = bytes.Length > 2 ? bytes[2] : 0;
					TelephonicCommandName = string.Empty;
					int i=2 ;
					if (iNameLen > 0)
					{
						i++;
						// The name length is capped by the whole pairs remaining: 9 bytes with a
						// count of 5 give (9 - 3) / 2 = 3 characters.
						iNameLen = Math.Min(iNameLen, (bytes.Length - i) / 2);

						// Swapping restores little-endian order so that Encoding.Unicode decodes
						// the big-endian pairs correctly.
						for (int n=i;n<i+iNameLen*2;n+=2)
						{
							byte b = bytes[n] ;
							
							bytes[n] = bytes[n+1];
							bytes[n+1] = b;
						}					
						TelephonicCommandName = System.Text.Encoding.Unicode.GetString(bytes,i,iNameLen*2);
						i += iNameLen*2;
					}
					else
					{
						i++;
					}
					
					int iOpenLen = i < bytes.Length ? bytes[i] : 0;
					Open = string.Empty;
					if (iOpenLen > 0)
					{
						i++;
						// The ASCII length is capped by the bytes after its length byte, so a
						// short frame yields a shorter string instead of reading past the end.
						iOpenLen = Math.Min(iOpenLen, bytes.Length - i);
						Open = System.Text.Encoding.ASCII.GetString(bytes,i,iOpenLen);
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
				base.FieldINFO[0] = (byte)TelephonicCommandIndex;
			}
			else
			{
				if (FieldPD.Length > 1)
				{
					// There are four fixed bytes, plus two per name character and one per Open
					// character; a name of "Go" with an Open of "5" gives 4 + 4 + 1 = 9.
					int iLen = 4 + (TelephonicCommandName == null ? 0 : TelephonicCommandName.Length * 2) + (Open == null ? 0 : Open.Length);

					// PD byte 2 carries the information length as a single byte.
					FieldPD[2] = (byte)iLen;

					base.FieldINFO = new byte[iLen] ;

					base.FieldINFO[0] = (byte)TelephonicCommandIndex;
					base.FieldINFO[1] = (byte)Abilitation;

					int i = 0;
					int j = 0;
					int iLS = 2;

					if (TelephonicCommandName == null)
					{
						base.FieldINFO [iLS] = (byte)0;
						iLS++;
					}
					else
					{
						base.FieldINFO [iLS] = (byte)TelephonicCommandName.Length;
						iLS++;
						System.Text.Encoding.Unicode.GetBytes(TelephonicCommandName,0,TelephonicCommandName.Length,base.FieldINFO ,iLS);
						for (int n=iLS;n<iLS+TelephonicCommandName.Length*2;n+=2)
						{
							byte b = base.FieldINFO [n];
							base.FieldINFO [n] = base.FieldINFO [n+1];
							base.FieldINFO [n+1] = b;
						}					
						iLS += TelephonicCommandName.Length*2;						
					}

					if (Open == null)
					{
						base.FieldINFO [iLS] = (byte)0;
						iLS++;
					}
					else
					{
						base.FieldINFO [iLS] = (byte)Open.Length;
						iLS++;
						j=0;
						for (i=iLS;i<iLS + Open.Length;i++)
						{
							// Only the low byte of each character is stored, which matches the
							// ASCII decode in the setter.
							base.FieldINFO [i] = (byte)Open[j];
							j++;
						}
						iLS += Open.Length;						
					}				
				}
			}

			// The checksum is recomputed from the bytes just built, so it follows each rebuild.
			CalculateFCS();
		}
	}
}
