namespace TalmeZo;

partial class PreviouslySentInvoicesForm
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
        this.components = new System.ComponentModel.Container();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.previouslySentInvoicesFormGridModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreatedAt = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceNumber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colClientCui = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBatchId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFileId = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUploadError = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUploadIndex = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDownloadIndex = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colIsDownloaded = new DevExpress.XtraGrid.Columns.GridColumn();
        this._sync = new DevExpress.XtraEditors.SimpleButton();
        this._download = new DevExpress.XtraEditors.SimpleButton();
        this._exportExcel = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.previouslySentInvoicesFormGridModelBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        this.SuspendLayout();
        // 
        // gridControl1
        // 
        this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.gridControl1.DataSource = this.previouslySentInvoicesFormGridModelBindingSource;
        this.gridControl1.Location = new System.Drawing.Point(12, 12);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.Size = new System.Drawing.Size(778, 396);
        this.gridControl1.TabIndex = 0;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
        // 
        // gridView1
        // 
        this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colId,
        this.colCreatedAt,
        this.colInvoiceNumber,
        this.colInvoiceDate,
        this.colClientCui,
        this.colClientName,
        this.colFileName,
        this.colBatchId,
        this.colFileId,
        this.colUploadError,
        this.colUploadIndex,
        this.colDownloadIndex,
        this.colIsDownloaded});
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = "gridView1";
        this.gridView1.OptionsBehavior.Editable = false;
        this.gridView1.OptionsCustomization.AllowGroup = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
        new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colId, DevExpress.Data.ColumnSortOrder.Descending)});
        // 
        // colId
        // 
        this.colId.FieldName = "Id";
        this.colId.Name = "colId";
        // 
        // colCreatedAt
        // 
        this.colCreatedAt.Caption = "Added on";
        this.colCreatedAt.FieldName = "CreatedAt";
        this.colCreatedAt.Name = "colCreatedAt";
        this.colCreatedAt.Visible = true;
        this.colCreatedAt.VisibleIndex = 0;
        // 
        // colInvoiceNumber
        // 
        this.colInvoiceNumber.Caption = "Invoice number";
        this.colInvoiceNumber.FieldName = "InvoiceNumber";
        this.colInvoiceNumber.Name = "colInvoiceNumber";
        this.colInvoiceNumber.Visible = true;
        this.colInvoiceNumber.VisibleIndex = 1;
        // 
        // colInvoiceDate
        // 
        this.colInvoiceDate.Caption = "Invoice date";
        this.colInvoiceDate.DisplayFormat.FormatString = "dd.MM.yyyy";
        this.colInvoiceDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.colInvoiceDate.FieldName = "InvoiceDate";
        this.colInvoiceDate.Name = "colInvoiceDate";
        this.colInvoiceDate.Visible = true;
        this.colInvoiceDate.VisibleIndex = 2;
        // 
        // colClientCui
        // 
        this.colClientCui.Caption = "Client fiscal identifier";
        this.colClientCui.FieldName = "ClientCui";
        this.colClientCui.Name = "colClientCui";
        this.colClientCui.Visible = true;
        this.colClientCui.VisibleIndex = 3;
        // 
        // colClientName
        // 
        this.colClientName.Caption = "Client name";
        this.colClientName.FieldName = "ClientName";
        this.colClientName.Name = "colClientName";
        this.colClientName.Visible = true;
        this.colClientName.VisibleIndex = 4;
        // 
        // colFileName
        // 
        this.colFileName.FieldName = "FileName";
        this.colFileName.Name = "colFileName";
        // 
        // colBatchId
        // 
        this.colBatchId.Caption = "Batch ID";
        this.colBatchId.FieldName = "BatchId";
        this.colBatchId.Name = "colBatchId";
        this.colBatchId.Visible = true;
        this.colBatchId.VisibleIndex = 5;
        // 
        // colFileId
        // 
        this.colFileId.Caption = "File ID";
        this.colFileId.FieldName = "FileId";
        this.colFileId.Name = "colFileId";
        this.colFileId.Visible = true;
        this.colFileId.VisibleIndex = 6;
        // 
        // colUploadError
        // 
        this.colUploadError.Caption = "Upload error (if any)";
        this.colUploadError.FieldName = "UploadError";
        this.colUploadError.Name = "colUploadError";
        this.colUploadError.Visible = true;
        this.colUploadError.VisibleIndex = 7;
        // 
        // colUploadIndex
        // 
        this.colUploadIndex.Caption = "ANAF Upload Idx.";
        this.colUploadIndex.FieldName = "UploadIndex";
        this.colUploadIndex.Name = "colUploadIndex";
        this.colUploadIndex.Visible = true;
        this.colUploadIndex.VisibleIndex = 10;
        // 
        // colDownloadIndex
        // 
        this.colDownloadIndex.Caption = "ANAF Download Idx.";
        this.colDownloadIndex.FieldName = "DownloadIndex";
        this.colDownloadIndex.Name = "colDownloadIndex";
        this.colDownloadIndex.Visible = true;
        this.colDownloadIndex.VisibleIndex = 9;
        // 
        // colIsDownloaded
        // 
        this.colIsDownloaded.Caption = "Is downloaded?";
        this.colIsDownloaded.FieldName = "IsDownloaded";
        this.colIsDownloaded.Name = "colIsDownloaded";
        this.colIsDownloaded.Visible = true;
        this.colIsDownloaded.VisibleIndex = 8;
        // 
        // _sync
        // 
        this._sync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this._sync.Location = new System.Drawing.Point(634, 414);
        this._sync.Name = "_sync";
        this._sync.Size = new System.Drawing.Size(75, 23);
        this._sync.TabIndex = 1;
        this._sync.Text = "Synchronize";
        this._sync.Click += new System.EventHandler(this._sync_Click);
        // 
        // _download
        // 
        this._download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this._download.Location = new System.Drawing.Point(715, 414);
        this._download.Name = "_download";
        this._download.Size = new System.Drawing.Size(75, 23);
        this._download.TabIndex = 2;
        this._download.Text = "Download";
        this._download.Click += new System.EventHandler(this._download_Click);
        // 
        // _exportExcel
        // 
        this._exportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this._exportExcel.Location = new System.Drawing.Point(12, 414);
        this._exportExcel.Name = "_exportExcel";
        this._exportExcel.Size = new System.Drawing.Size(75, 23);
        this._exportExcel.TabIndex = 3;
        this._exportExcel.Text = "Export Excel";
        this._exportExcel.Click += new System.EventHandler(this._exportExcel_Click);
        // 
        // PreviouslySentInvoicesForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(802, 449);
        this.Controls.Add(this._exportExcel);
        this.Controls.Add(this._download);
        this.Controls.Add(this._sync);
        this.Controls.Add(this.gridControl1);
        this.IconOptions.ShowIcon = false;
        this.MinimizeBox = false;
        this.Name = "PreviouslySentInvoicesForm";
        this.ShowInTaskbar = false;
        this.Text = "Previously uploaded invoices";
        this.Shown += new System.EventHandler(this.PreviouslySentInvoicesForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.previouslySentInvoicesFormGridModelBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private System.Windows.Forms.BindingSource previouslySentInvoicesFormGridModelBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colId;
    private DevExpress.XtraGrid.Columns.GridColumn colCreatedAt;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceNumber;
    private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
    private DevExpress.XtraGrid.Columns.GridColumn colClientCui;
    private DevExpress.XtraGrid.Columns.GridColumn colClientName;
    private DevExpress.XtraGrid.Columns.GridColumn colFileName;
    private DevExpress.XtraGrid.Columns.GridColumn colBatchId;
    private DevExpress.XtraGrid.Columns.GridColumn colFileId;
    private DevExpress.XtraGrid.Columns.GridColumn colUploadError;
    private DevExpress.XtraEditors.SimpleButton _sync;
    private DevExpress.XtraEditors.SimpleButton _download;
    private DevExpress.XtraGrid.Columns.GridColumn colIsDownloaded;
    private DevExpress.XtraGrid.Columns.GridColumn colUploadIndex;
    private DevExpress.XtraGrid.Columns.GridColumn colDownloadIndex;
    private DevExpress.XtraEditors.SimpleButton _exportExcel;
}
