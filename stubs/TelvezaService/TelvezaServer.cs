// Stand-in for the Telveza e-invoicing API (the maker's own server, not available here). It serves
// on 127.0.0.1 the calls TalmeZo's TelvezaApiClient makes, reads every uploaded file as a UBL 2.1
// Invoice and keeps what it receives in memory, or in a folder so that a restart keeps it.
using System.Globalization;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using static System.FormattableString;

namespace TelvezaService;

/// <summary>
/// An invoice as list and invoice-details answer for it.
/// </summary>
public class InvoiceDetails
{
    public string? InvoiceStandard { get; set; }
    public int TelvezaStatus { get; set; }
    public long? UploadIndex { get; set; }
    public DateTime? AnafUploadedAt { get; set; }
    public long? DownloadIndex { get; set; }
    public string? AnafRequestErrorMessage { get; set; }
    public string? InvoiceNumber { get; set; }
    public DateTime? IssuedDate { get; set; }
    public string? SupplierName { get; set; }
    public string? SupplierCui { get; set; }
    public string? ClientName { get; set; }
    public string? ClientCui { get; set; }
    public string? TaxTotalCurrency { get; set; }
    public decimal TaxExclusiveAmount { get; set; }
    public decimal TaxInclusiveAmount { get; set; }
    public decimal? TaxTotalRonAmount { get; set; }
    public decimal TaxTotalAmount { get; set; }
    public string? TelvezaImportFileProcessingError { get; set; }
    public int TelvezaImportFileProcessingStatus { get; set; }
}

/// <summary>
/// One received file, with what was read from it.
/// </summary>
public class StoredInvoice
{
    public string FileUniqueId { get; set; } = "";
    public string BatchId { get; set; } = "";
    public string FileName { get; set; } = "";
    public byte[] Xml { get; set; } = [];
    public bool External { get; set; }
    public string? InvoiceTypeCode { get; set; }
    public InvoiceDetails Details { get; set; } = new();
}

/// <summary>
/// The stand-in service. Start it, and dispose of it to stop it.
/// </summary>
public sealed class TelvezaServer : IDisposable
{
    private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
    private static readonly XName InvoiceRoot = XName.Get("Invoice", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
    private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

    private readonly HttpListener _listener = new();
    private readonly string _keyId, _secret;
    private readonly string? _stateFile;
    private State _state = new();

    private class State
    {
        public long LastIndex { get; set; }
        public List<StoredInvoice> Invoices { get; set; } = [];
    }

    private class HttpError(int status, string message) : Exception(message)
    {
        public int Status { get; } = status;
    }

    private TelvezaServer(string keyId, string secret, string? stateFile) => (_keyId, _secret, _stateFile) = (keyId, secret, stateFile);

    /// <summary>
    /// Everything received so far, in order.
    /// </summary>
    public IReadOnlyList<StoredInvoice> Invoices => _state.Invoices;

    /// <summary>
    /// Starts serving on 127.0.0.1 at the port, accepting only the given key pair. With a folder,
    /// what was stored there before is loaded and every upload is saved there.
    /// </summary>
    public static TelvezaServer Start(int port, string keyId, string secret, string? folder = null)
    {
        var server = new TelvezaServer(keyId, secret, folder == null ? null : Path.Combine(Directory.CreateDirectory(folder).FullName, "telveza-stand-in.json"));
        if (File.Exists(server._stateFile))
        {
            server._state = JsonConvert.DeserializeObject<State>(File.ReadAllText(server._stateFile!)) ?? new();
        }
        server._listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        server._listener.Start();
        new Thread(server.Serve) { IsBackground = true }.Start();
        return server;
    }

    public void Dispose() => _listener.Close();

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = _listener.GetContext();
            }
            catch (Exception ex) when (ex is HttpListenerException or ObjectDisposedException)
            {
                // Disposed of.
                return;
            }
            (int Status, byte[] Body, string Type) answer;
            try
            {
                var (body, type) = Handle(ctx.Request);
                answer = (200, body, type);
            }
            catch (Exception ex)
            {
                answer = (ex is HttpError he ? he.Status : 500, Encoding.UTF8.GetBytes(ex.Message), "text/plain; charset=utf-8");
            }
            Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.PathAndQuery} -> {answer.Status}");
            try
            {
                ctx.Response.StatusCode = answer.Status;
                ctx.Response.ContentType = answer.Type;
                ctx.Response.ContentLength64 = answer.Body.Length;
                ctx.Response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException or IOException or ObjectDisposedException)
            {
                Console.WriteLine($"The answer could not be sent: {ex.Message}");
            }
        }
    }

    private (byte[] Body, string Type) Handle(HttpListenerRequest req)
    {
        if (req.Headers["API-Key-Id"] != _keyId || req.Headers["API-Key-Secret"] != _secret)
        {
            throw new HttpError(401, "Invalid API key");
        }
        var q = req.QueryString;
        switch ($"{req.HttpMethod} {req.Url.AbsolutePath}")
        {
            case "POST /QuickUpload/bulk-upload":
                return Json(Upload(ReadFiles(req), q["externalIndexes"]));
            case "GET /QuickIssuedInvoiceActions/list":
                var cui = Digits(q["Cui"]);
                var number = q["InvoiceNumber"];
                if (cui == "" || string.IsNullOrEmpty(number))
                {
                    throw new HttpError(400, "Cui and InvoiceNumber are required");
                }
                DateTime? day = DateTime.TryParse(q["InvoiceIssuedDate"], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var d) ? d.Date : null;
                return Json(_state.Invoices.Select(i => i.Details)
                    .Where(x => x.InvoiceNumber == number && Digits(x.SupplierCui) == cui && (day == null || x.IssuedDate == day)).ToList());
            case "GET /QuickIssuedInvoiceActions/invoice-details":
                return Json(Find(q["fileUniqueId"], false).Details);
            case "GET /QuickIssuedInvoiceActions/invoice-pdf-file":
                return (Pdf(Find(q["fileUniqueId"], true)), "application/pdf");
            case "GET /QuickIssuedInvoiceActions/invoice-anaf-archive":
                return (Zip(Find(q["fileUniqueId"], true)), "application/zip");
            default:
                throw new HttpError(404, "Not found");
        }
    }

    /// <summary>
    /// Stores every file under a new unique id; one that cannot be read as an invoice gets its
    /// error, processing status 9 and no indexes.
    /// </summary>
    private List<object> Upload(List<(string Name, byte[] Data)> files, string? externalIndexes)
    {
        if (files.Count == 0)
        {
            throw new HttpError(400, "No files were sent in the field \"files\"");
        }
        var external = (externalIndexes ?? "").Split([','], StringSplitOptions.RemoveEmptyEntries)
            .Select(s => int.TryParse(s, out var i) && i >= 0 && i < files.Count ? i : throw new HttpError(400, $"Invalid external index {s}")).ToList();
        var batchId = Guid.NewGuid().ToString();
        var answer = new List<object>();
        for (var i = 0; i < files.Count; i++)
        {
            var stored = new StoredInvoice { FileUniqueId = Guid.NewGuid().ToString(), BatchId = batchId, FileName = files[i].Name, Xml = files[i].Data, External = external.Contains(i) };
            try
            {
                Read(stored);
                stored.Details.TelvezaStatus = 2;
                stored.Details.UploadIndex = ++_state.LastIndex;
                stored.Details.DownloadIndex = ++_state.LastIndex;
                stored.Details.AnafUploadedAt = DateTime.Now;
            }
            catch (Exception ex)
            {
                stored.Details = new InvoiceDetails { TelvezaImportFileProcessingStatus = 9, TelvezaImportFileProcessingError = (ex is XmlException ? "Invalid XML: " : "") + ex.Message };
            }
            _state.Invoices.Add(stored);
            Console.WriteLine($"Received {stored.FileName}: {stored.Details.TelvezaImportFileProcessingError ?? $"invoice {stored.Details.InvoiceNumber}, type {stored.InvoiceTypeCode}"}");
            answer.Add(new { stored.FileName, Error = stored.Details.TelvezaImportFileProcessingError ?? "", BatchId = batchId, ImportEInvoiceFileUniqueId = stored.FileUniqueId });
        }
        if (_stateFile != null)
        {
            File.WriteAllText(_stateFile, JsonConvert.SerializeObject(_state));
        }
        return answer;
    }

    /// <summary>
    /// Fills the invoice's details from its UBL XML, or throws with the reason it cannot be read.
    /// </summary>
    private static void Read(StoredInvoice stored)
    {
        using var ms = new MemoryStream(stored.Xml);
        var root = XDocument.Load(ms).Root!;
        if (root.Name != InvoiceRoot)
        {
            throw new InvalidDataException($"The root element is {root.Name.LocalName}, not a UBL 2.1 Invoice");
        }
        string? Value(XElement? e, params string[] path) => path.Aggregate(e, (x, n) => x?.Element((n.StartsWith("cac:") ? Cac : Cbc) + n.Substring(4)))?.Value.Trim();
        string Required(string what, params string[] path) => Value(root, path) is { Length: > 0 } v ? v : throw new InvalidDataException($"The invoice has no {what}");
        decimal Amount(string what, string? text) => decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var a) ? a : throw new InvalidDataException($"The invoice's {what} is missing or not a number");
        XElement? Party(string role) => root.Element(Cac + role)?.Element(Cac + "Party");
        string? Cui(XElement? p) => Value(p, "cac:PartyTaxScheme", "cbc:CompanyID") ?? Value(p, "cac:PartyLegalEntity", "cbc:CompanyID");

        var currency = Required("currency", "cbc:DocumentCurrencyCode");
        var taxAmounts = root.Elements(Cac + "TaxTotal").Select(t => t.Element(Cbc + "TaxAmount")).OfType<XElement>().ToList();
        string? Tax(string cur) => taxAmounts.FirstOrDefault(t => (string?)t.Attribute("currencyID") == cur)?.Value;
        stored.InvoiceTypeCode = Required("type code", "cbc:InvoiceTypeCode");
        stored.Details = new InvoiceDetails
        {
            InvoiceStandard = "UBL",
            InvoiceNumber = Required("number", "cbc:ID"),
            IssuedDate = DateTime.TryParseExact(Required("issue date", "cbc:IssueDate"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date : throw new InvalidDataException("The invoice's issue date is not yyyy-MM-dd"),
            SupplierName = Value(Party("AccountingSupplierParty"), "cac:PartyLegalEntity", "cbc:RegistrationName") ?? throw new InvalidDataException("The invoice has no supplier name"),
            SupplierCui = Cui(Party("AccountingSupplierParty")) ?? throw new InvalidDataException("The invoice has no supplier CUI"),
            ClientName = Value(Party("AccountingCustomerParty"), "cac:PartyLegalEntity", "cbc:RegistrationName") ?? throw new InvalidDataException("The invoice has no buyer name"),
            ClientCui = Cui(Party("AccountingCustomerParty")) ?? "",
            TaxTotalCurrency = currency,
            TaxExclusiveAmount = Amount("amount without VAT", Value(root, "cac:LegalMonetaryTotal", "cbc:TaxExclusiveAmount")),
            TaxInclusiveAmount = Amount("amount with VAT", Value(root, "cac:LegalMonetaryTotal", "cbc:TaxInclusiveAmount")),
            TaxTotalAmount = Amount("VAT amount", Tax(currency) ?? taxAmounts.FirstOrDefault()?.Value),
            TaxTotalRonAmount = Tax("RON") is { } ron ? Amount("VAT amount in RON", ron) : null,
        };
    }

    /// <summary>
    /// The parts of a multipart/form-data body sent under the field "files", with their file names.
    /// </summary>
    private static List<(string Name, byte[] Data)> ReadFiles(HttpListenerRequest req)
    {
        var boundary = Regex.Match(req.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
        if (boundary == "")
        {
            throw new HttpError(400, "Expected a multipart/form-data body");
        }
        using var ms = new MemoryStream();
        req.InputStream.CopyTo(ms);
        // Latin-1 maps every byte to one char, so the parts can be cut as text and turned back into the same bytes.
        var files = new List<(string, byte[])>();
        foreach (var part in Latin1.GetString(ms.ToArray()).Split(["--" + boundary], StringSplitOptions.None).Skip(1))
        {
            var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            var head = split < 0 ? "" : part.Substring(0, split);
            if (!Regex.IsMatch(head, "; *name=\"?files\"?(;|\r|$)", RegexOptions.IgnoreCase))
            {
                continue;
            }
            // A name that is not ASCII comes either as raw UTF-8 or MIME-encoded (=?utf-8?B?...?=).
            var name = Encoding.UTF8.GetString(Latin1.GetBytes(Regex.Match(head, "filename=\"?([^\";\r\n]*)").Groups[1].Value));
            var mime = Regex.Match(name, @"^=\?utf-8\?B\?(.*)\?=$", RegexOptions.IgnoreCase);
            name = mime.Success ? Encoding.UTF8.GetString(Convert.FromBase64String(mime.Groups[1].Value)) : name;
            files.Add((name, Latin1.GetBytes(part.Substring(split + 4, part.Length - split - 6))));
        }
        return files;
    }

    private StoredInvoice Find(string? fileUniqueId, bool mustBeRead)
    {
        var stored = _state.Invoices.FirstOrDefault(i => i.FileUniqueId == fileUniqueId) ?? throw new HttpError(404, $"No file with unique id {fileUniqueId}");
        return !mustBeRead || stored.Details.TelvezaImportFileProcessingStatus != 9 ? stored
            : throw new HttpError(404, $"The file could not be processed: {stored.Details.TelvezaImportFileProcessingError}");
    }

    /// <summary>
    /// A one-page PDF listing the invoice's number, date, parties and totals.
    /// </summary>
    private static byte[] Pdf(StoredInvoice stored)
    {
        var d = stored.Details;
        string[] lines =
        [
            Invariant($"Invoice {d.InvoiceNumber} (type {stored.InvoiceTypeCode})"), Invariant($"Issue date: {d.IssuedDate:yyyy-MM-dd}"),
            $"Supplier: {d.SupplierName}, CUI {d.SupplierCui}", $"Buyer: {d.ClientName}, CUI {d.ClientCui}",
            Invariant($"Total without VAT: {d.TaxExclusiveAmount} {d.TaxTotalCurrency}"), Invariant($"VAT: {d.TaxTotalAmount} {d.TaxTotalCurrency}"),
            Invariant($"Total: {d.TaxInclusiveAmount} {d.TaxTotalCurrency}"), "", "Rendered by the Telveza stand-in",
        ];
        // Diacritics are dropped and only printable ASCII goes into the page, so character counts are byte offsets.
        var text = string.Concat(lines.Select(l => "(" + string.Concat(l.Normalize(NormalizationForm.FormD)
            .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
            .Select(c => c is '(' or ')' or '\\' ? "\\" + c : c is < ' ' or > '~' ? "?" : c.ToString())) + ") Tj T* "));
        var content = $"BT /F1 12 Tf 18 TL 50 790 Td {text}ET";
        string[] objects =
        [
            "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Length {content.Length} >>\nstream\n{content}\nendstream",
        ];
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }

    /// <summary>
    /// A ZIP archive holding the uploaded XML under its file name.
    /// </summary>
    private static byte[] Zip(StoredInvoice stored)
    {
        using var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        using (var entry = zip.CreateEntry(Path.GetFileName(stored.FileName)).Open())
        {
            entry.Write(stored.Xml, 0, stored.Xml.Length);
        }
        return ms.ToArray();
    }

    private static string Digits(string? s) => string.Concat((s ?? "").Where(char.IsDigit));

    private static (byte[], string) Json(object value) => (Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)), "application/json; charset=utf-8");
}
