/*
 * Builds and parses the information area of a password message: one index byte, then, for frame
 * types other than ASK, a character count and up to 14 characters as UTF-16 with each byte pair
 * swapped to big-endian. Init and InitAsk store the values and rebuild the bytes, the FieldINFO
 * getter rebuilds on every read, and the setter parses received bytes back into the two fields.
 * FieldFT and FieldPD must be set before Init, since they pick the layout and receive its length.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ManutentionPassword.
	/// </summary>
	[Guid("c18e15bc-ecc6-4bd0-8433-842cb872642b")]
	public class ManutentionPassword : Message,IMessage,IParse
	{
		/// <summary>
		/// 密码值.最长14个字符.
		/// </summary>
		public string PasswordValue;
		/// <summary>
		/// 密码序号.
		/// </summary>
		public int UserPasswordIndex;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ManutentionPassword():base()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		protected ManutentionPassword(ManutentionPassword sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			// Reading sn.FieldINFO runs the source's getter, which re-encodes its fields, and the
			// assignment goes through this class's setter, so the index and password are parsed
			// into the copy.
			FieldINFO  = sn.FieldINFO ;
			FieldFCS  = sn.FieldFCS ;
		}
		/// <summary>
		/// 初始化.
		/// </summary>
		/// <param name="UserPasswordIndexIN">密码序号.</param>
		/// <param name="PasswordIN">密码值.</param>
		public void Init(int UserPasswordIndexIN, string PasswordIN)
		{
			PasswordValue = PasswordIN;
			UserPasswordIndex = UserPasswordIndexIN;

			UpdateFieldINFO();
		}
		/// <summary>
		/// ask参数初始化.
		/// </summary>
		/// <param name="UserPasswordIndexIN">密码序号.</param>
		public void InitAsk(int UserPasswordIndexIN)
		{
			PasswordValue = string.Empty;
			UserPasswordIndex = UserPasswordIndexIN;

			UpdateFieldINFO();
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			return new ManutentionPassword(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ManutentionPassword";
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
					// The swaps work on a copy so the array just stored as the information area
					// keeps its wire byte order.
					byte[] bytes = new byte[value.Length];
					Array.Copy(value, bytes, value.Length);

					UserPasswordIndex = bytes[0];

					PasswordValue = string.Empty;
					// The count byte is capped by the complete pairs present: with 7 bytes and a
					// count of 5, (7 - 2) / 2 gives 2 characters.
					int iPwdLen = bytes.Length > 2 ? Math.Min((int)bytes[1], (bytes.Length - 2) / 2) : 0;
					if (iPwdLen > 0)
					{
						for (int n=2;n<iPwdLen*2+2;n+=2)
						{
							byte b = bytes[n] ;
							
							bytes[n] = bytes[n+1];
							bytes[n+1] = b;
						}					
					
						PasswordValue = System.Text.Encoding.Unicode.GetString(bytes,2,iPwdLen*2);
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
				base.FieldINFO[0] = (byte)UserPasswordIndex;
			}
			else
			{
				if (FieldPD.Length > 1)
				{
					// Fourteen characters give at most 2 + 28 = 30 information bytes.
					if (PasswordValue != null && PasswordValue.Length > 14)
					{
						PasswordValue = PasswordValue.Substring(0,14);
					}

					// Two header bytes plus two per character, so "1234" gives 10.
					int iLen = 2 + (PasswordValue == null ? 0 : PasswordValue.Length * 2);

					FieldPD[2] = (byte)iLen;

					base.FieldINFO = new byte[iLen] ;

					base.FieldINFO[0] = (byte)UserPasswordIndex;
				
					if (PasswordValue != null)
					{
						base.FieldINFO[1] = (byte)PasswordValue.Length;
						System.Text.Encoding.Unicode.GetBytes(PasswordValue,0,PasswordValue.Length,base.FieldINFO,2);
						
						for (int n=2;n<base.FieldINFO.Length;n+=2)
						{
							byte b = base.FieldINFO[n] ;
							
							base.FieldINFO[n] = base.FieldINFO[n+1];
							base.FieldINFO[n+1] = b;
						}					
					}
				}
			}

			CalculateFCS();
		}
	}
}
