namespace TalmeZo
{
    partial class TelvezaApiCredentialsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelvezaApiCredentialsForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            _accept = new DevExpress.XtraEditors.SimpleButton();
            _cancel = new DevExpress.XtraEditors.SimpleButton();
            _apiSecret = new DevExpress.XtraEditors.ButtonEdit();
            _rememberCredentials = new DevExpress.XtraEditors.CheckEdit();
            _apiKey = new DevExpress.XtraEditors.TextEdit();
            _rootUrl = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_apiSecret.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rememberCredentials.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_apiKey.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rootUrl.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(_accept);
            layoutControl1.Controls.Add(_cancel);
            layoutControl1.Controls.Add(_apiSecret);
            layoutControl1.Controls.Add(_rememberCredentials);
            layoutControl1.Controls.Add(_apiKey);
            layoutControl1.Controls.Add(_rootUrl);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(522, 196);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // _accept
            // 
            _accept.Location = new System.Drawing.Point(454, 150);
            _accept.Name = "_accept";
            _accept.Size = new System.Drawing.Size(52, 28);
            _accept.StyleController = layoutControl1;
            _accept.TabIndex = 6;
            _accept.Text = "Save";
            _accept.Click += _accept_Click;
            // 
            // _cancel
            // 
            _cancel.Location = new System.Drawing.Point(398, 150);
            _cancel.Name = "_cancel";
            _cancel.Size = new System.Drawing.Size(50, 28);
            _cancel.StyleController = layoutControl1;
            _cancel.TabIndex = 5;
            _cancel.Text = "Cancel";
            _cancel.Click += _cancel_Click;
            // 
            // _apiSecret
            // 
            _apiSecret.Location = new System.Drawing.Point(86, 84);
            _apiSecret.Name = "_apiSecret";
            editorButtonImageOptions1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions1.SvgImage");
            _apiSecret.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            _apiSecret.Properties.UseSystemPasswordChar = true;
            _apiSecret.Size = new System.Drawing.Size(420, 32);
            _apiSecret.StyleController = layoutControl1;
            _apiSecret.TabIndex = 3;
            _apiSecret.ButtonClick += _apiSecret_ButtonClick;
            // 
            // _rememberCredentials
            // 
            _rememberCredentials.EditValue = true;
            _rememberCredentials.Location = new System.Drawing.Point(16, 122);
            _rememberCredentials.Name = "_rememberCredentials";
            _rememberCredentials.Properties.Caption = "Remember the entered information";
            _rememberCredentials.Size = new System.Drawing.Size(490, 22);
            _rememberCredentials.StyleController = layoutControl1;
            _rememberCredentials.TabIndex = 4;
            // 
            // _apiKey
            // 
            _apiKey.Location = new System.Drawing.Point(86, 50);
            _apiKey.Name = "_apiKey";
            _apiKey.Size = new System.Drawing.Size(420, 28);
            _apiKey.StyleController = layoutControl1;
            _apiKey.TabIndex = 2;
            // 
            // _rootUrl
            // 
            _rootUrl.Location = new System.Drawing.Point(86, 16);
            _rootUrl.Name = "_rootUrl";
            _rootUrl.Size = new System.Drawing.Size(420, 28);
            _rootUrl.StyleController = layoutControl1;
            _rootUrl.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, layoutControlItem2, layoutControlItem4, layoutControlItem3, layoutControlItem5, layoutControlItem6 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(522, 196);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = _rootUrl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(496, 34);
            layoutControlItem1.Text = "URL path:";
            layoutControlItem1.TextSize = new System.Drawing.Size(54, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 134);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(382, 36);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = _apiKey;
            layoutControlItem2.Location = new System.Drawing.Point(0, 34);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(496, 34);
            layoutControlItem2.Text = "API key:";
            layoutControlItem2.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = _rememberCredentials;
            layoutControlItem4.Location = new System.Drawing.Point(0, 106);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(496, 28);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = _apiSecret;
            layoutControlItem3.Location = new System.Drawing.Point(0, 68);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(496, 38);
            layoutControlItem3.Text = "API secret:";
            layoutControlItem3.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = _cancel;
            layoutControlItem5.Location = new System.Drawing.Point(382, 134);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(56, 36);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = _accept;
            layoutControlItem6.Location = new System.Drawing.Point(438, 134);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(58, 36);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // TelvezaApiCredentialsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(522, 196);
            Controls.Add(layoutControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TelvezaApiCredentialsForm";
            ShowInTaskbar = false;
            Text = "API credentials for Telveza e-Factura";
            Load += TelvezaApiCredentialsForm_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_apiSecret.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rememberCredentials.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_apiKey.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rootUrl.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ButtonEdit _apiSecret;
        private DevExpress.XtraEditors.CheckEdit _rememberCredentials;
        private DevExpress.XtraEditors.TextEdit _apiKey;
        private DevExpress.XtraEditors.TextEdit _rootUrl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton _accept;
        private DevExpress.XtraEditors.SimpleButton _cancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
