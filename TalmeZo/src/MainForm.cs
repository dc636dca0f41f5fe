/*
 * Runs the main window's invoice pipeline. Invoice data comes from an Excel workbook, or from a
 * folder of DBF files that is first turned into an in-memory workbook; both sources go through one
 * shared reader. The reader fills a header grid with per-invoice line detail, then the user runs
 * company lookups for clients that are not natural persons, builds one XML file per invoice, and
 * either exports the files to disk or uploads them after a duplicate check. The loaded containers,
 * the processing outcome and the lookup results are instance state shared by these handlers, so
 * the steps must run in order. Each later step's button is enabled only when the step before it
 * succeeds, and a new load disables them again. Company details and connection credentials are
 * stored as JSON rows in the local SQLite AppSettings table, and picking source data stays
 * disabled until complete company details are loaded.
 */
using System.Diagnostics;
using System.Text;
using static TalmeZo.TelvezaApiClient;
using TalmeZo.DataAdapters.DbfAdapter;
using TalmeZo.DataAdapters.DbfAdapter.Models;
using TalmeZo.Properties;
using TalmeZo.WhatsNewForms;
using DevExpress.Utils;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Internal;
using ExcelInvoicesProcessor.Lib.Models;
using ExcelInvoicesProcessor.Lib.Outcomes;
using ExcelInvoicesProcessor.Lib.Repos;
using ExcelInvoicesProcessor.SqliteDb;
using ExcelInvoicesProcessor.SqliteDb.Entities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using OfficeOpenXml;
using Sentry;
using Velopack;

namespace TalmeZo;

public partial class MainForm : XtraForm
{
    /// <summary>
    /// Static field initializers run in textual order, so this field must stay above
    /// ExcelDataProcessor, which receives it in its constructor; moving it below would pass null.
    /// These instances are shared by every instance of the form.
    /// </summary>
    private static readonly IDataValidator DataValidator = new DataValidator();

    private static readonly IExcelDataExtractor ExcelDataExtractor = new ExcelDataExtractor();

    private static readonly IExcelDataProcessor ExcelDataProcessor = new ExcelDataProcessor(DataValidator);

    /// <summary>
    /// The lookup chain is built from a detail repository and a company-information query service;
    /// callers pass the SQLite connection string separately to ProcessCuiAsync.
    /// </summary>
    private static readonly IAnafCuiQueryProcessor AnafCuiQueryProcessor =
        new AnafCuiQueryProcessor(new AnafCuiQueryService(new AnafCuiDetailRepo(), new AnafCompanyInformationQueryService()));

    /// <summary>
    /// Used once per container in the build step to combine the extracted invoice, the supplier
    /// details and the lookup results into an invoice model.
    /// </summary>
    private static readonly IUblDataMapper UblDataMapper = new UblDataMapper();

    /// <summary>
    /// Loaded from the SupplierDetails setting on load and replaced after a successful save in the
    /// company dialog; null means no details, which stops the lookup and build steps.
    /// </summary>
    private SupplierDetailsFormModel? _supplierDetails;
    /// <summary>
    /// The last processed outcome; the load summary and the warnings read its failed and processed
    /// lists.
    /// </summary>
    private ProcessedExcelExtractedDataOutcome? _excelOutcome;
    /// <summary>
    /// Holds one container per successfully processed invoice and is rebuilt on each load. The
    /// build step stores the mapping outcome, the XML bytes and a JSON snapshot on each entry, and
    /// the export and upload steps read them from there.
    /// </summary>
    private List<UblMappingContainer> _mappingData = new();
    /// <summary>
    /// Filled by the lookup step and passed to the mapper for every invoice; it is an empty list
    /// when no client needs a lookup.
    /// </summary>
    private List<AnafCuiDetailsOutcome> _anafCuiDetailsOutcomes = new();

    private IOverlaySplashScreenHandle _handle;

    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Covers the form with a DevExpress overlay and returns the handle that CloseProgressPanel
    /// needs to remove it.
    /// </summary>
    private IOverlaySplashScreenHandle ShowProgressPanel()
    {
        return SplashScreenManager.ShowOverlayForm(this);
    }

    private void CloseProgressPanel(IOverlaySplashScreenHandle handle)
    {
        // A null handle is ignored, so callers can pass a handle that was never opened.
        if (handle is not null) SplashScreenManager.CloseOverlayForm(handle);
    }

    /// <summary>
    /// Both the Excel path and the DBF path call this. It extracts rows from the stream, processes
    /// them with the given decimal settings, rebuilds the grids and _mappingData, shows warnings
    /// and a summary, and resets the pipeline buttons. If extraction fails or finds no data it
    /// returns early, and the previous load's state and grids stay as they were.
    /// </summary>
    private async Task ReadExcelFileAsync(Stream excelFileStream, int priceDecimalPlaces, int maxPriceDecimalPlaces, int roundedPriceDecimalPlaces)
    {
        // The extractor gets a name built from the current Unix seconds with an .xls extension,
        // not the picked file's name; the content comes from the stream.
        var extractionOutcome = await ExcelDataExtractor.ExtractData($"{DateTimeOffset.Now.ToUnixTimeSeconds()}.xls", excelFileStream);

        if (!extractionOutcome.IsSuccessful)
        {
            // Each extraction error goes on its own line below the heading.
            XtraMessageBox.Show("Could not extract data from Excel file:\r\n\r\n" + string.Join("\r\n", extractionOutcome.Errors));

            return;
        }

        if (extractionOutcome.ExcelExtractedData.Count == 0)
        {
            XtraMessageBox.Show("No data could be found in the selected file.");

            return;
        }

        // The decimal-place arguments are passed through unchanged. The outcome splits invoices
        // into a processed list and a failed list, and only processed invoices reach the grids and
        // containers.
        var processedDataOutcome = ExcelDataProcessor.ProcessExcelData(extractionOutcome, priceDecimalPlaces, maxPriceDecimalPlaces, roundedPriceDecimalPlaces);

        var list = new List<InvoiceHeaderGridItem>();

        // The list is replaced only here, after both early returns, so a failed or empty read
        // keeps the previous containers; the initial capacity is the processed count.
        _mappingData = new(processedDataOutcome.ProcessedExcelExtractedData.Count);

        var rowsAdded = 0;

        foreach (var dataItem in processedDataOutcome.ProcessedExcelExtractedData)
        {
            // One container per processed invoice keeps both the original and the sanitized source
            // name next to the extracted data.
            var mappingData = new UblMappingContainer
            {
                FileName = processedDataOutcome.FileName,
                SanitizedFileName = processedDataOutcome.SanitizedFileName,
                ExcelExtractedData = dataItem
            };

            // Example: sanitized name "sales.xlsx", client Cui 123456 and invoice "A-7" give
            // "sales_123456_A-7.xml"; the JSON name differs only in its extension. The export step
            // rebuilds its file names from the same parts.
            mappingData.XmlFileName = $"{Path.GetFileNameWithoutExtension(mappingData.SanitizedFileName)}_{mappingData.ExcelExtractedData.InvoiceClientData.Cui}_{mappingData.ExcelExtractedData.InvoiceData.HeaderData.InvoiceNumber}.xml";
            mappingData.JsonFileName = $"{Path.GetFileNameWithoutExtension(mappingData.SanitizedFileName)}_{mappingData.ExcelExtractedData.InvoiceClientData.Cui}_{mappingData.ExcelExtractedData.InvoiceData.HeaderData.InvoiceNumber}.json";

            // Cui shows the numeric Cui for a domestic legal entity. External or natural-person
            // clients show OriginalCui with a leading "ext_" removed, so "ext_DE999" becomes
            // "DE999". ClientAddress joins the non-blank parts with "; ": country "RO", a blank
            // county, city "Cluj" and street "X 1" become "RO; Cluj; X 1". A missing type code
            // falls back to "380".
            var headerItem = new InvoiceHeaderGridItem
            {
                InvoiceNumber = dataItem.InvoiceData.HeaderData.InvoiceNumber,
                InvoiceTypeCode = dataItem.InvoiceData.HeaderData.InvoiceTypeCode ?? "380",
                IsExternal = dataItem.InvoiceClientData.IsExternal,
                InvoiceIssuedDate = dataItem.InvoiceData.HeaderData.InvoiceIssuedDate,
                InvoiceDueDate = dataItem.InvoiceData.HeaderData.InvoiceDueDate,
                TotalWithoutVatValue = dataItem.InvoiceData.FooterData.TotalWithoutVatValue,
                TotalVatValue = dataItem.InvoiceData.FooterData.TotalVatValue,
                TotalValue = dataItem.InvoiceData.FooterData.TotalValue,
                ClientName = dataItem.InvoiceClientData.ClientName,
                ClientCode = dataItem.InvoiceClientData.ClientCode,
                ClientAddress = string.Join("; ",
                    new[]
                    {
                        dataItem.InvoiceClientData.ClientAddressCountryCode, dataItem.InvoiceClientData.ClientAddressCountyCode, dataItem.InvoiceClientData.ClientAddressCity, dataItem.InvoiceClientData.ClientAddressStreet
                    }.Where(x => !string.IsNullOrWhiteSpace(x))),
                NrRegCom = dataItem.InvoiceClientData.NrRegCom,
                OriginalCui = dataItem.InvoiceClientData.OriginalCui,
                Cui = !dataItem.InvoiceClientData.IsExternal && dataItem.InvoiceClientData.IsNaturalPerson == false ? dataItem.InvoiceClientData.Cui.ToString() : dataItem.InvoiceClientData.OriginalCui.StartsWith("ext_") ? dataItem.InvoiceClientData.OriginalCui.Substring(4) : dataItem.InvoiceClientData.OriginalCui
            };

            // Each line becomes a flat row that repeats the header and client fields, so one row
            // holds everything the lines grid and the parsed-data export show.
            foreach (var lineItem in dataItem.InvoiceLines)
            {
                // Unlike the header item, Cui here is the raw Cui value, not the display form
                // built above.
                var row = new FormGridItem
                {
                    InvoiceNumber = dataItem.InvoiceData.HeaderData.InvoiceNumber,
                    InvoiceTypeCode = dataItem.InvoiceData.HeaderData.InvoiceTypeCode ?? "380",
                    InvoiceIssuedDate = dataItem.InvoiceData.HeaderData.InvoiceIssuedDate,
                    InvoiceDueDate = dataItem.InvoiceData.HeaderData.InvoiceDueDate,
                    InvoiceBuyerReference = dataItem.InvoiceData.HeaderData.BuyerReference,
                    TotalWithoutVatValue = dataItem.InvoiceData.FooterData.TotalWithoutVatValue,
                    TotalVatValue = dataItem.InvoiceData.FooterData.TotalVatValue,
                    TotalValue = dataItem.InvoiceData.FooterData.TotalValue,
                    ClientName = dataItem.InvoiceClientData.ClientName,
                    ClientCode = dataItem.InvoiceClientData.ClientCode,
                    NrRegCom = dataItem.InvoiceClientData.NrRegCom,
                    OriginalCui = dataItem.InvoiceClientData.OriginalCui,
                    Cui = dataItem.InvoiceClientData.Cui,
                    LineNumber = lineItem.LineNumber,
                    ProductName = lineItem.ProductName,
                    ProductCode = lineItem.ProductCode,
                    ProductStandardCode = lineItem.ProductStandardCode,
                    Quantity = lineItem.Quantity,
                    MeasurementUnit = lineItem.MeasurementUnit,
                    OriginalPricePerUnit = lineItem.OriginalPricePerUnit,
                    RonPricePerUnit = lineItem.RonPricePerUnit,
                    CurrencyCode = lineItem.CurrencyCode,
                    CurrencyRate = lineItem.CurrencyRate,
                    VatPercent = lineItem.VatPercent,
                    OriginalTotalWithoutVatValue = lineItem.OriginalTotalWithoutVatValue,
                    RonTotalWithoutVatValue = lineItem.RonTotalWithoutVatValue,
                    OriginalVatValue = lineItem.OriginalVatValue,
                    OriginalTotalValue = lineItem.OriginalTotalValue
                };

                // The same row object is added to the header item's lines, which the lines grid
                // shows, and to the container's FormGridItems, which the upload step reads for the
                // invoice number and date.
                headerItem.InvoiceLines.Add(row);

                mappingData.FormGridItems.Add(row);

                // Counts lines across all invoices for the summary message.
                ++rowsAdded;
            }
            
            _mappingData.Add(mappingData);

            list.Add(headerItem);
        }

        // Assigned after the loop, so the warnings below read the outcome that matches the grids.
        _excelOutcome = processedDataOutcome;

        // The list is bound to the error grid before it is filled; the ResetBindings call further
        // down refreshes the grid once the failed rows are added.
        var errorRows = new List<FormErrorGridItem>();

        formErrorGridItemBindingSource.DataSource = errorRows;

        // Selects the invoices tab and locks the errors tab; the errors tab is enabled again below
        // only when there are failures.
        tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;

        // Hide the errors tab
        layoutControlGroup2.PageEnabled = false;

        // Example: 4 invoices with 11 lines in total give "4 invoices (with 11 lines) were found
        // inside the selected file."
        var sb = new StringBuilder($"{processedDataOutcome.ProcessedExcelExtractedData.Count} invoices (with {rowsAdded} lines) were found inside the selected file.");

        // A positive ExtraLines value means the workbook has more lines than were loaded; the
        // message explains that reading stops at the first empty cell in the first column.
        if (extractionOutcome.ExtraLines > 0)
        {
            sb.AppendLine();
            sb.AppendLine($"There are {extractionOutcome.ExtraLines} lines in the Excel file while only {extractionOutcome.ExcelExtractedData.Count} were loaded!");
            sb.AppendLine("The loading process stops when it reaches the first empty cell in the first column of the file.");
        }

        // The summary lists failures, and the line count is summed from whatever lines each failed
        // invoice carries.
        if (_excelOutcome.FailedExcelExtractedData.Count > 0)
        {
            sb.AppendLine();
            sb.AppendLine($"{_excelOutcome.FailedExcelExtractedData.Count} invoices (with about {_excelOutcome.FailedExcelExtractedData.Sum(x => x.InvoiceLines.Count)} lines) have invalid data (all of them can be seen in the 'Import data errors' tab):");

            // Only the first ten failures are listed in the message box, so it stays readable.
            foreach (var failOutcome in _excelOutcome.FailedExcelExtractedData.Take(10))
            {
                // The null-conditional operators let a failure without invoice or header data
                // still produce a line, with empty number and date parts.
                var failDetail = $"{failOutcome.InvoiceData?.HeaderData?.InvoiceNumber} / {failOutcome.InvoiceData?.HeaderData?.InvoiceIssuedDate:dd.MM.yyyy}: {failOutcome.Exception.Message}";

                sb.AppendLine($" - {failDetail}");
            }

            // Example: 13 failures list ten and end with "...and 3 more."
            if (_excelOutcome.FailedExcelExtractedData.Count > 10) sb.Append($"...and {_excelOutcome.FailedExcelExtractedData.Count - 10} more.");

            // Every failure, not only the first ten, goes into the error grid.
            errorRows.AddRange(_excelOutcome.FailedExcelExtractedData.Select(fail => new FormErrorGridItem
            {
                ErrorMessage = $"{fail.InvoiceData?.HeaderData?.InvoiceNumber} / {fail.InvoiceData?.HeaderData?.InvoiceIssuedDate:dd.MM.yyyy}: {fail.Exception.Message}"
            }));
        }

        // The warnings run only when at least one invoice was processed. Each one is a separate
        // modal box that appears when its condition holds, and none of them blocks the load.
        if (_excelOutcome.ProcessedExcelExtractedData.Count > 0)
        {
            // A blank country code does not warn; only a non-blank code other than "RO" does.
            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => !string.IsNullOrWhiteSpace(x.InvoiceClientData.ClientAddressCountryCode) && x.InvoiceClientData.ClientAddressCountryCode != "RO"))
            {
                XtraMessageBox.Show(this, "Notice that some invoices have the client country code set to a country other than Romania. Make sure that this is your intention, and not an incorrect column data placement (e.g. GR is the code Greece but also the Gorj county in Romania)");
            }
            
            // The warning fires if any processed invoice header has type code 381.
            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceData.HeaderData.InvoiceTypeCode == "381"))
            {
                XtraMessageBox.Show(this, "Notice that some documents have the type code 381. These will be reported as reversal invoices (values subtracted instead of added)!");
            }
            
            // IsExternal comes from the client data; the message tells the user that the "ext_"
            // prefix is what marks such invoices.
            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceClientData.IsExternal))
            {
                XtraMessageBox.Show(this, "Notice that some documents have the 'ext_' prefix on the VAT number for the client, which will mark them as EXTERNAL (i.e. not delivered by ANAF) invoices. Make sure you want to upload them this way!");
            }

            // The comparison is >= 10, so a rate of exactly 10 warns, while 4.97 does not.
            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceLines.Any(l => l.CurrencyRate >= 10)))
            {
                XtraMessageBox.Show(this, "Notice that some invoice lines have a currency rate larger than 10. Make sure that this is correct and not a by-product of incorrect data extraction from Excel!");
            }

            // The issue date splits the check at 1 August 2025. On or after that date, any rate
            // outside 0/11/21 warns. Before it, only the rates 11 or 21 warn.
            decimal[] postAug25VatRates = [0, 11, 21];

            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceData.HeaderData.InvoiceIssuedDate >= new DateTime(2025, 8, 1) && x.InvoiceLines.Any(l => !postAug25VatRates.Contains(l.VatPercent))))
            {
                XtraMessageBox.Show(this, "Notice that some invoice lines for invoices issued AFTER 1st of August 2025 have VAT percentages other than 21% / 11% / 0%. Make sure that this is expected (e.g. for returns on sales before the VAT rate change).");
            }
            
            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceData.HeaderData.InvoiceIssuedDate < new DateTime(2025, 8, 1) && x.InvoiceLines.Any(l => l.VatPercent is 11 or 21)))
            {
                XtraMessageBox.Show(this, "Notice that some invoice lines for invoices issued BEFORE 1st of August 2025 have VAT percentages of either 21% or 11%. This is probably an error, make sure your input data is correct!");
            }

            // Example: a line at 19% after the cutoff triggers only the first date check, because
            // 19 is in this list; a line at 15% triggers the unknown-rate check, and after the
            // cutoff the first date check as well.
            decimal[] knownVatRates = [0, 5, 9, 11, 19, 20, 21, 24];

            if (_excelOutcome.ProcessedExcelExtractedData.Any(x => x.InvoiceLines.Any(l => !knownVatRates.Contains(l.VatPercent))))
            {
                XtraMessageBox.Show(this, "Notice that some invoice lines have UNKNOWN VAT percentages (not any of 24% / 20% / 21% / 19% / 11% / 9% / 5% / 0%). This is probably an error, make sure your input data is correct!");
            }
        }

        // Clears the lines grid; FocusedRowChanged fills it again when a header row gets focus.
        formGridItemBindingSource.DataSource = new List<FormGridItem>();

        // Set the title so that it contains the number of invoices
        layoutControlGroup1.Text = $"Import data invoices ({list.Count})";

        // The errors tab becomes clickable only when there is at least one failed invoice.
        if (errorRows.Count > 0)
        {
            // Enable the errors tab
            layoutControlGroup2.PageEnabled = true;
        }

        // The tab title always shows the error count, including 0.
        layoutControlGroup2.Text = $"Import data errors ({errorRows.Count})";

        // Refreshes the error grid, which was bound before its rows were added.
        formErrorGridItemBindingSource.ResetBindings(false);

        // The summary is shown before the header grid is bound, so the grid updates after the user
        // closes the box.
        XtraMessageBox.Show(new XtraMessageBoxArgs
        {
            Caption = "Processing result",
            Text = sb.ToString()
        });

        invoiceHeaderGridItemBindingSource.DataSource = list;

        // Because a missing type becomes "380" above, loads that have only default-type invoices
        // hide the Type column.
        if (list.Any(l => !string.IsNullOrWhiteSpace(l.InvoiceTypeCode) && l.InvoiceTypeCode != "380"))
        {
            colInvoiceTypeCode.Visible = true;
        }
        else
        {
            colInvoiceTypeCode.Visible = false;
        }

        // The Ext? column appears only when at least one invoice is external.
        if (list.Any(l => l.IsExternal))
        {
            colIsExternal.Visible = true;
        }
        else
        {
            colIsExternal.Visible = false;
        }

        // The pipeline restarts on every load: the lookup step is enabled only when there is
        // processed data, and the build, XML export and upload steps must run again on the new
        // data.
        _retrieveAnafData.Enabled = _excelOutcome.ProcessedExcelExtractedData.Count > 0;
        _buildXmlData.Enabled = false;
        _exportXmlData.Enabled = false;
        _uploadToTelveza.Enabled = false;
        _exportParsedData.Enabled = true;

        // Fits the column to its content but caps it at 300 pixels so long names do not widen the
        // grid without limit.
        colClientName.Width = Math.Min(colClientName.GetBestWidth(), 300);
        colProductName.Width = Math.Min(colProductName.GetBestWidth(), 300);
    }

    /// <summary>
    /// Reads the three price-decimal settings, with defaults, then opens the picked file read-only
    /// and passes it to ReadExcelFileAsync.
    /// </summary>
    private async void _pickExcelFile_Click(object sender, EventArgs e)
    {
        try
        {
            // Disables the whole form while the handler runs; the finally block re-enables it on
            // every exit, including a cancelled dialog.
            Enabled = false;
            UseWaitCursor = true;

            using var ofd = new XtraOpenFileDialog();

            ofd.Filter = "Excel Workbook (*.xls;*.xlsx)|*.xls;*.xlsx";
            ofd.Title = "Choose import file";

            ofd.CheckFileExists = true;

            if (ofd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var fileName = ofd.FileName;

            int priceDecimalPlaces;
            int maxPriceDecimalPlaces;
            int ronPriceDecimalPlaces;

            // Each setting is an AppSettings row keyed by name. A missing row gives null, so
            // TryParse fails and the default applies: 6 and 7 places, and for the rounded RON
            // places 3 when the checkbox is ticked, otherwise 4. A stored rounded-places value
            // takes precedence over the checkbox.
            await using (var ctx = new SqliteDbContext(Program.SqliteConnString))
            {
                var rtdPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "ExcelPriceDecimalPlaces");
                var rtdMaxPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "ExcelMaxPriceDecimalPlaces");
                var rtdRonPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "ExcelRoundedPriceDecimalPlaces");

                if (!int.TryParse(rtdPriceDecimalsSetting?.SettingValue, out priceDecimalPlaces)) priceDecimalPlaces = 6;
                if (!int.TryParse(rtdMaxPriceDecimalsSetting?.SettingValue, out maxPriceDecimalPlaces)) maxPriceDecimalPlaces = 7;
                if (!int.TryParse(rtdRonPriceDecimalsSetting?.SettingValue, out ronPriceDecimalPlaces))
                {
                    ronPriceDecimalPlaces = _roundCalculatedRon3Decimals.Checked ? 3 : 4;
                }
            }

            // FileShare.ReadWrite lets the file open even while another process has it open for
            // writing; the stream is disposed when the handler's scope ends.
            using var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            await ReadExcelFileAsync(fileStream, priceDecimalPlaces, maxPriceDecimalPlaces, ronPriceDecimalPlaces);

            // The label is set even when ReadExcelFileAsync reported an extraction error or empty
            // data and returned early.
            sourceDataPath.Text = $"Data source: {fileName} (Excel)";
        }
        catch (Exception ex)
        {
            // The exception is sent to Sentry, and the returned event ID is shown so the user can
            // quote it.
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Looks up company data for every client that is not a natural person and stores the results
    /// for the build step. The build step is enabled unless supplier details are missing or a
    /// looked-up company has a status starting with "RADIA".
    /// </summary>
    private async void _retrieveAnafData_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            // The overlay covers the form during the lookup. QueueCloseUpAction shows its message
            // only after the overlay closes, so the overlay never hides the message box.
            using (var handle = SplashScreenManager.ShowOverlayForm(this))
            {
                // Returning inside the using block closes the overlay and leaves the build step
                // disabled.
                if (_supplierDetails == null)
                {
                    handle.QueueCloseUpAction(() => XtraMessageBox.Show("The company details are not yet set. You will have to set the company details before being able to upload the invoices."));

                    return;
                }

                // Natural persons are excluded; the list can hold the same Cui more than once, and
                // duplicates are removed at the call.
                var cuiList = _mappingData.Where(x => !x.ExcelExtractedData.InvoiceClientData.IsNaturalPerson).Select(x => x.ExcelExtractedData.InvoiceClientData.Cui).ToList();

                // When no client needs a lookup, the results become an empty list and the build
                // step is enabled at once.
                if (cuiList.Count == 0)
                {
                    this._anafCuiDetailsOutcomes = new List<AnafCuiDetailsOutcome>();

                    _buildXmlData.Enabled = true;

                    return;
                }

                // Example: three invoices to Cui 100 and one to Cui 200 query [100, 200].
                this._anafCuiDetailsOutcomes = await AnafCuiQueryProcessor.ProcessCuiAsync(cuiList.Distinct().ToList(), Program.SqliteConnString);

                var struckCompanies = new List<(string cui, string status)>();

                foreach (var outcome in _anafCuiDetailsOutcomes)
                {
                    // The status is trimmed and compared case-insensitively as a prefix; a null
                    // status is skipped.
                    if (outcome.RegistrationStatus != null && outcome.RegistrationStatus.Trim().StartsWith("RADIA", StringComparison.InvariantCultureIgnoreCase))
                    {
                        struckCompanies.Add((outcome.Cui.ToString(), outcome.RegistrationStatus));
                    }
                }

                // Any match blocks the build step. The results stay stored in
                // _anafCuiDetailsOutcomes, but the user has to fix the source data and reload.
                if (struckCompanies.Count > 0)
                {
                    handle.QueueCloseUpAction(() => XtraMessageBox.Show($"The following companies have invalid registration statuses and the invoices issued to them will be rejected, so they should be removed from the import file:\r\n{string.Join("\r\n", struckCompanies.Select(c => $"{c.cui}: {c.status}"))}"));

                    return;
                }
            }

            _buildXmlData.Enabled = true;
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            
            // The maintenance exception gets a specific retry message; it is still reported to
            // Sentry first.
            if (ex is ExcelInvoicesProcessor.Lib.CustomExceptions.AnafWebserviceMaintenanceException)
            {
                XtraMessageBox.Show($"The ANAF (National Tax Authority) webservice for retrieving company information is not working properly at this time. Please retry this operation later! (ID {sentryId})");

                return;
            }
            
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Maps each container to an invoice model and generates its XML. The mapping outcome, the XML
    /// bytes and a JSON snapshot are stored on the container, and export and upload are enabled
    /// only after every container succeeds.
    /// </summary>
    private async void _buildXmlData_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            // Stops before any mapping if supplier details are missing; the finally block still
            // re-enables the form.
            if (_supplierDetails == null)
            {
                XtraMessageBox.Show($"The company details are not yet set. You will have to set the company details before being able to upload the invoices.");

                return;
            }

            // One generator is reused for all invoices in this run.
            var ublGenerator = new UblGenerator();

            // For each invoice the line currencies are upper-cased, with blanks read as "RON", and
            // made distinct. The warning shows only when exactly one currency remains and it is
            // not RON. Example: "eur" and "EUR" give ["EUR"] and warn; "EUR" and "" give two
            // entries and do not.
            if (_mappingData.Any(md => md.ExcelExtractedData.InvoiceLines.Select(x => (string.IsNullOrWhiteSpace(x.InvoiceCurrency) ? "RON" : x.InvoiceCurrency).ToUpperInvariant()).Distinct().ToList() is { Count: 1 } currenciesList && currenciesList[0] != "RON"))
            {
                XtraMessageBox.Show(this, $"Notice that some invoices have been identified as requiring reporting in a currency other than RON. Make sure that this is your intention, as this is usually an edge case.\r\n\r\nIf you simply want the conversion from another currency to RON to be performed automatically, leave the 'Invoice currency' field empty or set its value to 'RON'.");
            }
            
            foreach (var processedOutcome in _mappingData)
            {
                // A fresh SupplierDetails is copied from the form model for each invoice, and
                // every invoice gets the same lookup results.
                var mappingOutcome = UblDataMapper.MapData(
                    processedOutcome.ExcelExtractedData,
                    new SupplierDetails
                    {
                        FiscalCode = _supplierDetails.FiscalCode,
                        OrganizationName = _supplierDetails.OrganizationName,
                        CountryCode = _supplierDetails.CountryCode,
                        AddressCountrySubentity = _supplierDetails.AddressCountrySubentity,
                        AddressCityName = _supplierDetails.AddressCityName,
                        AddressStreetName = _supplierDetails.AddressStreetName,
                        TradeRegistryCode = _supplierDetails.TradeRegistryCode,
                        SocialCapital = _supplierDetails.SocialCapital,
                        OtherLegalInformation = _supplierDetails.OtherLegalInformation,
                        BankAccount = _supplierDetails.BankAccount,
                        BankName = _supplierDetails.BankName,
                        ContactPerson = _supplierDetails.ContactPerson,
                        ContactEmail = _supplierDetails.ContactEmail
                    },
                    _anafCuiDetailsOutcomes
                );

                byte[] generatedXml;

                // A generation failure stops the whole loop and returns before the buttons below
                // are enabled. Containers already handled keep their new XML; later ones keep what
                // they held before.
                try
                {
                    generatedXml = await ublGenerator.GenerateInvoiceXmlContent(mappingOutcome.Invoice);
                }
                catch (Exception ex)
                {
                    var sentryId = SentrySdk.CaptureException(ex);
                    // The message names the failing invoice by the ID on the mapped invoice.
                    XtraMessageBox.Show($"Error generating XML for invoice {mappingOutcome.Invoice.ID.Value}: {ex}\r\nError ID: {sentryId}");

                    return;
                }

                // The fields are stored only after generation succeeds, so a container never holds
                // a mapping outcome without its XML.
                processedOutcome.UblMappingOutcome = mappingOutcome;
                processedOutcome.GeneratedXml = generatedXml;
                // The JSON is serialized after this run's mapping outcome and XML are stored on the
                // container, so it matches the XML that is exported beside it.
                processedOutcome.JsonExport = JsonConvert.SerializeObject(processedOutcome, Newtonsoft.Json.Formatting.Indented);
            }

            // The XML export and the upload both read what this loop stored, which is why they
            // open only here.
            _exportXmlData.Enabled = true;
            _uploadToTelveza.Enabled = true;
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Writes each container's JSON snapshot and XML into a new timestamped subfolder of the chosen
    /// folder, then opens that subfolder in Explorer.
    /// </summary>
    private async void _exportXmlData_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            using var fsd = new XtraFolderBrowserDialog();

            fsd.Title = "Choose a path for the generated XML files";
            fsd.ShowNewFolderButton = true;

            if (fsd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The subfolder name uses the pattern yyyy_MM_dd__HH_mm_ss, so separate exports land
            // in separate folders unless they happen in the same second.
            var outPath = Path.Combine(fsd.SelectedPath, $"Telveza_Export__{DateTime.Now:yyyy_MM_dd__HH_mm_ss}");

            Directory.CreateDirectory(outPath);

            foreach (var outcome in _mappingData)
            {
                // The name is rebuilt from the same parts as at load time, then diacritics are
                // removed and the result is passed through SanitizeString. The XML file takes the
                // same stem, so each pair matches, such as "sales_123456_A-7.json" and
                // "sales_123456_A-7.xml".
                var jsonEntryPath = $"{Path.GetFileNameWithoutExtension(outcome.SanitizedFileName)}_{outcome.ExcelExtractedData.InvoiceClientData.Cui}_{outcome.ExcelExtractedData.InvoiceData.HeaderData.InvoiceNumber}.json";

                jsonEntryPath = StringProcessor.RemoveDiacritics(jsonEntryPath);
                jsonEntryPath = StringProcessor.SanitizeString(jsonEntryPath);

                var jsonOutFilePath = Path.Combine(outPath, jsonEntryPath);

                // JsonExport and GeneratedXml come from the build step, which the button order
                // requires to run first.
                await File.WriteAllTextAsync(jsonOutFilePath, outcome.JsonExport);

                var xmlFileName = Path.GetFileNameWithoutExtension(jsonOutFilePath) + ".xml";
                var xmlOutFilePath = Path.Combine(outPath, xmlFileName);

                await File.WriteAllBytesAsync(xmlOutFilePath, outcome.GeneratedXml);
            }

            try
            {
                // If Explorer cannot be opened the error is ignored, because the files have
                // already been written.
                Process.Start("explorer.exe", "/open, " + outPath);
            }
            catch
            {
                // ignored
            }
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    private void _showDatabaseFile_Click(object sender, EventArgs e)
    {
        try
        {
            // The "/select, " argument opens Explorer with the database file highlighted.
            Process.Start("explorer.exe", "/select, " + Program.SqliteFilePath);
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
    }

    /// <summary>
    /// Runs after the form first appears. It restores the rounding checkbox, checks for an update
    /// when the app is installed, and shows the what's-new dialog until the user dismisses it.
    /// </summary>
    private async void MainForm_Shown(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            // Setting Checked can raise CheckedChanged, which saves the same value back to the
            // settings.
            _roundCalculatedRon3Decimals.Checked = Settings.Default.RoundRonPrice3Decimals;

            // See https://docs.velopack.io/usage/update-checking#net
            var um = new UpdateManager("https://updates.example/desktop-uploader");

            // IsInstalled is false when the app does not run from an installed copy, and the
            // update check is then skipped.
            if (um.IsInstalled)
            {
                var newVersion = await um.CheckForUpdatesAsync();

                if (newVersion is not null)
                {
                    var msg = $"An update is available (version {newVersion.TargetFullRelease.Version}). Do you want to perform the update now?";
                    
                    // After 5000 ms the box picks the default button, Yes at index 0, on its own
                    // and shows the countdown on that button.
                    var optDlgArgs = new XtraMessageBoxArgs
                    {
                        Caption = "App update available",
                        Text = msg,
                        Buttons = [DialogResult.Yes, DialogResult.No],
                        DefaultButtonIndex = 0,
                        AutoCloseOptions = new AutoCloseOptions
                        {
                            Delay = 5000,
                            ShowTimerOnDefaultButton = true
                        }
                    };

                    if (XtraMessageBox.Show(optDlgArgs) == DialogResult.Yes)
                    {
                        await um.DownloadUpdatesAsync(newVersion);
                        // ApplyUpdatesAndRestart restarts the application; the return keeps the
                        // what's-new dialog from opening.
                        um.ApplyUpdatesAndRestart(newVersion);

                        return;
                    }
                }
            }
            
            // The dialog stays hidden once the stored value reaches this constant.
            if (Settings.Default.LatestDismissedWhatsNew >= 202611191600)
            {
                return;
            }

            using var wnf = new WhatsNewForm();
            wnf.ShowDialog(this);
            
            // The form sets Tag to true to mark a dismissal. Only then is the constant stored, so
            // closing the dialog any other way shows it again on the next start.
            if (wnf.Tag is true)
            {
                Settings.Default.LatestDismissedWhatsNew = 202611191600;
                Settings.Default.Save();
            }
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Available updates could not be checked. Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Step 3. It confirms the credentials, checks each invoice for duplicates on Telveza, lets
    /// the user decide about duplicates, and uploads the rest.
    /// </summary>
    private async void _uploadToTelveza_Click(object sender, EventArgs e)
    {
        // Declared before the try so the catch's Sentry scope callback can read it; it is set only
        // when credentials are saved during this run.
        string? apiKeyUsed = null;

        try
        {
            Enabled = false;
            UseWaitCursor = true;

            await using var ctx = new SqliteDbContext(Program.SqliteConnString);

            // Credentials are stored as one JSON row; malformed JSON is ignored and treated as if
            // no credentials were stored.
            var dbCredentials = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "TelvezaApiCredentials");

            TelvezaApiCredentialsAppSetting? dbSettingCredentials = null;

            if (dbCredentials?.SettingValue != null)
            {
                try
                {
                    dbSettingCredentials = JsonConvert.DeserializeObject<TelvezaApiCredentialsAppSetting>(dbCredentials.SettingValue);
                }
                catch
                {
                    // Ignored
                }
            }

            // The credentials form takes and returns Tag as (root URL, key, secret, save flag).
            // With nothing stored it starts as three empty strings and true.
            var storedTag = dbSettingCredentials == null ? ("", "", "", true) : (dbSettingCredentials.RootUrl, dbSettingCredentials.ApiKey, dbSettingCredentials.ApiSecret, true);

            using var settingsForm = new TelvezaApiCredentialsForm();

            settingsForm.Tag = storedTag;

            if (settingsForm.ShowDialog(this) != DialogResult.OK) return;

            // A Tag of any other type makes this cast throw, and the outer catch reports the
            // error.
            var returnTag = ((ValueTuple<string, string, string, bool>)settingsForm.Tag);

            // When the save flag is false, the entered credentials are used for this run only and
            // are not stored.
            if (returnTag.Item4)
            {
                var newSetting = JsonConvert.SerializeObject(new TelvezaApiCredentialsAppSetting
                {
                    RootUrl = returnTag.Item1,
                    ApiKey = returnTag.Item2,
                    ApiSecret = returnTag.Item3
                });

                apiKeyUsed = returnTag.Item2;

                // A new row has Id 0 and is added; an existing row is marked Modified so
                // SaveChangesAsync updates it.
                dbCredentials ??= new AppSetting { SettingName = "TelvezaApiCredentials" };
                dbCredentials.SettingValue = newSetting;

                if (dbCredentials.Id == 0)
                {
                    await ctx.AppSettings.AddAsync(dbCredentials);
                }
                else
                {
                    ctx.Entry(dbCredentials).State = EntityState.Modified;
                }

                await ctx.SaveChangesAsync();
            }

            // One check object is built per container from its first line, whose header fields
            // repeat on every line. A container without lines makes First throw, and the outer
            // catch reports it. The null-forgiving supplier access relies on the build step having
            // required supplier details.
            var invoicesToCheck = new List<CuiInvoiceNumberObject>();

            foreach (var item in _mappingData)
            {
                var formItem = item.FormGridItems.First();

                invoicesToCheck.Add(new CuiInvoiceNumberObject
                {
                    SupplierCui = _supplierDetails!.FiscalCode,
                    InvoiceNumber = formItem.InvoiceNumber,
                    InvoiceIssuedDate = formItem.InvoiceIssuedDate.Date,
                    SourceObject = item
                });
            }

            // The message states the invoice count before any remote call is made.
            var msg = $"The {invoicesToCheck.Count} invoices will be checked for duplicates already sent to Telveza (this might take some time) and then the non-duplicate ones will be uploaded. Do you want to proceed?";

            var optDlgArgs = new XtraMessageBoxArgs
            {
                Caption = "Upload confirmation",
                Text = msg,
                Buttons = [DialogResult.Yes, DialogResult.No],
                DefaultButtonIndex = 0
            };

            if (XtraMessageBox.Show(optDlgArgs) != DialogResult.Yes) return;

            var filteredMappingData = new List<UblMappingContainer>();

            var alreadyPresentItems = new List<(CuiInvoiceNumberObject invoice, InvoiceDetailsResponseItemBase telvezaInvoice)>();

            // Invoices are checked one at a time under the overlay. An empty result queues the
            // invoice for upload; otherwise the first match is kept for the user's decision.
            using (SplashScreenManager.ShowOverlayForm(this))
            {
                foreach (var invoice in invoicesToCheck)
                {
                    var list = await TelvezaApiClient.LookupExistingInvoicesAsync(returnTag.Item1, returnTag.Item2, returnTag.Item3, invoice);

                    if (list.Count == 0) filteredMappingData.Add(invoice.SourceObject);
                    else alreadyPresentItems.Add((invoice, list[0]));
                }
            }

            // Both lists are empty only when there were no invoices at all, so there is nothing to
            // upload.
            if (filteredMappingData.Count == 0 && alreadyPresentItems.Count == 0) return;

            // Cancelling the decision dialog stops the whole upload, including the invoices that
            // were not duplicates. Only entries the dialog gave a TweakedInvoice are added to the
            // upload list.
            if (alreadyPresentItems.Count > 0)
            {
                XtraMessageBox.Show($"{alreadyPresentItems.Count} invoices were already present in Telveza ; you will need to specify whether to attempt re-uploading them or to skip them.");

                using var modal = new ExistingInvoicesDecisionForm();

                modal.Containers = alreadyPresentItems.Select(x => new AlreadyPresentInvoiceContainer { Invoice = x.invoice, TelvezaInvoice = x.telvezaInvoice }).ToList();

                if (modal.ShowDialog(this) != DialogResult.OK) return;

                filteredMappingData.AddRange(modal.Model.Where(x => x.Container.TweakedInvoice != null).Select(x => x.Container.TweakedInvoice));
            }

            using (var handle = SplashScreenManager.ShowOverlayForm(this))
            {
                // Returns counts of successes, errors and unconfirmed uploads. Example: 8, 1 and 1
                // out of 10 give three lines, with the zero-count lines left out. The message is
                // shown after the overlay closes.
                var uploadCounts = await TelvezaApiClient.UploadFilesAsync(Program.SqliteConnString, returnTag.Item1, returnTag.Item2, returnTag.Item3, filteredMappingData);

                var sb = new StringBuilder($"Successfully uploaded: {uploadCounts.successCount} invoices out of {filteredMappingData.Count}");
                
                if (uploadCounts.errorCount > 0)
                {
                    sb.Append($"\r\nUnsuccessful invoice uploads: {uploadCounts.errorCount}");
                }
                
                if (uploadCounts.unknownCount > 0)
                {
                    sb.Append($"\r\nInvoices without upload confirmation: {uploadCounts.unknownCount}");
                }
                
                var outcomeMessage = sb.ToString();
                
                handle.QueueCloseUpAction(() => XtraMessageBox.Show(outcomeMessage));
            }

            // Disabled after a finished run, so the same set cannot be sent again until the build
            // step runs and enables it once more.
            _uploadToTelveza.Enabled = false;
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex, s =>
            {
                if (!string.IsNullOrWhiteSpace(apiKeyUsed))
                {
                    s.SetExtra("ApiKeyUsed", apiKeyUsed);
                }
            });

            // Shows the message, the Sentry event ID, the stack trace and the inner exception.
            XtraMessageBox.Show($"Error: {ex.Message}\r\n\r\nError ID: {sentryId}\r\nStack trace: {ex.StackTrace}\r\nInner error: {ex.InnerException}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Keeps both data-source buttons disabled until stored supplier details are found and
    /// complete; every other path leaves them disabled and tells the user why.
    /// </summary>
    private async void MainForm_Load(object sender, EventArgs e)
    {
        _pickExcelFile.Enabled = false;
        _pickDbfFilesFolder.Enabled = false;

        // Adds the running version to the window title.
        Text = Text + @" - version " + Program.AppVersion;

        // Starts on the invoices tab, with the errors tab locked until a load finds failures.
        tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;

        // Hide the errors tab
        layoutControlGroup2.PageEnabled = false;

        try
        {
            using (var ctx = new SqliteDbContext(Program.SqliteConnString))
            {
                var dbSupplierData = await ctx.AppSettings.FirstOrDefaultAsync(x => x.SettingName == "SupplierDetails");

                if (dbSupplierData != null)
                {
                    // A null or empty stored value that deserializes to null throws this
                    // exception, which the catch below shows as invalid details.
                    _supplierDetails = JsonConvert.DeserializeObject<SupplierDetailsFormModel>(dbSupplierData.SettingValue ?? "") ?? throw new Exception("The stored company details are invalid");

                    // These seven fields are always required, and the region field is required
                    // only for RO below. Example: CountryCode "DE" with a blank region passes,
                    // while "RO" with a blank region fails.
                    if (
                        string.IsNullOrWhiteSpace(_supplierDetails.FiscalCode) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.OrganizationName) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.CountryCode) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.AddressCityName) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.AddressStreetName) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.BankAccount) ||
                        string.IsNullOrWhiteSpace(_supplierDetails.BankName)
                    )
                    {
                        XtraMessageBox.Show("The stored company details are incomplete. You will have to set the company details before being able to upload the invoices.");

                        return;
                    }

                    if (_supplierDetails.CountryCode == "RO" && string.IsNullOrWhiteSpace(_supplierDetails.AddressCountrySubentity))
                    {
                        XtraMessageBox.Show("The stored company details are incomplete. You will have to set the company details before being able to upload the invoices.");

                        return;
                    }

                    _pickExcelFile.Enabled = true;
                    _pickDbfFilesFolder.Enabled = true;

                    return;
                }

                XtraMessageBox.Show("The company details are not yet set. You will have to set the company details before being able to upload the invoices.");
            }
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show($"The stored company details are invalid. You will have to set the company details before being able to upload the invoices.\r\nError: {ex}");
        }
    }

    /// <summary>
    /// Edits the supplier details in a dialog that receives them through Tag, and saves them to
    /// AppSettings even when they are incomplete. The data-source buttons are enabled only when the
    /// saved details pass the same checks as on load.
    /// </summary>
    private async void _supplierSettings_Click(object sender, EventArgs e)
    {
        using var form = new SupplierDetailsForm();

        form.Tag = _supplierDetails;

        // The dialog must return a SupplierDetailsFormModel in Tag; otherwise nothing is saved.
        if (form.ShowDialog(this) != DialogResult.OK || form.Tag is not SupplierDetailsFormModel model)
        {
            return;
        }

        try
        {
            Enabled = false;
            UseWaitCursor = true;

            using (var ctx = new SqliteDbContext(Program.SqliteConnString))
            {
                var dbSupplierData = await ctx.AppSettings.FirstOrDefaultAsync(x => x.SettingName == "SupplierDetails");

                // A missing row is created, with Id 0, and added; an existing row is marked
                // Modified.
                dbSupplierData ??= new AppSetting { SettingName = "SupplierDetails" };
                dbSupplierData.SettingValue = JsonConvert.SerializeObject(model);

                if (dbSupplierData.Id == 0)
                {
                    await ctx.AppSettings.AddAsync(dbSupplierData);
                }
                else
                {
                    ctx.Entry(dbSupplierData).State = EntityState.Modified;
                }

                await ctx.SaveChangesAsync();

                // The in-memory details change only after the save succeeds, so later steps use
                // what is stored.
                _supplierDetails = model;

                if (
                    string.IsNullOrWhiteSpace(_supplierDetails.FiscalCode) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.OrganizationName) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.CountryCode) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.AddressCityName) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.AddressStreetName) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.BankAccount) ||
                    string.IsNullOrWhiteSpace(_supplierDetails.BankName)
                )
                {
                    XtraMessageBox.Show("The stored company details are incomplete. You will have to set the company details before being able to upload the invoices.");

                    return;
                }

                if (_supplierDetails.CountryCode == "RO" && string.IsNullOrWhiteSpace(_supplierDetails.AddressCountrySubentity))
                {
                    XtraMessageBox.Show("The stored company details are incomplete. You will have to set the company details before being able to upload the invoices.");

                    return;
                }

                _pickExcelFile.Enabled = true;
                _pickDbfFilesFolder.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"The company details could not be saved. Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    private void _previouslySentInvoices_Click(object sender, EventArgs e)
    {
        // Opens the archive form modally and disposes it when it closes.
        using var form = new PreviouslySentInvoicesForm();

        form.ShowDialog(this);
    }

    /// <summary>
    /// The JSON shape stored under the TelvezaApiCredentials setting, shared by the upload step and
    /// the connection dialog.
    /// </summary>
    private class TelvezaApiCredentialsAppSetting
    {
        public string RootUrl { get; set; }

        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
    }

    /// <summary>
    /// Edits and stores the Telveza credentials without uploading, using the same tuple contract
    /// as the upload step.
    /// </summary>
    private async void _connectionSettings_Click(object sender, EventArgs e)
    {
        try
        {
            await using var ctx = new SqliteDbContext(Program.SqliteConnString);

            var dbCredentials = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "TelvezaApiCredentials");

            TelvezaApiCredentialsAppSetting? dbSettingCredentials = null;

            if (dbCredentials?.SettingValue != null)
            {
                try
                {
                    dbSettingCredentials = JsonConvert.DeserializeObject<TelvezaApiCredentialsAppSetting>(dbCredentials.SettingValue);
                }
                catch
                {
                    // Ignored
                }
            }

            // Same Tag contract as the upload step: three strings and a save flag, starting empty
            // with the flag true when nothing is stored.
            var storedTag = dbSettingCredentials == null ? ("","", "", true) : (dbSettingCredentials.RootUrl, dbSettingCredentials.ApiKey, dbSettingCredentials.ApiSecret, true);

            using var settingsForm = new TelvezaApiCredentialsForm();

            settingsForm.Tag = storedTag;

            if (settingsForm.ShowDialog(this) != DialogResult.OK) return;

            var returnTag = ((ValueTuple<string, string, string, bool>)settingsForm.Tag);

            // Credentials are stored only when the dialog returns the save flag set; nothing is
            // uploaded here.
            if (returnTag.Item4)
            {
                var newSetting = JsonConvert.SerializeObject(new TelvezaApiCredentialsAppSetting
                {
                    RootUrl = returnTag.Item1,
                    ApiKey = returnTag.Item2,
                    ApiSecret = returnTag.Item3
                });
            
                dbCredentials ??= new AppSetting { SettingName = "TelvezaApiCredentials" };
                dbCredentials.SettingValue = newSetting;

                if (dbCredentials.Id == 0)
                {
                    await ctx.AppSettings.AddAsync(dbCredentials);
                }
                else
                {
                    ctx.Entry(dbCredentials).State = EntityState.Modified;
                }

                await ctx.SaveChangesAsync();
            }
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // The grid is cleared first, so focus on anything other than a header row leaves the lines
        // grid empty.
        formGridItemBindingSource.DataSource = new List<FormGridItem>();

        if (gridView1.GetFocusedRow() is InvoiceHeaderGridItem row)
        {
            // Binds the header item's own list; its rows are the same objects held in the matching
            // container.
            formGridItemBindingSource.DataSource = row.InvoiceLines;

            // The EAN/UPC column is shown only when a line of the focused invoice has a standard
            // code.
            if (row.InvoiceLines.Any(l => !string.IsNullOrWhiteSpace(l.ProductStandardCode)))
            {
                colProductStandardCode.Visible = true;
            }
            else
            {
                colProductStandardCode.Visible = false;
            }

            labelControl2.Text = $"Showing invoice lines for invoice {row.InvoiceNumber} / {row.InvoiceIssuedDate:dd/MM/yyyy} for {row.ClientName} with fiscal identifier {row.Cui}:";
        }
        else
        {
            labelControl2.Text = $"No invoice selected in the list above";
        }

        // Refits the product column to the new rows, with the same 300-pixel cap as on load.
        colProductName.Width = Math.Min(colProductName.GetBestWidth(), 300);
    }

    /// <summary>
    /// Turns a folder of DBF files into an in-memory workbook and feeds it through the same
    /// ReadExcelFileAsync path as a picked Excel file, using its own decimal settings.
    /// </summary>
    private async void _pickDbfFilesFolder_Click(object sender, EventArgs e)
    {
        try
        {
            Enabled = false;
            UseWaitCursor = true;

            using var fbd = new XtraFolderBrowserDialog();

            fbd.Title = "Choose import folder";

            fbd.DialogStyle = FolderBrowserDialogStyle.Wide;

            if (fbd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // The chain goes from folder data to an invoice list, then to workbook-shaped objects,
            // then to workbook bytes.
            var folderData = new DbfDataFolderLoader().ReadFromFolder(fbd.SelectedPath);
            var invoiceList = new InvoicesBuilder().ConstructInvoiceList(folderData);

            // An empty invoice list stops the handler before any load, so the previous data stays
            // shown.
            if (invoiceList.Count == 0)
            {
                XtraMessageBox.Show(this, "Invoice list is empty!");

                return;
            }

            var excelObjectList = new ExcelObjectListBuilder().ConstructExcelObjectList(invoiceList);

            var excelBytes = new ExcelBuilder().BuildExcelFile(excelObjectList);

            int priceDecimalPlaces;
            int maxPriceDecimalPlaces;
            int ronPriceDecimalPlaces;

            await using (var ctx = new SqliteDbContext(Program.SqliteConnString))
            {
                var rtdPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "DbfPriceDecimalPlaces");
                var rtdMaxPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "DbfMaxPriceDecimalPlaces");
                var rtdRonPriceDecimalsSetting = await ctx.AppSettings.FirstOrDefaultAsync(s => s.SettingName == "DbfRoundedPriceDecimalPlaces");

                // The Dbf-prefixed settings each default to 10, and the rounding checkbox is not
                // used on this path.
                if (!int.TryParse(rtdPriceDecimalsSetting?.SettingValue, out priceDecimalPlaces)) priceDecimalPlaces = 10;
                if (!int.TryParse(rtdMaxPriceDecimalsSetting?.SettingValue, out maxPriceDecimalPlaces)) maxPriceDecimalPlaces = 10;
                if (!int.TryParse(rtdRonPriceDecimalsSetting?.SettingValue, out ronPriceDecimalPlaces)) ronPriceDecimalPlaces = 10;
            }

            // Wraps the generated bytes in a stream, so the reader treats them like a file.
            using var memStream = new MemoryStream(excelBytes);

            // As with the Excel path, the label below is updated even when the reader returns
            // early.
            await ReadExcelFileAsync(memStream, priceDecimalPlaces, maxPriceDecimalPlaces, ronPriceDecimalPlaces);

            sourceDataPath.Text = $"Data source: {fbd.SelectedPath} (DBF)";
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    /// <summary>
    /// Saves the flattened line rows and the parse errors of the current load as worksheets in a
    /// new workbook.
    /// </summary>
    private async void _exportParsedData_Click(object sender, EventArgs e)
    {
        // The data source must be the non-empty list that ReadExcelFileAsync bound. The check runs
        // before the form is disabled, so this return has nothing to restore.
        if (invoiceHeaderGridItemBindingSource.DataSource is not List<InvoiceHeaderGridItem> itemElements || itemElements.Count == 0)
        {
            XtraMessageBox.Show($"No items avaliable for export");

            return;
        }

        try
        {
            Enabled = false;
            UseWaitCursor = true;

            var fileName = $"Parsed data for Telveza import - {DateTime.Now:yyyy-MM-dd HHmmss}.xlsx";

            using var sfd = new XtraSaveFileDialog();

            sfd.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
            sfd.Title = "Choose import file";

            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            sfd.RestoreDirectory = true;
            sfd.FileName = fileName;

            if (sfd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var outputFile = sfd.FileName;

            // Every invoice's rows are joined into one list, so the sheet has one row per invoice
            // line with the header fields repeated.
            var invoiceItemsForExport = itemElements.SelectMany(s => s.InvoiceLines).ToList();

            // The package targets the chosen path, and each sheet's data block starts at cell A3.
            using (var package = new ExcelPackage(outputFile))
            {
                package.Workbook.Worksheets.Add("Parsed data").Cells[3, 1].LoadFromCollection(invoiceItemsForExport);

                // The errors sheet is added whenever the binding holds a list, and every load sets
                // one, even an empty one.
                if (formErrorGridItemBindingSource.DataSource is List<FormErrorGridItem> errorElements)
                {
                    package.Workbook.Worksheets.Add("Parse errors").Cells[3, 1].LoadFromCollection(errorElements);
                }

                await package.SaveAsync();

                // If starting the saved file directly fails, Explorer is asked to open it; if that
                // fails too, the error is ignored and the success message still appears.
                try
                {
                    Process.Start(outputFile);
                }
                catch
                {
                    try
                    {
                        Process.Start("explorer.exe", "/open, " + outputFile);
                    }
                    catch
                    {
                        // ignored
                    }
                }

                XtraMessageBox.Show($"Data successfully exported");
            }
        }
        catch (Exception ex)
        {
            var sentryId = SentrySdk.CaptureException(ex);
            XtraMessageBox.Show($"Error: {ex}\r\nError ID: {sentryId}");
        }
        finally
        {
            Enabled = true;
            UseWaitCursor = false;
        }
    }

    private void _appSettings_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Persists the checkbox state. It is used only when no ExcelRoundedPriceDecimalPlaces row
    /// exists, and it takes effect on the next Excel load.
    /// </summary>
    private void RoundCalculatedRon3DecimalsCheckedChanged(object sender, EventArgs e)
    {
        Settings.Default.RoundRonPrice3Decimals = _roundCalculatedRon3Decimals.Checked;
        Settings.Default.Save();
    }

    private void hyperlinkLabelControl1_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        try
        {
            // UseShellExecute lets the system's default handler open the link taken from the
            // label's href.
            Process.Start(new ProcessStartInfo(e.Link) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            XtraMessageBox.Show("Web browser could not be opened.");
        }
    }

    private void hyperlinkLabelControl2_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        try
        {
            // Same shell launch as the other link; here the href is a mail link, so the default
            // mail handler opens it.
            Process.Start(new ProcessStartInfo(e.Link) { UseShellExecute = true });
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            XtraMessageBox.Show("Email app could not be opened.");
        }
    }
}
