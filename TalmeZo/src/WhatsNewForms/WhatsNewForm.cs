/*
 * A dialog with fixed text and two outcomes. Close, or Escape through CancelButton, ends with
 * Cancel and leaves Tag unset. The other button sets Tag to true and ends with OK. MainForm has to
 * read Tag to tell "don't show again" apart from a plain close.
 */
using DevExpress.XtraEditors;

namespace TalmeZo.WhatsNewForms;

/// <summary>
/// Tells what this version does new. "Don't show again" sets Tag to true, and MainForm then stores
/// the marker so the window is not shown at the next start.
/// </summary>
public class WhatsNewForm : XtraForm
{
    public WhatsNewForm()
    {
        Text = "What's new";
        Size = new Size(620, 380);
        StartPosition = FormStartPosition.CenterParent;

        // AutoSizeMode None with Dock Fill keeps the label at the docked size of the window
        // instead of sizing it to the text.
        var text = new LabelControl
        {
            Dock = DockStyle.Fill,
            AutoSizeMode = LabelAutoSizeMode.None,
            Padding = new Padding(12),
            Text = "What's new in this version:\r\n\r\n" +
                   " - Invoices issued on or after 1 August 2025 are checked against the new VAT rates (21% / 11% / 0%), and " +
                   "earlier invoices are warned about when they already use them.\r\n" +
                   " - Buyers whose VAT number starts with 'ext_' are marked as EXTERNAL invoices: they are not looked up at ANAF " +
                   "and Telveza does not send them to ANAF.\r\n" +
                   " - Invoice data can be read from a folder of DBF tables ('Choose DBF files folder'), besides Excel files.\r\n" +
                   " - Buyers struck off the ANAF registry (RADIAT) are reported before the XML invoices are built.\r\n" +
                   " - Invoices already present in Telveza can be skipped, uploaded again as they are, or uploaded as corrective invoices."
        };

        var close = new SimpleButton { Text = "Close", Width = 120, DialogResult = DialogResult.Cancel };
        var dismiss = new SimpleButton { Text = "Don't show again", Width = 140 };
        // Tag and DialogResult.OK together mark this choice; Close returns Cancel with Tag still
        // null.
        dismiss.Click += (_, _) =>
        {
            Tag = true;
            DialogResult = DialogResult.OK;
        };

        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 4, 8, 4) };
        // With right-to-left flow, Close sits at the right edge and the dismiss button to its
        // left.
        buttons.Controls.AddRange([close, dismiss]);
        // The fill-docked text is added before the bottom bar, because docking runs from the last
        // added control to the first.
        Controls.Add(text);
        Controls.Add(buttons);
        CancelButton = close;
    }
}
