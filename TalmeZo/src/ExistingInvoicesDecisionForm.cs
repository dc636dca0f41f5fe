/*
 * Lets the user choose, for each invoice already present in Telveza, whether to skip it, re-upload
 * it as corrective or re-upload it as is. The caller fills Containers before the form loads; Load
 * wraps each container in a model row that the banded grid binds to. Continue checks that every
 * row has a decision, asks for confirmation, then rebuilds the stored XML of each row chosen for
 * upload. The rebuilt XML is written back to the containers only after all rows succeed, and the
 * form closes with OK. Cancel closes with Cancel after confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraSplashScreen;
using ExcelInvoicesProcessor.Lib.Infrastructure;
using ExcelInvoicesProcessor.Lib.Internal;
using Sentry;
using System.Xml.Serialization;
using System.IO;

namespace TalmeZo
{
    internal partial class ExistingInvoicesDecisionForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be set before the form is shown, because Load reads it once to build Model.
        /// </summary>
        public List<AlreadyPresentInvoiceContainer> Containers { get; set; } = new List<AlreadyPresentInvoiceContainer>();

        /// <summary>
        /// Replaced on Load with one row per container, in the same order; the caller can read the
        /// decisions after the dialog returns.
        /// </summary>
        public List<ExistingInvoicesDecisionFormModel> Model { get; set; } = new List<ExistingInvoicesDecisionFormModel>();

        public ExistingInvoicesDecisionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every row starts with ShouldSkip true, so confirming without changes skips all invoices.
        /// </summary>
        private void ExistingInvoicesDecisionForm_Load(object sender, EventArgs e)
        {
            this.Model = Containers.Select(x => new ExistingInvoicesDecisionFormModel() { Container = x, ShouldSkip = true }).ToList();
            this.existingInvoicesDecisionFormModelBindingSource.DataSource = this.Model;
        }

        private async void _continue_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a pending edit in the bound list so the checks below see the latest
                // checkbox value.
                this.existingInvoicesDecisionFormModelBindingSource.EndEdit();

                if(Model.Any(x => x.ShouldSkip == false && x.ShouldUploadAsIs == false && x.ShouldUploadCorrective == false))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("A decision should be taken for all the invoices before continuing");
                    return;
                }

                // Each count is taken separately, so a row with two flags set adds to both totals.
                var skipCount = Model.Count(x => x.ShouldSkip == true);
                var reuploadCorrectiveCount = Model.Count(x => x.ShouldUploadCorrective == true);
                var reuploadAsIsCount = Model.Count(x => x.ShouldUploadAsIs == true);

                // DefaultButtonIndex 1 makes No the default; answering No returns with the form
                // still open and nothing changed.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(new DevExpress.XtraEditors.XtraMessageBoxArgs()
                {
                    Caption = "Upload confirmation",
                    Text = $"{skipCount} invoices will be skipped, {reuploadCorrectiveCount} invoices will be re-uploaded as corrective, {reuploadAsIsCount} invoices will be re-uploaded as-is. Do you want to continue?",
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                    DefaultButtonIndex = 1,
                }) == DialogResult.No)
                {
                    return;
                }

                var ublGenerator = new UblGenerator();
                // Holds the rebuilt XML per container until the loop finishes, so no container is
                // changed while another row may still fail.
                var regenerated = new List<(AlreadyPresentInvoiceContainer Container, byte[] Xml)>();

                // The overlay covers the form during the awaited generation and is removed when
                // the using block ends, also on an exception.
                using (SplashScreenManager.ShowOverlayForm(this))
                {
                    // Skip-only rows are not touched and keep their original XML and
                    // TweakedInvoice.
                    foreach (var invoice in Model.Where(x => x.ShouldUploadAsIs || x.ShouldUploadCorrective))
                    {
                        var originalXml = invoice.Container.Invoice.SourceObject.GeneratedXml;

                        try
                        {
                            var xmlContent = Encoding.UTF8.GetString(originalXml);

                            using (var stringReader = new StringReader(xmlContent))
                            {
                                var invoiceSerializer = new XmlSerializer(typeof(InvoiceType));

                                InvoiceType tweakedInvoice = invoiceSerializer.Deserialize(stringReader) as InvoiceType ?? throw new Exception("Could not re-generate XML");

                                // A new GUID per row and per run gives each re-upload its own note
                                // text.
                                var noteToAdd = new NoteType() { Value = $"Re-upload ID {Guid.NewGuid()}" };

                                // Existing notes are kept and the new one is appended last; a null
                                // Note array counts as empty.
                                var notes = new List<NoteType>(tweakedInvoice.Note ?? Array.Empty<NoteType>()) { noteToAdd };
                                tweakedInvoice.Note = notes.ToArray();

                                if (invoice.ShouldUploadCorrective == true)
                                {
                                    // Only this invoice path changes the type code; the credit
                                    // note path below ignores ShouldUploadCorrective.
                                    tweakedInvoice.InvoiceTypeCode.Value = "384";
                                }

                                // GeneratedXml is overwritten only after every row is regenerated,
                                // so a failing row leaves all of them as they were.
                                regenerated.Add((invoice.Container, await ublGenerator.GenerateInvoiceXmlContent(tweakedInvoice)));
                            }
                        }
                        // Only a stored credit note is regenerated as one; any other failure is
                        // reported as it is.
                        catch when (new XmlSerializer(typeof(CreditNoteType)).CanDeserialize(System.Xml.XmlReader.Create(new StringReader(Encoding.UTF8.GetString(originalXml)))))
                        {
                            // Repeats the invoice steps with CreditNoteType. If the filter above
                            // is false, the first exception reaches the outer catch instead.
                            var xmlContent = Encoding.UTF8.GetString(originalXml);

                            using (var stringReader = new StringReader(xmlContent))
                            {
                                var creditNoteSerializer = new XmlSerializer(typeof(CreditNoteType));

                                CreditNoteType tweakedCreditNote = creditNoteSerializer.Deserialize(stringReader) as CreditNoteType ?? throw new Exception("Could not re-generate XML");

                                var noteToAdd = new NoteType() { Value = $"Re-upload ID {Guid.NewGuid()}" };

                                var notes = new List<NoteType>(tweakedCreditNote.Note ?? Array.Empty<NoteType>()) { noteToAdd };
                                tweakedCreditNote.Note = notes.ToArray();

                                regenerated.Add((invoice.Container, await ublGenerator.GenerateCreditNoteXmlContent(tweakedCreditNote)));
                            }
                        }
                    }
                }

                // TweakedInvoice points to the same SourceObject whose XML was just replaced.
                foreach (var (container, xml) in regenerated)
                {
                    container.Invoice.SourceObject.GeneratedXml = xml;
                    container.TweakedInvoice = container.Invoice.SourceObject;
                }

                // Closing with OK is the only path on which containers are changed.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                // The error is sent to Sentry and its returned id is shown; the form stays open,
                // and a failure during regeneration leaves every container unchanged.
                var errorId = SentrySdk.CaptureException(ex);
                DevExpress.XtraEditors.XtraMessageBox.Show($"Error: {ex.Message}\r\nError ID: {errorId}");
            }
        }

        /// <summary>
        /// Closes only after Yes; No is the default button, and answering No keeps the form open.
        /// </summary>
        private void _cancel_Click(object sender, EventArgs e)
        {
            if(DevExpress.XtraEditors.XtraMessageBox.Show(new DevExpress.XtraEditors.XtraMessageBoxArgs()
            {
                Caption = "Abort confirmation",
                Text = "Do you really want to cancel?",
                Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No },
                DefaultButtonIndex = 1,
            }) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            
        }
    }
}
