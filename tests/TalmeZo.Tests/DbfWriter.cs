using System.Globalization;
using System.Text;

namespace TalmeZo.Tests;

/// <summary>
/// Writes a dBase III table for the DBF tests: fields given as "NAME C20, PRICE N12.2", one value
/// array per record (null for blank), text in code page 1250 with no language driver set.
/// </summary>
internal static class DbfWriter
{
    /// <summary>
    /// Put first in a record to write it with the deletion flag.
    /// </summary>
    public static readonly object Deleted = new();

    public static void Write(string path, string fields, params object?[][] records)
    {
        var specs = fields.Split(',').Select(f => f.Trim().Split(' ')).Select(p => (Name: p[0], Type: p[1][0], Size: p[1].Substring(1).Split('.')))
            .Select(p => (p.Name, p.Type, Length: int.Parse(p.Size[0]), Decimals: p.Size.Length > 1 ? int.Parse(p.Size[1]) : 0)).ToList();
        var encoding = Encoding.GetEncoding(1250);
        using var writer = new BinaryWriter(File.Create(path));
        writer.Write(new byte[] { 3, 124, 1, 1 });
        writer.Write(records.Length);
        writer.Write((ushort)(33 + 32 * specs.Count));
        writer.Write((ushort)(1 + specs.Sum(s => s.Length)));
        writer.Write(new byte[20]);
        foreach (var spec in specs)
        {
            var name = new byte[11];
            Encoding.ASCII.GetBytes(spec.Name).CopyTo(name, 0);
            writer.Write(name);
            writer.Write((byte)spec.Type);
            writer.Write(0);
            writer.Write(new[] { (byte)spec.Length, (byte)spec.Decimals });
            writer.Write(new byte[14]);
        }
        writer.Write((byte)0x0D);
        foreach (var record in records)
        {
            var deleted = record[0] == Deleted;
            writer.Write((byte)(deleted ? '*' : ' '));
            foreach (var (spec, value) in specs.Zip(deleted ? record.Skip(1) : record, (s, v) => (s, v)))
            {
                var text = value switch
                {
                    string s => s.PadRight(spec.Length),
                    IFormattable n => n.ToString("F" + spec.Decimals, CultureInfo.InvariantCulture),
                    _ => "",
                };
                writer.Write(encoding.GetBytes(text.PadLeft(spec.Length)));
            }
        }
        writer.Write((byte)0x1A);
    }
}
