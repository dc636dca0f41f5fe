// Stand-in for DevExpress.XtraSplashScreen (DevExpress WinForms suite, not served): the overlay that
// shows a window is busy.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen;

/// <summary>An overlay shown over a window; disposing it closes it.</summary>
public interface IOverlaySplashScreenHandle : IDisposable
{
    /// <summary>Runs <paramref name="action"/> once the overlay has closed, after those queued before.</summary>
    void QueueCloseUpAction(Action action);
}

/// <summary>Shows and closes busy overlays.</summary>
public static class SplashScreenManager
{
    /// <summary>Covers <paramref name="owner"/> with a "please wait" panel until the handle is disposed.</summary>
    public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner) => new OverlayHandle(owner);

    public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) => handle.Dispose();

    private sealed class OverlayHandle : IOverlaySplashScreenHandle
    {
        private readonly Label _cover;
        private readonly List<Action> _closeUpActions = [];
        private bool _closed;

        public OverlayHandle(Control owner)
        {
            _cover = new Label
            {
                Text = "Please wait…",
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(owner.Font.FontFamily, 14f),
                BackColor = SystemColors.ControlLight,
                Cursor = Cursors.WaitCursor,
                Bounds = owner.ClientRectangle,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            owner.Controls.Add(_cover);
            _cover.BringToFront();
            _cover.Refresh();
        }

        public void QueueCloseUpAction(Action action) => _closeUpActions.Add(action);

        public void Dispose()
        {
            if (_closed) return;
            _closed = true;
            _cover.Parent?.Controls.Remove(_cover);
            _cover.Dispose();
            foreach (var action in _closeUpActions) action();
        }
    }
}
