using System;
using System.Windows.Forms;

namespace ToolsLibrary
{
    /// <summary>
    /// Watches the mouse and keyboard input of this program's windows (a message filter of the
    /// application's message loop) and reports it: used to tell when the trader was last active.
    /// </summary>
    public partial class LocalHook : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_MOUSEFIRST = 0x200;
        private const int WM_MOUSELAST = 0x20E;

        public event MouseEventHandler OnMouseActivity;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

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
            if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST && OnMouseActivity != null)
            {
                OnMouseActivity(this, new MouseEventArgs(Control.MouseButtons, 0, Control.MousePosition.X, Control.MousePosition.Y, 0));
            }
            else if (m.Msg == WM_KEYDOWN && KeyDown != null)
            {
                KeyDown(this, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
            }
            else if (m.Msg == WM_KEYUP && KeyUp != null)
            {
                KeyUp(this, new KeyEventArgs((Keys)(int)m.WParam | Control.ModifierKeys));
            }
            return false;
        }
    }
}
