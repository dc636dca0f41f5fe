/*
 * Shows a dialog that collects a root URL, an API key and an API secret, and hands them back
 * through Tag as a four-item tuple of URL, key, secret and the remember flag, closing with OK.
 * Cancel closes with Cancel and leaves Tag alone. A caller can prefill the three text fields by
 * setting Tag to a tuple of the same shape before the form loads. The remember flag in that tuple
 * is not read, so the checkbox keeps its designer default.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TalmeZo
{
    /// <summary>
    /// This is a simple form that asks for Telveza API credentials:
    /// the root URL, the API key and the API secret.
    /// </summary>
    internal partial class TelvezaApiCredentialsForm : XtraForm
    {
        public TelvezaApiCredentialsForm()
        {
            InitializeComponent();
        }

        private void _apiSecret_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The glyph button on the secret field switches masking on and off, so the user can
            // check what was typed.
            _apiSecret.Properties.UseSystemPasswordChar = !_apiSecret.Properties.UseSystemPasswordChar;
        }

        private void _cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void _accept_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, and the dialog stays open after the message.
            if (string.IsNullOrWhiteSpace(_rootUrl.Text) || string.IsNullOrWhiteSpace(_apiKey.Text) || string.IsNullOrWhiteSpace(_apiSecret.Text))
            {
                XtraMessageBox.Show("Fill out all the fields");
                return;
            }

            Tag = (_rootUrl.Text, _apiKey.Text, _apiSecret.Text, _rememberCredentials.Checked);
            DialogResult = DialogResult.OK;
        }

        private void TelvezaApiCredentialsForm_Load(object sender, EventArgs e)
        {
            var tuple = Tag as ITuple;
            // Tag's item count and item types are checked before the cast below.
            if (tuple is not null && tuple.Length == 4 && tuple[0] is string && tuple[1] is string && tuple[2] is string && tuple[3] is bool)
            {
                var (rootUrl, apiKey, apiSecret, _) = ((string RootUrl, string ApiKey, string ApiSecret, bool Remember))Tag;

                _rootUrl.Text = rootUrl;
                _apiKey.Text = apiKey;
                _apiSecret.Text = apiSecret;
            }
        }
    }
}
