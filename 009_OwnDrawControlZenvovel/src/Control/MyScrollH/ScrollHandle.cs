/*
 * Base for the per-control adapters that MyScrollH creates in InitControl; each hook here is an
 * empty virtual, so a bound control type gets behaviour only through an overriding subclass.
 */
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollH;

namespace OwnDrawControl.Zenvovel.Control.MyScrollH
{
    class ScrollHandle
    {
        internal virtual void Control_KeyDown(object sender, KeyEventArgs e)
        {
        }

        internal virtual void BtnLeft_MouseClick(object sender, MouseEventArgs e)
        {
        }

        internal virtual void BtnRight_MouseClick(object sender, MouseEventArgs e)
        {
        }
        public virtual void RefreshScroll()
        {
        }

        internal virtual void BindingData()
        {
        }
    }
}
