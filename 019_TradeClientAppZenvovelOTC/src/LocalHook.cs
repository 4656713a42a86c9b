using System;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// Sees the keyboard and mouse messages of the application's windows (a message filter)
    /// and raises them as events, until Stop.
    /// </summary>
    public class LocalHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_MOUSEFIRST = 0x200, WM_MOUSELAST = 0x20E;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler OnMouseActivity;

        public LocalHook()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN && KeyDown != null)
            {
                KeyDown(this, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
            }
            else if (m.Msg == WM_KEYUP && KeyUp != null)
            {
                KeyUp(this, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
            }
            else if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST && OnMouseActivity != null)
            {
                OnMouseActivity(this, new MouseEventArgs(Control.MouseButtons, 0, Control.MousePosition.X, Control.MousePosition.Y, 0));
            }
            return false;
        }
    }
}
