// Stand-in for the DbfDataReader package (not served): reads the header, field descriptors and
// fixed-width records of a dBase III / FoxPro .DBF file, with only the members TalmeZo calls.
using System.Globalization;
using System.Text;

namespace DbfDataReader;

public class DbfDataReaderOptions
{
    /// <summary>
    /// Records whose deletion flag is '*' are passed over by Read.
    /// </summary>
    public bool SkipDeletedRecords { get; set; }
}

/// <summary>
/// Reads one table forward only. Character fields come back as strings, numeric and float fields
/// as decimal (blank ones as DBNull), any other field as its raw text.
/// </summary>
public class DbfDataReader : IDisposable
{
    // Language-driver byte (header offset 29) to Windows/DOS code page; unknown or 0 means 1250.
    private static readonly Dictionary<byte, int> CodePages = new()
    {
        [0x01] = 437, [0x02] = 850, [0x03] = 1252, [0x57] = 1252, [0x64] = 852, [0x65] = 866,
        [0x66] = 865, [0x6A] = 737, [0x6B] = 857, [0x7D] = 1255, [0x7E] = 1256,
        [0xC8] = 1250, [0xC9] = 1251, [0xCA] = 1254, [0xCB] = 1253,
    };

    private readonly BinaryReader _reader;
    private readonly DbfDataReaderOptions _options;
    private readonly Encoding _encoding;
    private readonly List<(string Name, char Type, int Offset, int Length)> _fields = new();
    private readonly int _recordCount;
    private readonly byte[] _record;
    private int _recordIndex;

    public DbfDataReader(string path, DbfDataReaderOptions options)
    {
        _options = options;
        _reader = new BinaryReader(File.OpenRead(path));
        var header = _reader.ReadBytes(32);
        _recordCount = BitConverter.ToInt32(header, 4);
        var headerLength = BitConverter.ToUInt16(header, 8);
        _record = new byte[BitConverter.ToUInt16(header, 10)];
        _encoding = Encoding.GetEncoding(CodePages.TryGetValue(header[29], out var codePage) ? codePage : 1250);

        // Descriptors follow in 32-byte blocks until the 0x0D terminator; offset 1 skips the
        // deletion flag that starts each record.
        var offset = 1;
        for (var descriptor = _reader.ReadBytes(32); descriptor.Length == 32 && descriptor[0] != 0x0D; descriptor = _reader.ReadBytes(32))
        {
            var name = Encoding.ASCII.GetString(descriptor, 0, 11).TrimEnd('\0', ' ');
            _fields.Add((name, (char)descriptor[11], offset, descriptor[16]));
            offset += descriptor[16];
        }
        _reader.BaseStream.Position = headerLength;
    }

    public int FieldCount => _fields.Count;

    public string GetName(int i) => _fields[i].Name;

    /// <summary>
    /// Moves to the next record; false at the end of the table or at the 0x1A end-of-file mark.
    /// </summary>
    public bool Read()
    {
        while (_recordIndex < _recordCount)
        {
            _recordIndex++;
            if (_reader.Read(_record, 0, _record.Length) < _record.Length || _record[0] == 0x1A) return false;
            if (!(_options.SkipDeletedRecords && _record[0] == '*')) return true;
        }
        return false;
    }

    public bool IsDBNull(int i) => GetValue(i) is DBNull;

    public object GetValue(int i)
    {
        var field = _fields[i];
        var text = _encoding.GetString(_record, field.Offset, field.Length);
        if (field.Type is not ('N' or 'F')) return text;
        text = text.Trim();
        return text.Length == 0 ? DBNull.Value : decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    public void Dispose() => _reader.Dispose();
}
