/*
 * Checks that an ExecuteTime message shows its frame fields in a WinForms PropertyGrid under a
 * "Message fields" category, and that it lists them to TypeDescriptor in frame order. It also
 * checks that the FT field converts to and from two-digit hex text, and that the INFO field has a
 * modal editor. The nested service stands in for the user, so the editor's dialog can run without
 * a screen.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Nit.Pelsario.Comm.Command;
using Xunit;

public class PropertyGridTests
{
	// Answers the editor's dialog as a user would: types the text and presses OK.
	class TypingEditorService : IWindowsFormsEditorService, IServiceProvider, ITypeDescriptorContext
	{
		public string Typed;
		/// <summary>
		/// Returns itself for any service type, so one object can be passed both as the editor's
		/// context and as its provider.
		/// </summary>
		public object GetService(Type serviceType) { return this; }
		public DialogResult ShowDialog(Form dialog)
		{
			// Single throws unless the dialog has exactly one TextBox, so a change to the editor's
			// dialog layout fails the test here.
			dialog.Controls.OfType<TextBox>().Single().Text = Typed;
			return DialogResult.OK;
		}
		public void CloseDropDown() { }
		public void DropDownControl(Control control) { }
		public IContainer Container { get { return null; } }
		public object Instance { get { return null; } }
		public PropertyDescriptor PropertyDescriptor { get { return null; } }
		public bool OnComponentChanging() { return true; }
		public void OnComponentChanged() { }
	}

	[Fact]
	public void MessageShowsItsFieldsInFrameOrderAndEditsThemInAPropertyGrid()
	{
		ExecuteTime message = new ExecuteTime(10, 20, 30, 1);
		using (PropertyGrid grid = new PropertyGrid())
		{
			grid.PropertySort = PropertySort.Categorized;
			grid.SelectedObject = message;
			GridItem root = grid.SelectedGridItem;
			// SelectedGridItem is a row inside the grid, so the loop climbs to the root; with
			// categorized sorting, the categories are the root's children.
			while (root.Parent != null)
				root = root.Parent;
			GridItem fields = root.GridItems.Cast<GridItem>().Single(g => g.Label == "Message fields");
			// Mono's grid sorts its rows by name; the order the message gives it is the frame's
			string[] frameOrder = { "FieldFT", "FieldFC", "FieldPD", "FieldINFO", "FieldFCS" };
			Assert.Equal(frameOrder, TypeDescriptor.GetProperties(message).Cast<PropertyDescriptor>().Take(5).Select(p => p.Name));
			Assert.Equal(frameOrder.OrderBy(n => n), fields.GridItems.Cast<GridItem>().Select(g => g.Label).OrderBy(n => n));

			PropertyDescriptor ft = fields.GridItems["FieldFT"].PropertyDescriptor;
			Assert.Equal("7D", ft.Converter.ConvertToString(message.FieldFT));
			ft.SetValue(message, ft.Converter.ConvertFromString("7E"));
			Assert.Equal(Nit.Pelsario.Comm.Command.Message.ASK, message.FieldFT);

			PropertyDescriptor info = fields.GridItems["FieldINFO"].PropertyDescriptor;
			UITypeEditor editor = (UITypeEditor)info.GetEditor(typeof(UITypeEditor));
			Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle());
			TypingEditorService user = new TypingEditorService { Typed = "0B 16 21 02" };
			// The edited value is only returned by EditValue, so it is written back through the
			// descriptor.
			info.SetValue(message, editor.EditValue(user, user, info.GetValue(message)));
			Assert.Equal(new byte[] { 11, 22, 33, 2 }, message.FieldINFO);
			// After INFO is set through the grid, the frame's FCS must still check out.
			Assert.True(message.ValidateFCS());
		}
	}
}
