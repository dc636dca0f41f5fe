namespace TalmeZo
{
    partial class ExistingInvoicesDecisionForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExistingInvoicesDecisionForm));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.existingInvoicesDecisionFormModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInvoiceIssuedDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaInvoiceIssuedDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colClientCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaClientCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colClientName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaClientName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInvoiceCurrency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTotalWithoutVatValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaTotalWithoutVatValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTotalVatValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaTotalVatValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTotalValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaTotalValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTelvezaUploadIndex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTelvezaDownloadIndex = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colShouldSkip = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colShouldUploadCorrective = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colShouldUploadAsIs = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this._continue = new DevExpress.XtraEditors.SimpleButton();
            this._cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingInvoicesDecisionFormModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.existingInvoicesDecisionFormModelBindingSource;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControl1.Location = new System.Drawing.Point(13, 51);
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(993, 532);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            // 
            // existingInvoicesDecisionFormModelBindingSource
            // 
            this.existingInvoicesDecisionFormModelBindingSource.DataSource = typeof(TalmeZo.ExistingInvoicesDecisionFormModel);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand10,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand2,
            this.gridBand3});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colInvoiceNumber,
            this.colInvoiceIssuedDate,
            this.colClientCode,
            this.colClientName,
            this.colInvoiceCurrency,
            this.colTotalWithoutVatValue,
            this.colTotalVatValue,
            this.colTotalValue,
            this.colTelvezaInvoiceNumber,
            this.colTelvezaInvoiceIssuedDate,
            this.colTelvezaClientCode,
            this.colTelvezaClientName,
            this.colTelvezaTotalWithoutVatValue,
            this.colTelvezaTotalVatValue,
            this.colTelvezaTotalValue,
            this.colTelvezaUploadIndex,
            this.colTelvezaDownloadIndex,
            this.colShouldSkip,
            this.colShouldUploadCorrective,
            this.colShouldUploadAsIs});
            this.advBandedGridView1.DetailHeight = 431;
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsEditForm.PopupEditFormWidth = 933;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "Invoice Number";
            this.gridBand1.Columns.Add(this.colInvoiceNumber);
            this.gridBand1.Columns.Add(this.colTelvezaInvoiceNumber);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 151;
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.Caption = "Current";
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.MinWidth = 25;
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.OptionsColumn.AllowEdit = false;
            this.colInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.Width = 151;
            // 
            // colTelvezaInvoiceNumber
            // 
            this.colTelvezaInvoiceNumber.Caption = "Telveza";
            this.colTelvezaInvoiceNumber.FieldName = "TelvezaInvoiceNumber";
            this.colTelvezaInvoiceNumber.MinWidth = 25;
            this.colTelvezaInvoiceNumber.Name = "colTelvezaInvoiceNumber";
            this.colTelvezaInvoiceNumber.OptionsColumn.AllowEdit = false;
            this.colTelvezaInvoiceNumber.OptionsColumn.ReadOnly = true;
            this.colTelvezaInvoiceNumber.RowIndex = 1;
            this.colTelvezaInvoiceNumber.Visible = true;
            this.colTelvezaInvoiceNumber.Width = 151;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "Issued on";
            this.gridBand4.Columns.Add(this.colInvoiceIssuedDate);
            this.gridBand4.Columns.Add(this.colTelvezaInvoiceIssuedDate);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 1;
            this.gridBand4.Width = 175;
            // 
            // colInvoiceIssuedDate
            // 
            this.colInvoiceIssuedDate.Caption = "Current";
            this.colInvoiceIssuedDate.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colInvoiceIssuedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colInvoiceIssuedDate.FieldName = "InvoiceIssuedDate";
            this.colInvoiceIssuedDate.MinWidth = 25;
            this.colInvoiceIssuedDate.Name = "colInvoiceIssuedDate";
            this.colInvoiceIssuedDate.OptionsColumn.AllowEdit = false;
            this.colInvoiceIssuedDate.OptionsColumn.ReadOnly = true;
            this.colInvoiceIssuedDate.Visible = true;
            this.colInvoiceIssuedDate.Width = 175;
            // 
            // colTelvezaInvoiceIssuedDate
            // 
            this.colTelvezaInvoiceIssuedDate.Caption = "Telveza";
            this.colTelvezaInvoiceIssuedDate.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colTelvezaInvoiceIssuedDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTelvezaInvoiceIssuedDate.FieldName = "TelvezaInvoiceIssuedDate";
            this.colTelvezaInvoiceIssuedDate.MinWidth = 25;
            this.colTelvezaInvoiceIssuedDate.Name = "colTelvezaInvoiceIssuedDate";
            this.colTelvezaInvoiceIssuedDate.OptionsColumn.AllowEdit = false;
            this.colTelvezaInvoiceIssuedDate.OptionsColumn.ReadOnly = true;
            this.colTelvezaInvoiceIssuedDate.RowIndex = 1;
            this.colTelvezaInvoiceIssuedDate.Visible = true;
            this.colTelvezaInvoiceIssuedDate.Width = 175;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "Client (fiscal ident.)";
            this.gridBand5.Columns.Add(this.colClientCode);
            this.gridBand5.Columns.Add(this.colTelvezaClientCode);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 2;
            this.gridBand5.Width = 149;
            // 
            // colClientCode
            // 
            this.colClientCode.Caption = "Current";
            this.colClientCode.FieldName = "ClientCode";
            this.colClientCode.MinWidth = 25;
            this.colClientCode.Name = "colClientCode";
            this.colClientCode.OptionsColumn.AllowEdit = false;
            this.colClientCode.OptionsColumn.ReadOnly = true;
            this.colClientCode.Visible = true;
            this.colClientCode.Width = 149;
            // 
            // colTelvezaClientCode
            // 
            this.colTelvezaClientCode.Caption = "Telveza";
            this.colTelvezaClientCode.FieldName = "TelvezaClientCode";
            this.colTelvezaClientCode.MinWidth = 25;
            this.colTelvezaClientCode.Name = "colTelvezaClientCode";
            this.colTelvezaClientCode.OptionsColumn.AllowEdit = false;
            this.colTelvezaClientCode.OptionsColumn.ReadOnly = true;
            this.colTelvezaClientCode.RowIndex = 1;
            this.colTelvezaClientCode.Visible = true;
            this.colTelvezaClientCode.Width = 149;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "Client (name)";
            this.gridBand6.Columns.Add(this.colClientName);
            this.gridBand6.Columns.Add(this.colTelvezaClientName);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 3;
            this.gridBand6.Width = 151;
            // 
            // colClientName
            // 
            this.colClientName.Caption = "Current";
            this.colClientName.FieldName = "ClientName";
            this.colClientName.MinWidth = 25;
            this.colClientName.Name = "colClientName";
            this.colClientName.OptionsColumn.AllowEdit = false;
            this.colClientName.OptionsColumn.ReadOnly = true;
            this.colClientName.Visible = true;
            this.colClientName.Width = 151;
            // 
            // colTelvezaClientName
            // 
            this.colTelvezaClientName.Caption = "Telveza";
            this.colTelvezaClientName.FieldName = "TelvezaClientName";
            this.colTelvezaClientName.MinWidth = 25;
            this.colTelvezaClientName.Name = "colTelvezaClientName";
            this.colTelvezaClientName.OptionsColumn.AllowEdit = false;
            this.colTelvezaClientName.OptionsColumn.ReadOnly = true;
            this.colTelvezaClientName.RowIndex = 1;
            this.colTelvezaClientName.Visible = true;
            this.colTelvezaClientName.Width = 151;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "Currency";
            this.gridBand10.Columns.Add(this.colInvoiceCurrency);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 4;
            this.gridBand10.Width = 136;
            // 
            // colInvoiceCurrency
            // 
            this.colInvoiceCurrency.Caption = "Currency";
            this.colInvoiceCurrency.FieldName = "InvoiceCurrency";
            this.colInvoiceCurrency.MinWidth = 25;
            this.colInvoiceCurrency.Name = "colInvoiceCurrency";
            this.colInvoiceCurrency.OptionsColumn.AllowEdit = false;
            this.colInvoiceCurrency.OptionsColumn.ReadOnly = true;
            this.colInvoiceCurrency.Visible = true;
            this.colInvoiceCurrency.Width = 136;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "Base value";
            this.gridBand7.Columns.Add(this.colTotalWithoutVatValue);
            this.gridBand7.Columns.Add(this.colTelvezaTotalWithoutVatValue);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 5;
            this.gridBand7.Width = 198;
            // 
            // colTotalWithoutVatValue
            // 
            this.colTotalWithoutVatValue.Caption = "Current";
            this.colTotalWithoutVatValue.DisplayFormat.FormatString = "n2";
            this.colTotalWithoutVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalWithoutVatValue.FieldName = "TotalWithoutVatValue";
            this.colTotalWithoutVatValue.MinWidth = 25;
            this.colTotalWithoutVatValue.Name = "colTotalWithoutVatValue";
            this.colTotalWithoutVatValue.OptionsColumn.AllowEdit = false;
            this.colTotalWithoutVatValue.OptionsColumn.ReadOnly = true;
            this.colTotalWithoutVatValue.Visible = true;
            this.colTotalWithoutVatValue.Width = 198;
            // 
            // colTelvezaTotalWithoutVatValue
            // 
            this.colTelvezaTotalWithoutVatValue.Caption = "Telveza";
            this.colTelvezaTotalWithoutVatValue.DisplayFormat.FormatString = "n2";
            this.colTelvezaTotalWithoutVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTelvezaTotalWithoutVatValue.FieldName = "TelvezaTotalWithoutVatValue";
            this.colTelvezaTotalWithoutVatValue.MinWidth = 25;
            this.colTelvezaTotalWithoutVatValue.Name = "colTelvezaTotalWithoutVatValue";
            this.colTelvezaTotalWithoutVatValue.OptionsColumn.AllowEdit = false;
            this.colTelvezaTotalWithoutVatValue.OptionsColumn.ReadOnly = true;
            this.colTelvezaTotalWithoutVatValue.RowIndex = 1;
            this.colTelvezaTotalWithoutVatValue.Visible = true;
            this.colTelvezaTotalWithoutVatValue.Width = 198;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "VAT value";
            this.gridBand8.Columns.Add(this.colTotalVatValue);
            this.gridBand8.Columns.Add(this.colTelvezaTotalVatValue);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 6;
            this.gridBand8.Width = 150;
            // 
            // colTotalVatValue
            // 
            this.colTotalVatValue.Caption = "Current";
            this.colTotalVatValue.DisplayFormat.FormatString = "n2";
            this.colTotalVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalVatValue.FieldName = "TotalVatValue";
            this.colTotalVatValue.MinWidth = 25;
            this.colTotalVatValue.Name = "colTotalVatValue";
            this.colTotalVatValue.OptionsColumn.AllowEdit = false;
            this.colTotalVatValue.OptionsColumn.ReadOnly = true;
            this.colTotalVatValue.Visible = true;
            this.colTotalVatValue.Width = 150;
            // 
            // colTelvezaTotalVatValue
            // 
            this.colTelvezaTotalVatValue.Caption = "Telveza";
            this.colTelvezaTotalVatValue.DisplayFormat.FormatString = "n2";
            this.colTelvezaTotalVatValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTelvezaTotalVatValue.FieldName = "TelvezaTotalVatValue";
            this.colTelvezaTotalVatValue.MinWidth = 25;
            this.colTelvezaTotalVatValue.Name = "colTelvezaTotalVatValue";
            this.colTelvezaTotalVatValue.OptionsColumn.AllowEdit = false;
            this.colTelvezaTotalVatValue.OptionsColumn.ReadOnly = true;
            this.colTelvezaTotalVatValue.RowIndex = 1;
            this.colTelvezaTotalVatValue.Visible = true;
            this.colTelvezaTotalVatValue.Width = 150;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "Value w. VAT";
            this.gridBand9.Columns.Add(this.colTotalValue);
            this.gridBand9.Columns.Add(this.colTelvezaTotalValue);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.VisibleIndex = 7;
            this.gridBand9.Width = 155;
            // 
            // colTotalValue
            // 
            this.colTotalValue.Caption = "Current";
            this.colTotalValue.DisplayFormat.FormatString = "n2";
            this.colTotalValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalValue.FieldName = "TotalValue";
            this.colTotalValue.MinWidth = 25;
            this.colTotalValue.Name = "colTotalValue";
            this.colTotalValue.OptionsColumn.AllowEdit = false;
            this.colTotalValue.OptionsColumn.ReadOnly = true;
            this.colTotalValue.Visible = true;
            this.colTotalValue.Width = 155;
            // 
            // colTelvezaTotalValue
            // 
            this.colTelvezaTotalValue.Caption = "Telveza";
            this.colTelvezaTotalValue.DisplayFormat.FormatString = "n2";
            this.colTelvezaTotalValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTelvezaTotalValue.FieldName = "TelvezaTotalValue";
            this.colTelvezaTotalValue.MinWidth = 25;
            this.colTelvezaTotalValue.Name = "colTelvezaTotalValue";
            this.colTelvezaTotalValue.OptionsColumn.AllowEdit = false;
            this.colTelvezaTotalValue.OptionsColumn.ReadOnly = true;
            this.colTelvezaTotalValue.RowIndex = 1;
            this.colTelvezaTotalValue.Visible = true;
            this.colTelvezaTotalValue.Width = 155;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colTelvezaUploadIndex);
            this.gridBand2.Columns.Add(this.colTelvezaDownloadIndex);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.ShowCaption = false;
            this.gridBand2.VisibleIndex = 8;
            this.gridBand2.Width = 291;
            // 
            // colTelvezaUploadIndex
            // 
            this.colTelvezaUploadIndex.Caption = "Upload idx.";
            this.colTelvezaUploadIndex.FieldName = "TelvezaUploadIndex";
            this.colTelvezaUploadIndex.MinWidth = 25;
            this.colTelvezaUploadIndex.Name = "colTelvezaUploadIndex";
            this.colTelvezaUploadIndex.OptionsColumn.AllowEdit = false;
            this.colTelvezaUploadIndex.OptionsColumn.ReadOnly = true;
            this.colTelvezaUploadIndex.RowCount = 2;
            this.colTelvezaUploadIndex.Visible = true;
            this.colTelvezaUploadIndex.Width = 137;
            // 
            // colTelvezaDownloadIndex
            // 
            this.colTelvezaDownloadIndex.Caption = "Download idx.";
            this.colTelvezaDownloadIndex.FieldName = "TelvezaDownloadIndex";
            this.colTelvezaDownloadIndex.MinWidth = 25;
            this.colTelvezaDownloadIndex.Name = "colTelvezaDownloadIndex";
            this.colTelvezaDownloadIndex.OptionsColumn.AllowEdit = false;
            this.colTelvezaDownloadIndex.OptionsColumn.ReadOnly = true;
            this.colTelvezaDownloadIndex.RowCount = 2;
            this.colTelvezaDownloadIndex.Visible = true;
            this.colTelvezaDownloadIndex.Width = 154;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Action";
            this.gridBand3.Columns.Add(this.colShouldSkip);
            this.gridBand3.Columns.Add(this.colShouldUploadCorrective);
            this.gridBand3.Columns.Add(this.colShouldUploadAsIs);
            this.gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 9;
            this.gridBand3.Width = 360;
            // 
            // colShouldSkip
            // 
            this.colShouldSkip.Caption = "Skip";
            this.colShouldSkip.FieldName = "ShouldSkip";
            this.colShouldSkip.MinWidth = 120;
            this.colShouldSkip.Name = "colShouldSkip";
            this.colShouldSkip.RowCount = 2;
            this.colShouldSkip.Visible = true;
            this.colShouldSkip.Width = 120;
            // 
            // colShouldUploadCorrective
            // 
            this.colShouldUploadCorrective.Caption = "Upload corrective";
            this.colShouldUploadCorrective.FieldName = "ShouldUploadCorrective";
            this.colShouldUploadCorrective.MinWidth = 120;
            this.colShouldUploadCorrective.Name = "colShouldUploadCorrective";
            this.colShouldUploadCorrective.RowCount = 2;
            this.colShouldUploadCorrective.Visible = true;
            this.colShouldUploadCorrective.Width = 120;
            // 
            // colShouldUploadAsIs
            // 
            this.colShouldUploadAsIs.Caption = "Upload as is";
            this.colShouldUploadAsIs.FieldName = "ShouldUploadAsIs";
            this.colShouldUploadAsIs.MinWidth = 120;
            this.colShouldUploadAsIs.Name = "colShouldUploadAsIs";
            this.colShouldUploadAsIs.RowCount = 2;
            this.colShouldUploadAsIs.Visible = true;
            this.colShouldUploadAsIs.Width = 120;
            // 
            // _continue
            // 
            this._continue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._continue.Location = new System.Drawing.Point(764, 590);
            this._continue.Name = "_continue";
            this._continue.Size = new System.Drawing.Size(118, 36);
            this._continue.TabIndex = 1;
            this._continue.Text = "Continue";
            this._continue.Click += new System.EventHandler(this._continue_Click);
            // 
            // _cancel
            // 
            this._cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancel.Location = new System.Drawing.Point(888, 590);
            this._cancel.Name = "_cancel";
            this._cancel.Size = new System.Drawing.Size(118, 36);
            this._cancel.TabIndex = 2;
            this._cancel.Text = "Cancel";
            this._cancel.Click += new System.EventHandler(this._cancel_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(13, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(993, 32);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // ExistingInvoicesDecisionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 638);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._cancel);
            this.Controls.Add(this._continue);
            this.Controls.Add(this.gridControl1);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ExistingInvoicesDecisionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Decide action for invoices already present in Telveza";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ExistingInvoicesDecisionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.existingInvoicesDecisionFormModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource existingInvoicesDecisionFormModelBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaInvoiceNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceIssuedDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaInvoiceIssuedDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colClientCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaClientCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colClientName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaClientName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colInvoiceCurrency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalWithoutVatValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaTotalWithoutVatValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalVatValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaTotalVatValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaTotalValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaUploadIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTelvezaDownloadIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShouldSkip;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShouldUploadCorrective;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShouldUploadAsIs;
        private DevExpress.XtraEditors.SimpleButton _continue;
        private DevExpress.XtraEditors.SimpleButton _cancel;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
