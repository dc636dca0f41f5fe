// Stand-in for the DevExpress message box and file/folder dialogs (DevExpress WinForms suite, not
// served): a plain modal box, and the Windows Forms dialogs behind the Xtra dialog names.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.Utils.CommonDialogs.Internal;

namespace DevExpress.XtraEditors
{
    /// <summary>What a message box shows and how it closes.</summary>
    public class XtraMessageBoxArgs
    {
        public IWin32Window? Owner { get; set; }
        public string Caption { get; set; } = "";
        public string Text { get; set; } = "";
        /// <summary>The buttons, left to right; OK alone when not set.</summary>
        public DialogResult[]? Buttons { get; set; }
        public int DefaultButtonIndex { get; set; }
        public AutoCloseOptions? AutoCloseOptions { get; set; }
    }

    /// <summary>Closes a message box with its default button after Delay milliseconds.</summary>
    public class AutoCloseOptions
    {
        public int Delay { get; set; }
        /// <summary>Shows the seconds left on the default button.</summary>
        public bool ShowTimerOnDefaultButton { get; set; }
    }

    /// <summary>A modal message box that returns the button chosen.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => Show(new XtraMessageBoxArgs { Text = text });

        public static DialogResult Show(IWin32Window owner, string text) => Show(new XtraMessageBoxArgs { Owner = owner, Text = text });

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using var form = new Form
            {
                Text = args.Caption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual
            };
            // Long texts (error reports) scroll instead of growing past the screen.
            var textSize = TextRenderer.MeasureText(args.Text, form.Font, new Size(560, int.MaxValue), TextFormatFlags.WordBreak) + new Size(4, 4);
            var textPanel = new Panel { AutoScroll = true, Location = new Point(16, 16), Size = new Size(textSize.Width + 20, Math.Min(textSize.Height, 480)) };
            textPanel.Controls.Add(new Label { Text = args.Text, Size = textSize });
            var buttons = (args.Buttons ?? [DialogResult.OK]).Select(r => new Button { Text = r.ToString(), DialogResult = r, Size = new Size(88, 28) }).ToArray();
            form.ClientSize = new Size(Math.Max(textPanel.Width, buttons.Length * 96) + 32, textPanel.Height + 76);
            for (var i = 0; i < buttons.Length; i++)
                buttons[i].Location = new Point(form.ClientSize.Width - 16 - (buttons.Length - i) * 96 + 8, form.ClientSize.Height - 44);
            // Centred on the owner window (else the screen), but kept on the screen.
            var owner = (args.Owner as Control)?.FindForm();
            var screen = (owner is null ? Screen.PrimaryScreen : Screen.FromControl(owner)).WorkingArea;
            var over = owner?.Bounds ?? screen;
            form.Location = new Point(
                Math.Max(screen.Left, Math.Min(over.Left + (over.Width - form.Width) / 2, screen.Right - form.Width)),
                Math.Max(screen.Top, Math.Min(over.Top + (over.Height - form.Height) / 2, screen.Bottom - form.Height)));
            form.Controls.Add(textPanel);
            form.Controls.AddRange(buttons);
            var defaultButton = buttons[Math.Max(0, Math.Min(args.DefaultButtonIndex, buttons.Length - 1))];
            form.AcceptButton = defaultButton;
            form.ActiveControl = defaultButton;
            if (args.AutoCloseOptions is { Delay: > 0 } autoClose)
            {
                var left = autoClose.Delay;
                var caption = defaultButton.Text;
                void ShowLeft() { if (autoClose.ShowTimerOnDefaultButton) defaultButton.Text = $"{caption} ({(left + 999) / 1000})"; }
                var timer = new System.Windows.Forms.Timer { Interval = Math.Min(1000, left) };
                timer.Tick += (_, _) =>
                {
                    left -= timer.Interval;
                    ShowLeft();
                    if (left > 0) return;
                    timer.Stop();
                    defaultButton.PerformClick();
                };
                form.FormClosed += (_, _) => timer.Dispose();
                ShowLeft();
                timer.Start();
            }
            return form.ShowDialog(args.Owner);
        }
    }

    /// <summary>The Windows Forms open-file dialog.</summary>
    public class XtraOpenFileDialog() : FileDialogWrapper<OpenFileDialog>(new OpenFileDialog());

    /// <summary>The Windows Forms save-file dialog.</summary>
    public class XtraSaveFileDialog() : FileDialogWrapper<SaveFileDialog>(new SaveFileDialog())
    {
        public bool OverwritePrompt { get => Dialog.OverwritePrompt; set => Dialog.OverwritePrompt = value; }
    }

    /// <summary>The Windows Forms folder dialog; Title is its description.</summary>
    public class XtraFolderBrowserDialog() : CommonDialogWrapper<FolderBrowserDialog>(new FolderBrowserDialog())
    {
        public string Title { get => Dialog.Description; set => Dialog.Description = value; }
        public bool ShowNewFolderButton { get => Dialog.ShowNewFolderButton; set => Dialog.ShowNewFolderButton = value; }
        public string SelectedPath { get => Dialog.SelectedPath; set => Dialog.SelectedPath = value; }
        /// <summary>The look of the dialog; only kept.</summary>
        public FolderBrowserDialogStyle DialogStyle { get; set; }
    }
}

namespace DevExpress.Utils.CommonDialogs
{
    /// <summary>The look of a folder dialog.</summary>
    public enum FolderBrowserDialogStyle { Default, Wide }
}

namespace DevExpress.Utils.CommonDialogs.Internal
{
    /// <summary>Shows a Windows Forms common dialog and hands on its result.</summary>
    public abstract class CommonDialogWrapper<T>(T dialog) : Component where T : CommonDialog
    {
        protected T Dialog => dialog;

        public DialogResult ShowDialog(IWin32Window owner) => dialog.ShowDialog(owner);

        protected override void Dispose(bool disposing)
        {
            if (disposing) dialog.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The settings shared by the open and save dialogs.</summary>
    public abstract class FileDialogWrapper<T>(T dialog) : CommonDialogWrapper<T>(dialog) where T : FileDialog
    {
        public string Filter { get => Dialog.Filter; set => Dialog.Filter = value; }
        public string Title { get => Dialog.Title; set => Dialog.Title = value; }
        public string FileName { get => Dialog.FileName; set => Dialog.FileName = value; }
        public string DefaultExt { get => Dialog.DefaultExt; set => Dialog.DefaultExt = value; }
        public bool AddExtension { get => Dialog.AddExtension; set => Dialog.AddExtension = value; }
        public bool CheckFileExists { get => Dialog.CheckFileExists; set => Dialog.CheckFileExists = value; }
        public bool CheckPathExists { get => Dialog.CheckPathExists; set => Dialog.CheckPathExists = value; }
        public bool RestoreDirectory { get => Dialog.RestoreDirectory; set => Dialog.RestoreDirectory = value; }
    }
}
