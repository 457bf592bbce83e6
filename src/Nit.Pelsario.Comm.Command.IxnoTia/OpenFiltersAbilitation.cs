/*
 * Builds and parses the one-byte open filters abilitation message, function code 202, in ask,
 * execute and response forms. The base class maps AbilitationState to and from FieldINFO: reading
 * rebuilds the single byte and recalculates the FCS, and writing parses the first byte back into
 * the field. Ask messages carry FieldPD {0}, and their payload is not rebuilt.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	[Guid("0ced01ec-9b84-4ffb-8782-7b56b252ea7d")]
	public class OpenFiltersAbilitation: Message, IMessage, IParse
	{
		public int AbilitationState;

		public OpenFiltersAbilitation() {
		}

		/// <summary>
		/// Copies through this class's FieldINFO property, so the source byte is rebuilt from its
		/// state and parsed into this object's AbilitationState.
		/// </summary>
		protected OpenFiltersAbilitation( OpenFiltersAbilitation sn ) {
			FieldFT = sn.FieldFT; 
			FieldFC = sn.FieldFC;
			FieldPD	= sn.FieldPD;
			FieldINFO = sn.FieldINFO;
			FieldFCS = sn.FieldFCS;
		}

		public void Init( int AbilitationStateIN ) {
			AbilitationState = AbilitationStateIN;
			UpdateFieldINFO();
		}

		public void InitAsk() {
			AbilitationState = 0;
			UpdateFieldINFO();
		}
		public IMessage	Clone() {
			return new OpenFiltersAbilitation( this );
		}

		public new string ToString() {
			return "OpenFiltersAbilitation";
		}
		
		public new byte[] FieldINFO {
			get {
				UpdateFieldINFO();
				return base.FieldINFO;
			}

			set {
				base.FieldINFO = value;
				
				// Only the first byte is read; extra bytes are stored but ignored, and a null or
				// empty array leaves AbilitationState unchanged.
				if ( ( value != null ) && value.Length >= 1 ) {
					byte[] temp = new byte[value.Length];
					Array.Copy( value, temp, value.Length );
					AbilitationState = (int) temp[0]; 
				}
			}
		}
		
		/// <summary>
		/// Non-ask messages get FieldPD[0] = 1, the payload length, and a single byte holding the
		/// low 8 bits of AbilitationState. Ask messages keep whatever FieldINFO they have and only
		/// get a new FCS.
		/// </summary>
		protected void UpdateFieldINFO() {
			if ( FieldFT != Message.ASK) { 
				FieldPD[0] = 1;
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte) AbilitationState;
			}
			CalculateFCS();
		}
	}

	[Guid("384dd212-3f45-4c82-9f8b-df954673396c")]
	public class AskOpenFiltersAbilitation: OpenFiltersAbilitation, IMessage, IParse
	{
		public AskOpenFiltersAbilitation() {
			base.FieldFT = Message.ASK;
			base.FieldFC = new byte[1] {(byte) 202};
			base.FieldPD = new byte[1] {(byte) 0};
		}
		
		private AskOpenFiltersAbilitation( OpenFiltersAbilitation sn ) : base( sn ) {
		}
		
		/// <summary>
		/// An ask has no state to keep, so a fresh instance is returned.
		/// </summary>
		public new IMessage	Clone() {
			return new AskOpenFiltersAbilitation();
		}

		public new string ToString() {
			return "AskOpenFiltersAbilitation";
		}
	}

	[Guid("36e4fbe8-0f16-45ed-8093-fc1e31e88c3f")]
	public class ExecuteOpenFiltersAbilitation: OpenFiltersAbilitation, IMessage, IParse
	{
		public ExecuteOpenFiltersAbilitation() {
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 202};
			base.FieldPD = new byte[1] {(byte) 1};
		}

		public ExecuteOpenFiltersAbilitation( int AbilitationStateIN ) {
			base.FieldFT = Message.EXECUTE;
			base.FieldFC = new byte[1] {(byte) 202};
			base.FieldPD = new byte[1] {(byte) 1};
			Init( AbilitationStateIN );
		}
		private ExecuteOpenFiltersAbilitation( OpenFiltersAbilitation sn ) : base( sn ) {
		}
		
		public new IMessage	Clone()	{
			// Builds a new message from the state, which regenerates FieldPD, the payload and the
			// FCS.
			return new ExecuteOpenFiltersAbilitation( AbilitationState );
		}

		public new string ToString() {
			return "ExecuteOpenFiltersAbilitation";
		}
	}

	[Guid("d079bd20-3e2f-427b-abcb-e8dcc7c90a0a")]
	public class ResponseOpenFiltersAbilitation: OpenFiltersAbilitation, IMessage, IParse
	{
		public ResponseOpenFiltersAbilitation() {
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 202};
			base.FieldPD = new byte[1] {(byte) 1};
		}

		public ResponseOpenFiltersAbilitation( int AbilitationStateIN ) {
			base.FieldFT = Message.RESPONSE;
			base.FieldFC = new byte[1] {(byte) 202};
			base.FieldPD = new byte[1] {(byte) 1};
			Init( AbilitationStateIN );
		}

		private ResponseOpenFiltersAbilitation( OpenFiltersAbilitation sn ) : base( sn ) {
		}
		
		public new IMessage	Clone() {
			return new ResponseOpenFiltersAbilitation( AbilitationState );
		}

		public new string ToString() {
			return "ResponseOpenFiltersAbilitation";
		}
	}
}
