using System;
using System.ComponentModel;
using System.Globalization;

namespace Nit.Pelsario.ByteArrayEditor
{
	/// <summary>
	/// Shows and parses a byte as hexadecimal text in a PropertyGrid
	/// </summary>
	public class ByteConverter : System.ComponentModel.ByteConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is byte)
				return ((byte)value).ToString("X2");
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
				return Byte.Parse(((string)value).Trim(), NumberStyles.HexNumber);
			return base.ConvertFrom(context, culture, value);
		}
	}
}
