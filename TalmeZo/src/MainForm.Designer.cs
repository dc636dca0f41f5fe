namespace TalmeZo;

partial class MainForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
        colLineNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductStandardCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        colMeasurementUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colCurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colCurrencyRate = new DevExpress.XtraGrid.Columns.GridColumn();
        colVatPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalPricePerUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalTotalWithoutVatValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalVatValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalTotalValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colRonPricePerUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        colRonTotalWithoutVatValue = new DevExpress.XtraGrid.Columns.GridColumn();
        gridControl2 = new DevExpress.XtraGrid.GridControl();
        formGridItemBindingSource = new System.Windows.Forms.BindingSource(components);
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        invoiceHeaderGridItemBindingSource = new System.Windows.Forms.BindingSource(components);
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceIssuedDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
        colCui = new DevExpress.XtraGrid.Columns.GridColumn();
        colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
        colNrRegCom = new DevExpress.XtraGrid.Columns.GridColumn();
        colClientAddress = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalWithoutVatValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalVatValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalValue = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalCui = new DevExpress.XtraGrid.Columns.GridColumn();
        _pickExcelFile = new DevExpress.XtraEditors.SimpleButton();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        _retrieveAnafData = new DevExpress.XtraEditors.SimpleButton();
        _buildXmlData = new DevExpress.XtraEditors.SimpleButton();
        _exportXmlData = new DevExpress.XtraEditors.SimpleButton();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        sourceDataPath = new DevExpress.XtraEditors.LabelControl();
        _exportParsedData = new DevExpress.XtraEditors.SimpleButton();
        gridControl3 = new DevExpress.XtraGrid.GridControl();
        formErrorGridItemBindingSource = new System.Windows.Forms.BindingSource(components);
        gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        colErrorMessage = new DevExpress.XtraGrid.Columns.GridColumn();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        _uploadToTelveza = new DevExpress.XtraEditors.SimpleButton();
        _showDatabaseFile = new DevExpress.XtraEditors.SimpleButton();
        _supplierSettings = new DevExpress.XtraEditors.SimpleButton();
        _previouslySentInvoices = new DevExpress.XtraEditors.SimpleButton();
        simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        colGroupingKey = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceIssuedDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colInvoiceDueDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalWithoutVatValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalVatValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colTotalValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colClientName1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colClientCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colNrRegCom1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalCui1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colCui1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colLineNumber1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductName1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colProductCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colMeasurementUnit1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalPricePerUnit1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colRonPricePerUnit1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colCurrencyCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colCurrencyRate1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colVatPercent1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalTotalWithoutVatValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colRonTotalWithoutVatValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalVatValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        colOriginalTotalValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
        _appSettings = new DevExpress.XtraEditors.SimpleButton();
        _pickDbfFilesFolder = new DevExpress.XtraEditors.SimpleButton();
        _roundCalculatedRon3Decimals = new DevExpress.XtraEditors.CheckEdit();
        hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
        hyperlinkLabelControl2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
        colIsExternal = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formGridItemBindingSource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)invoiceHeaderGridItemBindingSource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)formErrorGridItemBindingSource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitterItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)_roundCalculatedRon3Decimals.Properties).BeginInit();
        SuspendLayout();
        // 
        // gridView2
        // 
        gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colLineNumber, colProductCode, colProductStandardCode, colProductName, colQuantity, colMeasurementUnit, colCurrencyCode, colCurrencyRate, colVatPercent, colOriginalPricePerUnit, colOriginalTotalWithoutVatValue, colOriginalVatValue, colOriginalTotalValue, colRonPricePerUnit, colRonTotalWithoutVatValue });
        gridView2.GridControl = gridControl2;
        gridView2.Name = "gridView2";
        gridView2.OptionsBehavior.Editable = false;
        gridView2.OptionsView.ColumnAutoWidth = false;
        gridView2.OptionsView.ShowFooter = true;
        gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // colLineNumber
        // 
        colLineNumber.AppearanceHeader.Options.UseTextOptions = true;
        colLineNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colLineNumber.Caption = "Idx.";
        colLineNumber.FieldName = "LineNumber";
        colLineNumber.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
        colLineNumber.MaxWidth = 50;
        colLineNumber.MinWidth = 50;
        colLineNumber.Name = "colLineNumber";
        colLineNumber.Visible = true;
        colLineNumber.VisibleIndex = 0;
        colLineNumber.Width = 50;
        // 
        // colProductCode
        // 
        colProductCode.Caption = "Product (code)";
        colProductCode.FieldName = "ProductCode";
        colProductCode.MaxWidth = 200;
        colProductCode.MinWidth = 100;
        colProductCode.Name = "colProductCode";
        colProductCode.Visible = true;
        colProductCode.VisibleIndex = 1;
        colProductCode.Width = 100;
        // 
        // colProductStandardCode
        // 
        colProductStandardCode.Caption = "EAN/UPC code";
        colProductStandardCode.FieldName = "ProductStandardCode";
        colProductStandardCode.MaxWidth = 110;
        colProductStandardCode.MinWidth = 110;
        colProductStandardCode.Name = "colProductStandardCode";
        colProductStandardCode.Visible = true;
        colProductStandardCode.VisibleIndex = 2;
        colProductStandardCode.Width = 110;
        // 
        // colProductName
        // 
        colProductName.Caption = "Product (details)";
        colProductName.FieldName = "ProductName";
        colProductName.MinWidth = 150;
        colProductName.Name = "colProductName";
        colProductName.Visible = true;
        colProductName.VisibleIndex = 3;
        colProductName.Width = 150;
        // 
        // colQuantity
        // 
        colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colQuantity.Caption = "Qty.";
        colQuantity.DisplayFormat.FormatString = "#,##0.######";
        colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colQuantity.FieldName = "Quantity";
        colQuantity.MaxWidth = 100;
        colQuantity.MinWidth = 100;
        colQuantity.Name = "colQuantity";
        colQuantity.Visible = true;
        colQuantity.VisibleIndex = 4;
        colQuantity.Width = 100;
        // 
        // colMeasurementUnit
        // 
        colMeasurementUnit.AppearanceCell.Options.UseTextOptions = true;
        colMeasurementUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colMeasurementUnit.AppearanceHeader.Options.UseTextOptions = true;
        colMeasurementUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colMeasurementUnit.Caption = "Unit";
        colMeasurementUnit.FieldName = "MeasurementUnit";
        colMeasurementUnit.MaxWidth = 70;
        colMeasurementUnit.MinWidth = 70;
        colMeasurementUnit.Name = "colMeasurementUnit";
        colMeasurementUnit.Visible = true;
        colMeasurementUnit.VisibleIndex = 5;
        colMeasurementUnit.Width = 70;
        // 
        // colCurrencyCode
        // 
        colCurrencyCode.AppearanceCell.Options.UseTextOptions = true;
        colCurrencyCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colCurrencyCode.AppearanceHeader.Options.UseTextOptions = true;
        colCurrencyCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colCurrencyCode.Caption = "Currency";
        colCurrencyCode.FieldName = "CurrencyCode";
        colCurrencyCode.MaxWidth = 70;
        colCurrencyCode.MinWidth = 70;
        colCurrencyCode.Name = "colCurrencyCode";
        colCurrencyCode.Visible = true;
        colCurrencyCode.VisibleIndex = 6;
        colCurrencyCode.Width = 70;
        // 
        // colCurrencyRate
        // 
        colCurrencyRate.AppearanceHeader.Options.UseTextOptions = true;
        colCurrencyRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colCurrencyRate.Caption = "Exch. rate";
        colCurrencyRate.DisplayFormat.FormatString = "n5";
        colCurrencyRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colCurrencyRate.FieldName = "CurrencyRate";
        colCurrencyRate.MaxWidth = 80;
        colCurrencyRate.MinWidth = 80;
        colCurrencyRate.Name = "colCurrencyRate";
        colCurrencyRate.Visible = true;
        colCurrencyRate.VisibleIndex = 7;
        colCurrencyRate.Width = 80;
        // 
        // colVatPercent
        // 
        colVatPercent.AppearanceHeader.Options.UseTextOptions = true;
        colVatPercent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colVatPercent.Caption = "VAT %";
        colVatPercent.FieldName = "VatPercent";
        colVatPercent.MaxWidth = 70;
        colVatPercent.MinWidth = 70;
        colVatPercent.Name = "colVatPercent";
        colVatPercent.Visible = true;
        colVatPercent.VisibleIndex = 8;
        colVatPercent.Width = 70;
        // 
        // colOriginalPricePerUnit
        // 
        colOriginalPricePerUnit.AppearanceHeader.Options.UseTextOptions = true;
        colOriginalPricePerUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colOriginalPricePerUnit.Caption = "Orig. unit price";
        colOriginalPricePerUnit.DisplayFormat.FormatString = "#,##0.#######";
        colOriginalPricePerUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalPricePerUnit.FieldName = "OriginalPricePerUnit";
        colOriginalPricePerUnit.MaxWidth = 120;
        colOriginalPricePerUnit.MinWidth = 120;
        colOriginalPricePerUnit.Name = "colOriginalPricePerUnit";
        colOriginalPricePerUnit.Visible = true;
        colOriginalPricePerUnit.VisibleIndex = 9;
        colOriginalPricePerUnit.Width = 120;
        // 
        // colOriginalTotalWithoutVatValue
        // 
        colOriginalTotalWithoutVatValue.AppearanceHeader.Options.UseTextOptions = true;
        colOriginalTotalWithoutVatValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colOriginalTotalWithoutVatValue.Caption = "Orig. taxable base";
        colOriginalTotalWithoutVatValue.DisplayFormat.FormatString = "n2";
        colOriginalTotalWithoutVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalTotalWithoutVatValue.FieldName = "OriginalTotalWithoutVatValue";
        colOriginalTotalWithoutVatValue.MaxWidth = 120;
        colOriginalTotalWithoutVatValue.MinWidth = 120;
        colOriginalTotalWithoutVatValue.Name = "colOriginalTotalWithoutVatValue";
        colOriginalTotalWithoutVatValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OriginalTotalWithoutVatValue", "{0:n2}") });
        colOriginalTotalWithoutVatValue.Visible = true;
        colOriginalTotalWithoutVatValue.VisibleIndex = 10;
        colOriginalTotalWithoutVatValue.Width = 120;
        // 
        // colOriginalVatValue
        // 
        colOriginalVatValue.AppearanceHeader.Options.UseTextOptions = true;
        colOriginalVatValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colOriginalVatValue.Caption = "Orig. tax amount";
        colOriginalVatValue.DisplayFormat.FormatString = "n2";
        colOriginalVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalVatValue.FieldName = "OriginalVatValue";
        colOriginalVatValue.MaxWidth = 120;
        colOriginalVatValue.MinWidth = 120;
        colOriginalVatValue.Name = "colOriginalVatValue";
        colOriginalVatValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OriginalVatValue", "{0:n2}") });
        colOriginalVatValue.Visible = true;
        colOriginalVatValue.VisibleIndex = 11;
        colOriginalVatValue.Width = 120;
        // 
        // colOriginalTotalValue
        // 
        colOriginalTotalValue.AppearanceHeader.Options.UseTextOptions = true;
        colOriginalTotalValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colOriginalTotalValue.Caption = "Orig. total incl. tax";
        colOriginalTotalValue.DisplayFormat.FormatString = "n2";
        colOriginalTotalValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colOriginalTotalValue.FieldName = "OriginalTotalValue";
        colOriginalTotalValue.MaxWidth = 120;
        colOriginalTotalValue.MinWidth = 120;
        colOriginalTotalValue.Name = "colOriginalTotalValue";
        colOriginalTotalValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "OriginalTotalValue", "{0:n2}") });
        colOriginalTotalValue.Visible = true;
        colOriginalTotalValue.VisibleIndex = 12;
        colOriginalTotalValue.Width = 120;
        // 
        // colRonPricePerUnit
        // 
        colRonPricePerUnit.AppearanceHeader.Options.UseTextOptions = true;
        colRonPricePerUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colRonPricePerUnit.Caption = "Unit price (RON)";
        colRonPricePerUnit.DisplayFormat.FormatString = "#,##0.#######";
        colRonPricePerUnit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colRonPricePerUnit.FieldName = "RonPricePerUnit";
        colRonPricePerUnit.MaxWidth = 120;
        colRonPricePerUnit.MinWidth = 120;
        colRonPricePerUnit.Name = "colRonPricePerUnit";
        colRonPricePerUnit.Visible = true;
        colRonPricePerUnit.VisibleIndex = 13;
        colRonPricePerUnit.Width = 120;
        // 
        // colRonTotalWithoutVatValue
        // 
        colRonTotalWithoutVatValue.AppearanceHeader.Options.UseTextOptions = true;
        colRonTotalWithoutVatValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colRonTotalWithoutVatValue.Caption = "Taxable base (RON)";
        colRonTotalWithoutVatValue.DisplayFormat.FormatString = "n2";
        colRonTotalWithoutVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colRonTotalWithoutVatValue.FieldName = "RonTotalWithoutVatValue";
        colRonTotalWithoutVatValue.MaxWidth = 120;
        colRonTotalWithoutVatValue.MinWidth = 120;
        colRonTotalWithoutVatValue.Name = "colRonTotalWithoutVatValue";
        colRonTotalWithoutVatValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "RonTotalWithoutVatValue", "{0:n2}") });
        colRonTotalWithoutVatValue.Visible = true;
        colRonTotalWithoutVatValue.VisibleIndex = 14;
        colRonTotalWithoutVatValue.Width = 120;
        // 
        // gridControl2
        // 
        gridControl2.DataSource = formGridItemBindingSource;
        gridControl2.Location = new System.Drawing.Point(25, 251);
        gridControl2.MainView = gridView2;
        gridControl2.Name = "gridControl2";
        gridControl2.Size = new System.Drawing.Size(1155, 239);
        gridControl2.TabIndex = 4;
        gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
        // 
        // formGridItemBindingSource
        // 
        formGridItemBindingSource.DataSource = typeof(FormGridItem);
        // 
        // gridControl1
        // 
        gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridControl1.DataSource = invoiceHeaderGridItemBindingSource;
        gridControl1.Location = new System.Drawing.Point(25, 54);
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.Size = new System.Drawing.Size(1155, 156);
        gridControl1.TabIndex = 2;
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // invoiceHeaderGridItemBindingSource
        // 
        invoiceHeaderGridItemBindingSource.DataSource = typeof(InvoiceHeaderGridItem);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colInvoiceNumber, colInvoiceTypeCode, colIsExternal, colInvoiceIssuedDate, colInvoiceDueDate, colCui, colClientName, colNrRegCom, colClientAddress, colTotalWithoutVatValue, colTotalVatValue, colTotalValue, colOriginalCui });
        gridView1.DetailHeight = 303;
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.AutoExpandAllGroups = true;
        gridView1.OptionsCustomization.AllowGroup = false;
        gridView1.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Embedded;
        gridView1.OptionsDetail.EnableMasterViewMode = false;
        gridView1.OptionsDetail.ShowDetailTabs = false;
        gridView1.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.False;
        gridView1.OptionsEditForm.PopupEditFormWidth = 686;
        gridView1.OptionsView.ColumnAutoWidth = false;
        gridView1.OptionsView.ShowAutoFilterRow = true;
        gridView1.OptionsView.ShowFooter = true;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
        // 
        // colInvoiceNumber
        // 
        colInvoiceNumber.Caption = "Invoice number";
        colInvoiceNumber.FieldName = "InvoiceNumber";
        colInvoiceNumber.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
        colInvoiceNumber.MaxWidth = 200;
        colInvoiceNumber.MinWidth = 120;
        colInvoiceNumber.Name = "colInvoiceNumber";
        colInvoiceNumber.OptionsColumn.ReadOnly = true;
        colInvoiceNumber.Visible = true;
        colInvoiceNumber.VisibleIndex = 0;
        colInvoiceNumber.Width = 120;
        // 
        // colInvoiceTypeCode
        // 
        colInvoiceTypeCode.AppearanceCell.Options.UseTextOptions = true;
        colInvoiceTypeCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colInvoiceTypeCode.AppearanceHeader.Options.UseTextOptions = true;
        colInvoiceTypeCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        colInvoiceTypeCode.Caption = "Type";
        colInvoiceTypeCode.FieldName = "InvoiceTypeCode";
        colInvoiceTypeCode.MaxWidth = 60;
        colInvoiceTypeCode.MinWidth = 60;
        colInvoiceTypeCode.Name = "colInvoiceTypeCode";
        colInvoiceTypeCode.OptionsColumn.ReadOnly = true;
        colInvoiceTypeCode.Visible = true;
        colInvoiceTypeCode.VisibleIndex = 1;
        colInvoiceTypeCode.Width = 60;
        // 
        // colInvoiceIssuedDate
        // 
        colInvoiceIssuedDate.Caption = "Issued on";
        colInvoiceIssuedDate.DisplayFormat.FormatString = "dd.MM.yyyy";
        colInvoiceIssuedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colInvoiceIssuedDate.FieldName = "InvoiceIssuedDate";
        colInvoiceIssuedDate.MaxWidth = 80;
        colInvoiceIssuedDate.MinWidth = 80;
        colInvoiceIssuedDate.Name = "colInvoiceIssuedDate";
        colInvoiceIssuedDate.OptionsColumn.ReadOnly = true;
        colInvoiceIssuedDate.Visible = true;
        colInvoiceIssuedDate.VisibleIndex = 3;
        colInvoiceIssuedDate.Width = 80;
        // 
        // colInvoiceDueDate
        // 
        colInvoiceDueDate.Caption = "Due on";
        colInvoiceDueDate.DisplayFormat.FormatString = "dd.MM.yyyy";
        colInvoiceDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        colInvoiceDueDate.FieldName = "InvoiceDueDate";
        colInvoiceDueDate.MaxWidth = 80;
        colInvoiceDueDate.MinWidth = 80;
        colInvoiceDueDate.Name = "colInvoiceDueDate";
        colInvoiceDueDate.OptionsColumn.ReadOnly = true;
        colInvoiceDueDate.Visible = true;
        colInvoiceDueDate.VisibleIndex = 4;
        colInvoiceDueDate.Width = 80;
        // 
        // colCui
        // 
        colCui.Caption = "Client (fiscal identifier)";
        colCui.FieldName = "Cui";
        colCui.MaxWidth = 130;
        colCui.MinWidth = 100;
        colCui.Name = "colCui";
        colCui.OptionsColumn.ReadOnly = true;
        colCui.Visible = true;
        colCui.VisibleIndex = 5;
        colCui.Width = 100;
        // 
        // colClientName
        // 
        colClientName.Caption = "Client (name)";
        colClientName.FieldName = "ClientName";
        colClientName.MinWidth = 150;
        colClientName.Name = "colClientName";
        colClientName.OptionsColumn.ReadOnly = true;
        colClientName.Visible = true;
        colClientName.VisibleIndex = 6;
        colClientName.Width = 150;
        // 
        // colNrRegCom
        // 
        colNrRegCom.Caption = "Client (Trade Reg.)";
        colNrRegCom.FieldName = "NrRegCom";
        colNrRegCom.MaxWidth = 150;
        colNrRegCom.MinWidth = 120;
        colNrRegCom.Name = "colNrRegCom";
        colNrRegCom.OptionsColumn.ReadOnly = true;
        colNrRegCom.Visible = true;
        colNrRegCom.VisibleIndex = 7;
        colNrRegCom.Width = 120;
        // 
        // colClientAddress
        // 
        colClientAddress.Caption = "Client (address)";
        colClientAddress.FieldName = "ClientAddress";
        colClientAddress.MaxWidth = 220;
        colClientAddress.MinWidth = 100;
        colClientAddress.Name = "colClientAddress";
        colClientAddress.OptionsColumn.ReadOnly = true;
        colClientAddress.Visible = true;
        colClientAddress.VisibleIndex = 8;
        colClientAddress.Width = 100;
        // 
        // colTotalWithoutVatValue
        // 
        colTotalWithoutVatValue.AppearanceHeader.Options.UseTextOptions = true;
        colTotalWithoutVatValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colTotalWithoutVatValue.Caption = "Taxable base";
        colTotalWithoutVatValue.DisplayFormat.FormatString = "n2";
        colTotalWithoutVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalWithoutVatValue.FieldName = "TotalWithoutVatValue";
        colTotalWithoutVatValue.MaxWidth = 120;
        colTotalWithoutVatValue.MinWidth = 120;
        colTotalWithoutVatValue.Name = "colTotalWithoutVatValue";
        colTotalWithoutVatValue.OptionsColumn.ReadOnly = true;
        colTotalWithoutVatValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalWithoutVatValue", "{0:n2}") });
        colTotalWithoutVatValue.Visible = true;
        colTotalWithoutVatValue.VisibleIndex = 9;
        colTotalWithoutVatValue.Width = 120;
        // 
        // colTotalVatValue
        // 
        colTotalVatValue.AppearanceHeader.Options.UseTextOptions = true;
        colTotalVatValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colTotalVatValue.Caption = "Tax total";
        colTotalVatValue.DisplayFormat.FormatString = "n2";
        colTotalVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalVatValue.FieldName = "TotalVatValue";
        colTotalVatValue.MaxWidth = 120;
        colTotalVatValue.MinWidth = 120;
        colTotalVatValue.Name = "colTotalVatValue";
        colTotalVatValue.OptionsColumn.ReadOnly = true;
        colTotalVatValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalVatValue", "{0:n2}") });
        colTotalVatValue.Visible = true;
        colTotalVatValue.VisibleIndex = 10;
        colTotalVatValue.Width = 120;
        // 
        // colTotalValue
        // 
        colTotalValue.AppearanceHeader.Options.UseTextOptions = true;
        colTotalValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        colTotalValue.Caption = "Total incl. tax";
        colTotalValue.DisplayFormat.FormatString = "n2";
        colTotalValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colTotalValue.FieldName = "TotalValue";
        colTotalValue.MaxWidth = 120;
        colTotalValue.MinWidth = 120;
        colTotalValue.Name = "colTotalValue";
        colTotalValue.OptionsColumn.ReadOnly = true;
        colTotalValue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalValue", "{0:n2}") });
        colTotalValue.Visible = true;
        colTotalValue.VisibleIndex = 11;
        colTotalValue.Width = 120;
        // 
        // colOriginalCui
        // 
        colOriginalCui.FieldName = "OriginalCui";
        colOriginalCui.Name = "colOriginalCui";
        colOriginalCui.OptionsColumn.ReadOnly = true;
        // 
        // _pickExcelFile
        // 
        _pickExcelFile.Location = new System.Drawing.Point(12, 3);
        _pickExcelFile.Name = "_pickExcelFile";
        _pickExcelFile.Size = new System.Drawing.Size(136, 23);
        _pickExcelFile.TabIndex = 10;
        _pickExcelFile.Text = "Choose Excel file";
        _pickExcelFile.Click += _pickExcelFile_Click;
        // 
        // labelControl1
        // 
        labelControl1.Location = new System.Drawing.Point(12, 41);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(493, 13);
        labelControl1.TabIndex = 11;
        labelControl1.Text = "The value of VAT is not reported on a per-line basis in RO e-Factura, but rather as a total per VAT rate";
        // 
        // _retrieveAnafData
        // 
        _retrieveAnafData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        _retrieveAnafData.Enabled = false;
        _retrieveAnafData.Location = new System.Drawing.Point(12, 619);
        _retrieveAnafData.Name = "_retrieveAnafData";
        _retrieveAnafData.Size = new System.Drawing.Size(136, 23);
        _retrieveAnafData.TabIndex = 12;
        _retrieveAnafData.Text = "1. Get data from ANAF";
        _retrieveAnafData.Click += _retrieveAnafData_Click;
        // 
        // _buildXmlData
        // 
        _buildXmlData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        _buildXmlData.Enabled = false;
        _buildXmlData.Location = new System.Drawing.Point(154, 619);
        _buildXmlData.Name = "_buildXmlData";
        _buildXmlData.Size = new System.Drawing.Size(136, 23);
        _buildXmlData.TabIndex = 13;
        _buildXmlData.Text = "2. Build XML invoices";
        _buildXmlData.Click += _buildXmlData_Click;
        // 
        // _exportXmlData
        // 
        _exportXmlData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        _exportXmlData.Enabled = false;
        _exportXmlData.Location = new System.Drawing.Point(1053, 505);
        _exportXmlData.Name = "_exportXmlData";
        _exportXmlData.Size = new System.Drawing.Size(136, 22);
        _exportXmlData.StyleController = layoutControl1;
        _exportXmlData.TabIndex = 14;
        _exportXmlData.Text = "Export XML invoices";
        _exportXmlData.Click += _exportXmlData_Click;
        // 
        // layoutControl1
        // 
        layoutControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        layoutControl1.Controls.Add(sourceDataPath);
        layoutControl1.Controls.Add(_exportParsedData);
        layoutControl1.Controls.Add(gridControl3);
        layoutControl1.Controls.Add(labelControl2);
        layoutControl1.Controls.Add(gridControl2);
        layoutControl1.Controls.Add(_exportXmlData);
        layoutControl1.Controls.Add(gridControl1);
        layoutControl1.Location = new System.Drawing.Point(-2, 60);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1125, 417, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new System.Drawing.Size(1205, 556);
        layoutControl1.TabIndex = 20;
        layoutControl1.Text = "layoutControl1";
        // 
        // sourceDataPath
        // 
        sourceDataPath.AutoEllipsis = true;
        sourceDataPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        sourceDataPath.Location = new System.Drawing.Point(16, 505);
        sourceDataPath.Name = "sourceDataPath";
        sourceDataPath.Size = new System.Drawing.Size(889, 35);
        sourceDataPath.StyleController = layoutControl1;
        sourceDataPath.TabIndex = 24;
        // 
        // _exportParsedData
        // 
        _exportParsedData.Enabled = false;
        _exportParsedData.Location = new System.Drawing.Point(911, 505);
        _exportParsedData.Name = "_exportParsedData";
        _exportParsedData.Size = new System.Drawing.Size(136, 22);
        _exportParsedData.StyleController = layoutControl1;
        _exportParsedData.TabIndex = 23;
        _exportParsedData.Text = "Export parsed data";
        _exportParsedData.Click += _exportParsedData_Click;
        // 
        // gridControl3
        // 
        gridControl3.DataSource = formErrorGridItemBindingSource;
        gridControl3.Location = new System.Drawing.Point(25, 54);
        gridControl3.MainView = gridView3;
        gridControl3.Name = "gridControl3";
        gridControl3.Size = new System.Drawing.Size(1155, 436);
        gridControl3.TabIndex = 6;
        gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView3 });
        // 
        // formErrorGridItemBindingSource
        // 
        formErrorGridItemBindingSource.DataSource = typeof(FormErrorGridItem);
        // 
        // gridView3
        // 
        gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colErrorMessage });
        gridView3.GridControl = gridControl3;
        gridView3.Name = "gridView3";
        gridView3.OptionsView.ShowAutoFilterRow = true;
        gridView3.OptionsView.ShowGroupPanel = false;
        // 
        // colErrorMessage
        // 
        colErrorMessage.FieldName = "ErrorMessage";
        colErrorMessage.Name = "colErrorMessage";
        colErrorMessage.OptionsColumn.ReadOnly = true;
        colErrorMessage.Visible = true;
        colErrorMessage.VisibleIndex = 0;
        // 
        // labelControl2
        // 
        labelControl2.Location = new System.Drawing.Point(25, 232);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(171, 13);
        labelControl2.StyleController = layoutControl1;
        labelControl2.TabIndex = 5;
        labelControl2.Text = "No invoice selected in the list above";
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup1, layoutControlItem5, layoutControlItem6, layoutControlItem7, emptySpaceItem1 });
        Root.Name = "Root";
        Root.Size = new System.Drawing.Size(1205, 556);
        Root.TextVisible = false;
        // 
        // tabbedControlGroup1
        // 
        tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
        tabbedControlGroup1.Name = "tabbedControlGroup1";
        tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
        tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;
        tabbedControlGroup1.Size = new System.Drawing.Size(1179, 489);
        tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup2 });
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, splitterItem1, layoutControlItem3, layoutControlItem2 });
        layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new System.Drawing.Size(1161, 442);
        layoutControlGroup1.Text = "Import data invoices";
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = gridControl1;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(1161, 162);
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // splitterItem1
        // 
        splitterItem1.Location = new System.Drawing.Point(0, 162);
        splitterItem1.Name = "splitterItem1";
        splitterItem1.Size = new System.Drawing.Size(1161, 16);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = labelControl2;
        layoutControlItem3.Location = new System.Drawing.Point(0, 178);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(1161, 19);
        layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = gridControl2;
        layoutControlItem2.Location = new System.Drawing.Point(0, 197);
        layoutControlItem2.MinSize = new System.Drawing.Size(106, 26);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(1161, 245);
        layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem4 });
        layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Size = new System.Drawing.Size(1161, 442);
        layoutControlGroup2.Text = "Import data errors";
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = gridControl3;
        layoutControlItem4.Location = new System.Drawing.Point(0, 0);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(1161, 442);
        layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = _exportParsedData;
        layoutControlItem5.Location = new System.Drawing.Point(895, 489);
        layoutControlItem5.MaxSize = new System.Drawing.Size(142, 28);
        layoutControlItem5.MinSize = new System.Drawing.Size(142, 28);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new System.Drawing.Size(142, 28);
        layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem5.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = sourceDataPath;
        layoutControlItem6.Location = new System.Drawing.Point(0, 489);
        layoutControlItem6.MaxSize = new System.Drawing.Size(0, 41);
        layoutControlItem6.MinSize = new System.Drawing.Size(16, 41);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new System.Drawing.Size(895, 41);
        layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem6.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = _exportXmlData;
        layoutControlItem7.Location = new System.Drawing.Point(1037, 489);
        layoutControlItem7.MaxSize = new System.Drawing.Size(142, 28);
        layoutControlItem7.MinSize = new System.Drawing.Size(142, 28);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new System.Drawing.Size(142, 28);
        layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.Location = new System.Drawing.Point(895, 517);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(284, 13);
        // 
        // _uploadToTelveza
        // 
        _uploadToTelveza.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        _uploadToTelveza.Enabled = false;
        _uploadToTelveza.Location = new System.Drawing.Point(296, 619);
        _uploadToTelveza.Name = "_uploadToTelveza";
        _uploadToTelveza.Size = new System.Drawing.Size(136, 23);
        _uploadToTelveza.TabIndex = 15;
        _uploadToTelveza.Text = "3. Send to Telveza";
        _uploadToTelveza.Click += _uploadToTelveza_Click;
        // 
        // _showDatabaseFile
        // 
        _showDatabaseFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        _showDatabaseFile.Location = new System.Drawing.Point(1053, 619);
        _showDatabaseFile.Name = "_showDatabaseFile";
        _showDatabaseFile.Size = new System.Drawing.Size(136, 23);
        _showDatabaseFile.TabIndex = 16;
        _showDatabaseFile.Text = "Open local DB path";
        _showDatabaseFile.Click += _showDatabaseFile_Click;
        // 
        // _supplierSettings
        // 
        _supplierSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _supplierSettings.Location = new System.Drawing.Point(908, 3);
        _supplierSettings.Name = "_supplierSettings";
        _supplierSettings.Size = new System.Drawing.Size(136, 23);
        _supplierSettings.TabIndex = 17;
        _supplierSettings.Text = "Company details";
        _supplierSettings.Click += _supplierSettings_Click;
        // 
        // _previouslySentInvoices
        // 
        _previouslySentInvoices.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _previouslySentInvoices.Location = new System.Drawing.Point(1050, 3);
        _previouslySentInvoices.Name = "_previouslySentInvoices";
        _previouslySentInvoices.Size = new System.Drawing.Size(136, 23);
        _previouslySentInvoices.TabIndex = 18;
        _previouslySentInvoices.Text = "Invoice archive";
        _previouslySentInvoices.Click += _previouslySentInvoices_Click;
        // 
        // simpleButton1
        // 
        simpleButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        simpleButton1.Location = new System.Drawing.Point(766, 3);
        simpleButton1.Name = "simpleButton1";
        simpleButton1.Size = new System.Drawing.Size(136, 23);
        simpleButton1.TabIndex = 19;
        simpleButton1.Text = "Connection settings";
        simpleButton1.Click += _connectionSettings_Click;
        // 
        // colGroupingKey
        // 
        colGroupingKey.FieldName = "GroupingKey";
        colGroupingKey.Name = "colGroupingKey";
        colGroupingKey.OptionsColumn.ReadOnly = true;
        colGroupingKey.Visible = true;
        colGroupingKey.VisibleIndex = 0;
        // 
        // colInvoiceNumber1
        // 
        colInvoiceNumber1.FieldName = "InvoiceNumber";
        colInvoiceNumber1.Name = "colInvoiceNumber1";
        colInvoiceNumber1.Visible = true;
        colInvoiceNumber1.VisibleIndex = 1;
        // 
        // colInvoiceIssuedDate1
        // 
        colInvoiceIssuedDate1.FieldName = "InvoiceIssuedDate";
        colInvoiceIssuedDate1.Name = "colInvoiceIssuedDate1";
        colInvoiceIssuedDate1.Visible = true;
        colInvoiceIssuedDate1.VisibleIndex = 2;
        // 
        // colInvoiceDueDate1
        // 
        colInvoiceDueDate1.FieldName = "InvoiceDueDate";
        colInvoiceDueDate1.Name = "colInvoiceDueDate1";
        colInvoiceDueDate1.Visible = true;
        colInvoiceDueDate1.VisibleIndex = 3;
        // 
        // colTotalWithoutVatValue1
        // 
        colTotalWithoutVatValue1.FieldName = "TotalWithoutVatValue";
        colTotalWithoutVatValue1.Name = "colTotalWithoutVatValue1";
        colTotalWithoutVatValue1.Visible = true;
        colTotalWithoutVatValue1.VisibleIndex = 4;
        // 
        // colTotalVatValue1
        // 
        colTotalVatValue1.FieldName = "TotalVatValue";
        colTotalVatValue1.Name = "colTotalVatValue1";
        colTotalVatValue1.Visible = true;
        colTotalVatValue1.VisibleIndex = 5;
        // 
        // colTotalValue1
        // 
        colTotalValue1.FieldName = "TotalValue";
        colTotalValue1.Name = "colTotalValue1";
        colTotalValue1.Visible = true;
        colTotalValue1.VisibleIndex = 6;
        // 
        // colClientName1
        // 
        colClientName1.FieldName = "ClientName";
        colClientName1.Name = "colClientName1";
        colClientName1.Visible = true;
        colClientName1.VisibleIndex = 7;
        // 
        // colClientCode1
        // 
        colClientCode1.FieldName = "ClientCode";
        colClientCode1.Name = "colClientCode1";
        colClientCode1.Visible = true;
        colClientCode1.VisibleIndex = 8;
        // 
        // colNrRegCom1
        // 
        colNrRegCom1.FieldName = "NrRegCom";
        colNrRegCom1.Name = "colNrRegCom1";
        colNrRegCom1.Visible = true;
        colNrRegCom1.VisibleIndex = 9;
        // 
        // colOriginalCui1
        // 
        colOriginalCui1.FieldName = "OriginalCui";
        colOriginalCui1.Name = "colOriginalCui1";
        colOriginalCui1.Visible = true;
        colOriginalCui1.VisibleIndex = 10;
        // 
        // colCui1
        // 
        colCui1.FieldName = "Cui";
        colCui1.Name = "colCui1";
        colCui1.Visible = true;
        colCui1.VisibleIndex = 11;
        // 
        // colLineNumber1
        // 
        colLineNumber1.FieldName = "LineNumber";
        colLineNumber1.Name = "colLineNumber1";
        colLineNumber1.Visible = true;
        colLineNumber1.VisibleIndex = 12;
        // 
        // colProductName1
        // 
        colProductName1.FieldName = "ProductName";
        colProductName1.Name = "colProductName1";
        colProductName1.Visible = true;
        colProductName1.VisibleIndex = 13;
        // 
        // colProductCode1
        // 
        colProductCode1.FieldName = "ProductCode";
        colProductCode1.Name = "colProductCode1";
        colProductCode1.Visible = true;
        colProductCode1.VisibleIndex = 14;
        // 
        // colQuantity1
        // 
        colQuantity1.FieldName = "Quantity";
        colQuantity1.Name = "colQuantity1";
        colQuantity1.Visible = true;
        colQuantity1.VisibleIndex = 15;
        // 
        // colMeasurementUnit1
        // 
        colMeasurementUnit1.FieldName = "MeasurementUnit";
        colMeasurementUnit1.Name = "colMeasurementUnit1";
        colMeasurementUnit1.Visible = true;
        colMeasurementUnit1.VisibleIndex = 16;
        // 
        // colOriginalPricePerUnit1
        // 
        colOriginalPricePerUnit1.FieldName = "OriginalPricePerUnit";
        colOriginalPricePerUnit1.Name = "colOriginalPricePerUnit1";
        colOriginalPricePerUnit1.Visible = true;
        colOriginalPricePerUnit1.VisibleIndex = 17;
        // 
        // colRonPricePerUnit1
        // 
        colRonPricePerUnit1.FieldName = "RonPricePerUnit";
        colRonPricePerUnit1.Name = "colRonPricePerUnit1";
        colRonPricePerUnit1.Visible = true;
        colRonPricePerUnit1.VisibleIndex = 18;
        // 
        // colCurrencyCode1
        // 
        colCurrencyCode1.FieldName = "CurrencyCode";
        colCurrencyCode1.Name = "colCurrencyCode1";
        colCurrencyCode1.Visible = true;
        colCurrencyCode1.VisibleIndex = 19;
        // 
        // colCurrencyRate1
        // 
        colCurrencyRate1.FieldName = "CurrencyRate";
        colCurrencyRate1.Name = "colCurrencyRate1";
        colCurrencyRate1.Visible = true;
        colCurrencyRate1.VisibleIndex = 20;
        // 
        // colVatPercent1
        // 
        colVatPercent1.FieldName = "VatPercent";
        colVatPercent1.Name = "colVatPercent1";
        colVatPercent1.Visible = true;
        colVatPercent1.VisibleIndex = 21;
        // 
        // colOriginalTotalWithoutVatValue1
        // 
        colOriginalTotalWithoutVatValue1.FieldName = "OriginalTotalWithoutVatValue";
        colOriginalTotalWithoutVatValue1.Name = "colOriginalTotalWithoutVatValue1";
        colOriginalTotalWithoutVatValue1.Visible = true;
        colOriginalTotalWithoutVatValue1.VisibleIndex = 22;
        // 
        // colRonTotalWithoutVatValue1
        // 
        colRonTotalWithoutVatValue1.FieldName = "RonTotalWithoutVatValue";
        colRonTotalWithoutVatValue1.Name = "colRonTotalWithoutVatValue1";
        colRonTotalWithoutVatValue1.Visible = true;
        colRonTotalWithoutVatValue1.VisibleIndex = 23;
        // 
        // colOriginalVatValue1
        // 
        colOriginalVatValue1.FieldName = "OriginalVatValue";
        colOriginalVatValue1.Name = "colOriginalVatValue1";
        colOriginalVatValue1.Visible = true;
        colOriginalVatValue1.VisibleIndex = 24;
        // 
        // colOriginalTotalValue1
        // 
        colOriginalTotalValue1.FieldName = "OriginalTotalValue";
        colOriginalTotalValue1.Name = "colOriginalTotalValue1";
        colOriginalTotalValue1.Visible = true;
        colOriginalTotalValue1.VisibleIndex = 25;
        // 
        // _appSettings
        // 
        _appSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        _appSettings.Enabled = false;
        _appSettings.Location = new System.Drawing.Point(911, 619);
        _appSettings.Name = "_appSettings";
        _appSettings.Size = new System.Drawing.Size(136, 23);
        _appSettings.TabIndex = 21;
        _appSettings.Text = "Application settings";
        _appSettings.Visible = false;
        _appSettings.Click += _appSettings_Click;
        // 
        // _pickDbfFilesFolder
        // 
        _pickDbfFilesFolder.Location = new System.Drawing.Point(154, 3);
        _pickDbfFilesFolder.Name = "_pickDbfFilesFolder";
        _pickDbfFilesFolder.Size = new System.Drawing.Size(136, 23);
        _pickDbfFilesFolder.TabIndex = 22;
        _pickDbfFilesFolder.Text = "Choose DBF files folder";
        _pickDbfFilesFolder.Click += _pickDbfFilesFolder_Click;
        // 
        // _roundCalculatedRon3Decimals
        // 
        _roundCalculatedRon3Decimals.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        _roundCalculatedRon3Decimals.AutoSizeInLayoutControl = true;
        _roundCalculatedRon3Decimals.Location = new System.Drawing.Point(373, 4);
        _roundCalculatedRon3Decimals.Name = "_roundCalculatedRon3Decimals";
        _roundCalculatedRon3Decimals.Properties.Caption = "Round Excel file calculated RON prices to 3 decimals (requires data reload)";
        _roundCalculatedRon3Decimals.Size = new System.Drawing.Size(387, 22);
        _roundCalculatedRon3Decimals.TabIndex = 24;
        _roundCalculatedRon3Decimals.CheckedChanged += RoundCalculatedRon3DecimalsCheckedChanged;
        // 
        // hyperlinkLabelControl1
        // 
        hyperlinkLabelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        hyperlinkLabelControl1.Location = new System.Drawing.Point(957, 51);
        hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
        hyperlinkLabelControl1.Size = new System.Drawing.Size(232, 13);
        hyperlinkLabelControl1.TabIndex = 26;
        hyperlinkLabelControl1.Text = "Online documentation available at <href=https://help.uploader.example>help.uploader.example</href>";
        hyperlinkLabelControl1.HyperlinkClick += hyperlinkLabelControl1_HyperlinkClick;
        // 
        // hyperlinkLabelControl2
        // 
        hyperlinkLabelControl2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        hyperlinkLabelControl2.Location = new System.Drawing.Point(916, 32);
        hyperlinkLabelControl2.Name = "hyperlinkLabelControl2";
        hyperlinkLabelControl2.Size = new System.Drawing.Size(273, 13);
        hyperlinkLabelControl2.TabIndex = 27;
        hyperlinkLabelControl2.Text = "Questions or suggestions? Email us at <href=mailto:support@uploader.example>support@uploader.example</href>";
        hyperlinkLabelControl2.HyperlinkClick += hyperlinkLabelControl2_HyperlinkClick;
        // 
        // colIsExternal
        // 
        colIsExternal.Caption = "Ext?";
        colIsExternal.FieldName = "IsExternal";
        colIsExternal.MaxWidth = 60;
        colIsExternal.MinWidth = 60;
        colIsExternal.Name = "colIsExternal";
        colIsExternal.OptionsColumn.ReadOnly = true;
        colIsExternal.Visible = true;
        colIsExternal.VisibleIndex = 2;
        colIsExternal.Width = 60;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1198, 654);
        Controls.Add(hyperlinkLabelControl2);
        Controls.Add(hyperlinkLabelControl1);
        Controls.Add(_roundCalculatedRon3Decimals);
        Controls.Add(_pickDbfFilesFolder);
        Controls.Add(_appSettings);
        Controls.Add(layoutControl1);
        Controls.Add(simpleButton1);
        Controls.Add(_previouslySentInvoices);
        Controls.Add(_supplierSettings);
        Controls.Add(_showDatabaseFile);
        Controls.Add(_uploadToTelveza);
        Controls.Add(_buildXmlData);
        Controls.Add(_retrieveAnafData);
        Controls.Add(labelControl1);
        Controls.Add(_pickExcelFile);
        IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("MainForm.IconOptions.Icon");
        MinimumSize = new System.Drawing.Size(980, 652);
        Name = "MainForm";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Telveza - Issued Invoices Uploader";
        Load += MainForm_Load;
        Shown += MainForm_Shown;
        ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
        ((System.ComponentModel.ISupportInitialize)formGridItemBindingSource).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)invoiceHeaderGridItemBindingSource).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl3).EndInit();
        ((System.ComponentModel.ISupportInitialize)formErrorGridItemBindingSource).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
        ((System.ComponentModel.ISupportInitialize)Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitterItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)_roundCalculatedRon3Decimals.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private System.Windows.Forms.Button button1;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private System.Windows.Forms.Button _editSettings;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceIssuedDate;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDueDate;
    private DevExpress.XtraGrid.Columns.GridColumn colClientName;
    private DevExpress.XtraGrid.Columns.GridColumn colNrRegCom;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalWithoutVatValue;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalVatValue;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalValue;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalCui;
    private System.Windows.Forms.BindingSource invoiceHeaderGridItemBindingSource;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    private DevExpress.XtraGrid.Columns.GridColumn colLineNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colProductName;
    private DevExpress.XtraGrid.Columns.GridColumn colProductCode;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
    private DevExpress.XtraGrid.Columns.GridColumn colMeasurementUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrencyCode;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrencyRate;
    private DevExpress.XtraGrid.Columns.GridColumn colVatPercent;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalPricePerUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalTotalWithoutVatValue;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalVatValue;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalTotalValue;
    private DevExpress.XtraGrid.Columns.GridColumn colRonPricePerUnit;
    private DevExpress.XtraGrid.Columns.GridColumn colRonTotalWithoutVatValue;
    private DevExpress.XtraEditors.SimpleButton _pickExcelFile;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton _retrieveAnafData;
    private DevExpress.XtraEditors.SimpleButton _buildXmlData;
    private DevExpress.XtraEditors.SimpleButton _exportXmlData;
    private DevExpress.XtraEditors.SimpleButton _uploadToTelveza;
    private DevExpress.XtraEditors.SimpleButton _showDatabaseFile;
    private DevExpress.XtraEditors.SimpleButton _supplierSettings;
    private DevExpress.XtraEditors.SimpleButton _previouslySentInvoices;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraGrid.GridControl gridControl2;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private System.Windows.Forms.BindingSource formGridItemBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colGroupingKey;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber1;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceIssuedDate1;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDueDate1;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalWithoutVatValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalVatValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colTotalValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colClientName1;
    private DevExpress.XtraGrid.Columns.GridColumn colClientCode1;
    private DevExpress.XtraGrid.Columns.GridColumn colNrRegCom1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalCui1;
    private DevExpress.XtraGrid.Columns.GridColumn colCui1;
    private DevExpress.XtraGrid.Columns.GridColumn colLineNumber1;
    private DevExpress.XtraGrid.Columns.GridColumn colProductName1;
    private DevExpress.XtraGrid.Columns.GridColumn colProductCode1;
    private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
    private DevExpress.XtraGrid.Columns.GridColumn colMeasurementUnit1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalPricePerUnit1;
    private DevExpress.XtraGrid.Columns.GridColumn colRonPricePerUnit1;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrencyCode1;
    private DevExpress.XtraGrid.Columns.GridColumn colCurrencyRate1;
    private DevExpress.XtraGrid.Columns.GridColumn colVatPercent1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalTotalWithoutVatValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colRonTotalWithoutVatValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalVatValue1;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalTotalValue1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SimpleButton _appSettings;
    private DevExpress.XtraEditors.SimpleButton _pickDbfFilesFolder;
    private DevExpress.XtraEditors.SimpleButton _exportParsedData;
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraGrid.GridControl gridControl3;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private System.Windows.Forms.BindingSource formErrorGridItemBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colErrorMessage;
    private DevExpress.XtraEditors.LabelControl sourceDataPath;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraGrid.Columns.GridColumn colCui;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceTypeCode;
    private DevExpress.XtraGrid.Columns.GridColumn colProductStandardCode;
    private DevExpress.XtraEditors.CheckEdit _roundCalculatedRon3Decimals;
    private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
    private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl2;
    private DevExpress.XtraGrid.Columns.GridColumn colClientAddress;
    private DevExpress.XtraGrid.Columns.GridColumn colIsExternal;
}
