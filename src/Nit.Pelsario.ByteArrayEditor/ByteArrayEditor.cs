using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Nit.Pelsario.ByteArrayEditor
{
	/// <summary>
	/// Edits a byte array of a PropertyGrid in a modal dialog, as hexadecimal text
	/// </summary>
	public class ByteArrayEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without the Windows Forms editor service, no dialog can be shown, so the value comes
			// back unchanged.
			IWindowsFormsEditorService service = provider == null ? null :
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (service == null)
				return value;
			using (Form dialog = new Form())
			{
				TextBox text = new TextBox();
				text.Multiline = true;
				text.Dock = DockStyle.Fill;
				// Bytes are shown as "0A FF"; a null value starts as empty text.
				text.Text = value == null ? "" : BitConverter.ToString((byte[])value).Replace("-", " ");
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				dialog.Text = "Byte array";
				dialog.Controls.Add(text);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				// Closing the dialog without OK leaves the value unchanged.
				if (service.ShowDialog(dialog) != DialogResult.OK)
					return value;
				// Spaces, tabs, line breaks and dashes all separate bytes, so "0A-FF" and "0A FF"
				// give the same array. Empty text gives an empty array, not null.
				string[] hex = text.Text.Split(new char[] { ' ', '\t', '\r', '\n', '-' }, StringSplitOptions.RemoveEmptyEntries);
				byte[] result = new byte[hex.Length];
				for (int i = 0; i < hex.Length; i++)
					result[i] = Byte.Parse(hex[i], System.Globalization.NumberStyles.HexNumber);
				return result;
			}
		}
	}
}
