/*
 * Builds the dialog in code: a two-column table of caption and editor rows above a right-aligned
 * OK/Cancel bar. On Load it fills the editors from the model in Tag. OK packs every field into a
 * new model in Tag and closes with OK, while Cancel leaves Tag as it came in. The county combo
 * drives the city list: Bucharest's code fills it with the sector codes, and any other county
 * empties it, keeping the typed city text each time.
 */
using DevExpress.XtraEditors;

namespace TalmeZo;

/// <summary>
/// Edits the supplier's details. The current model comes in through Tag (null the first time) and
/// a new model goes back in Tag with DialogResult.OK; the checks are MainForm's.
/// </summary>
internal class SupplierDetailsForm : XtraForm
{
    private readonly TableLayoutPanel _table = new() { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
    private readonly TextEdit _fiscalCode = new();
    private readonly TextEdit _organizationName = new();
    /// <summary>
    /// A fixed list, so the stored value is one of CountryOption's codes, or null when nothing is
    /// selected.
    /// </summary>
    private readonly ComboBox _country = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(CountryOption.Label), ValueMember = nameof(CountryOption.Code), DataSource = CountryOption.Options };
    // Editable, so a foreign supplier can type a region; a picked county stores its car plate code.
    private readonly ComboBox _county = new() { DisplayMember = nameof(RomanianCountyOption.Label), ValueMember = nameof(RomanianCountyOption.CarPlateCode), DataSource = RomanianCountyOption.Options };
    // Editable; for Bucharest it offers the sectors.
    private readonly ComboBox _city = new();
    private readonly TextEdit _streetName = new();
    private readonly TextEdit _tradeRegistryCode = new();
    private readonly TextEdit _socialCapital = new();
    private readonly TextEdit _otherLegalInformation = new();
    private readonly TextEdit _bankAccount = new();
    private readonly TextEdit _bankName = new();
    private readonly TextEdit _contactPerson = new();
    private readonly TextEdit _contactEmail = new();

    public SupplierDetailsForm()
    {
        Text = "Company details";
        Size = new Size(560, 560);
        StartPosition = FormStartPosition.CenterParent;
        // The first column holds the captions at 180 pixels, and the editors take all the
        // remaining width.
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

        AddRow("Fiscal code (CUI)", _fiscalCode);
        AddRow("Organization name", _organizationName);
        AddRow("Country", _country);
        AddRow("County", _county);
        AddRow("City", _city);
        AddRow("Street and number", _streetName);
        AddRow("Trade registry code", _tradeRegistryCode);
        AddRow("Social capital", _socialCapital);
        AddRow("Other legal information", _otherLegalInformation);
        AddRow("Bank account (IBAN)", _bankAccount);
        AddRow("Bank name", _bankName);
        AddRow("Contact person", _contactPerson);
        AddRow("Contact e-mail", _contactEmail);

        var ok = new SimpleButton { Text = "OK", Width = 100 };
        var cancel = new SimpleButton { Text = "Cancel", Width = 100, DialogResult = DialogResult.Cancel };
        // OK has no DialogResult of its own; the form closes only when Save sets one.
        ok.Click += (_, _) => Save();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(8, 4, 8, 4) };
        // With right-to-left flow the first control added sits at the right edge, so Cancel
        // appears to the right of OK.
        buttons.Controls.AddRange([cancel, ok]);
        // WinForms docks controls from the last added to the first. The fill table must therefore
        // be added before the bottom bar, or it would run under the buttons.
        Controls.Add(_table);
        Controls.Add(buttons);
        AcceptButton = ok;
        CancelButton = cancel;

        // This also fires while LoadModel resets and sets the county, which refreshes the city
        // list during loading.
        _county.SelectedIndexChanged += (_, _) => FillCities();
        // Tag is read on Load rather than in the constructor, so a Tag set after construction but
        // before showing is picked up. Anything that is not a SupplierDetailsFormModel counts as
        // no model.
        Load += (_, _) => LoadModel(Tag as SupplierDetailsFormModel);
    }

    /// <summary>
    /// Each call adds one 30-pixel row; with two columns, the label and the editor fall into that
    /// row in the order they are added.
    /// </summary>
    private void AddRow(string caption, Control editor)
    {
        editor.Dock = DockStyle.Fill;
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
        _table.Controls.Add(new LabelControl { Text = caption, Anchor = AnchorStyles.Left });
        _table.Controls.Add(editor);
    }

    private void FillCities()
    {
        // The typed city is saved and restored around the item change, so it survives the refill.
        var city = _city.Text;
        _city.Items.Clear();

        // Only Bucharest's plate code "B" offers a list. For a typed region SelectedValue is null,
        // so the list stays empty.
        if (_county.SelectedValue as string == "B")
        {
            _city.Items.AddRange(BucharestDistrictOption.Options.Select(o => o.Code).ToArray());
        }

        _city.Text = city;
    }

    private void LoadModel(SupplierDetailsFormModel? model)
    {
        _country.SelectedValue = model?.CountryCode ?? "RO";
        // Resetting first makes a value that matches no county leave SelectedIndex at -1, instead
        // of keeping an earlier pick.
        _county.SelectedIndex = -1;
        _county.SelectedValue = model?.AddressCountrySubentity ?? "";

        // A value that is not a listed plate code goes into the text instead. For example, "CJ"
        // selects its county, while "Bavaria" matches nothing and is shown as typed.
        if (_county.SelectedIndex < 0)
        {
            _county.Text = model?.AddressCountrySubentity ?? "";
        }

        // The cities are refilled before the city is set, so the refill cannot bring back stale
        // text over the model's city.
        FillCities();
        _city.Text = model?.AddressCityName ?? "";
        _fiscalCode.Text = model?.FiscalCode ?? "";
        _organizationName.Text = model?.OrganizationName ?? "";
        _streetName.Text = model?.AddressStreetName ?? "";
        _tradeRegistryCode.Text = model?.TradeRegistryCode ?? "";
        _socialCapital.Text = model?.SocialCapital ?? "";
        _otherLegalInformation.Text = model?.OtherLegalInformation ?? "";
        _bankAccount.Text = model?.BankAccount ?? "";
        _bankName.Text = model?.BankName ?? "";
        _contactPerson.Text = model?.ContactPerson ?? "";
        _contactEmail.Text = model?.ContactEmail ?? "";
    }

    private void Save()
    {
        // No check is made here, and an empty field becomes an empty string rather than null. The
        // county takes the selected plate code, or the trimmed typed text when no listed county is
        // selected.
        Tag = new SupplierDetailsFormModel
        {
            FiscalCode = _fiscalCode.Text.Trim(),
            OrganizationName = _organizationName.Text.Trim(),
            CountryCode = _country.SelectedValue as string,
            AddressCountrySubentity = _county.SelectedValue as string ?? _county.Text.Trim(),
            AddressCityName = _city.Text.Trim(),
            AddressStreetName = _streetName.Text.Trim(),
            TradeRegistryCode = _tradeRegistryCode.Text.Trim(),
            SocialCapital = _socialCapital.Text.Trim(),
            OtherLegalInformation = _otherLegalInformation.Text.Trim(),
            BankAccount = _bankAccount.Text.Trim(),
            BankName = _bankName.Text.Trim(),
            ContactPerson = _contactPerson.Text.Trim(),
            ContactEmail = _contactEmail.Text.Trim()
        };
        DialogResult = DialogResult.OK;
    }
}
