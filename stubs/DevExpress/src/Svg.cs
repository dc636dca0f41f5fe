// Stand-in for DevExpress.Utils.Svg (DevExpress WinForms suite, not served): an SVG image read from
// a .resx entry, drawn with the Svg package.
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Text;

namespace DevExpress.Utils.Svg;

/// <summary>An SVG image; a .resx entry of its bytes loads it through its TypeConverter.</summary>
[TypeConverter(typeof(SvgImageConverter))]
public class SvgImage(byte[] data)
{
    /// <summary>Draws the image as a square bitmap of the given side.</summary>
    public Bitmap Render(int side) =>
        global::Svg.SvgDocument.FromSvg<global::Svg.SvgDocument>(Encoding.UTF8.GetString(data)).Draw(side, side);
}

/// <summary>Makes an SvgImage from the bytes of an SVG file.</summary>
public class SvgImageConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType) =>
        sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

    public override object? ConvertFrom(ITypeDescriptorContext? context, CultureInfo? culture, object value) =>
        value is byte[] data ? new SvgImage(data) : base.ConvertFrom(context, culture, value);
}
