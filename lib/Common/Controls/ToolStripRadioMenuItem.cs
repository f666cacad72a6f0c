using System;
using System.Windows.Forms;

namespace Raltanex.Common.Controls
{
    /// <summary>
    /// A menu item that behaves as a radio button: checking it unchecks the other radio items of
    /// the same menu, and clicking a checked item leaves it checked.
    /// </summary>
    public class ToolStripRadioMenuItem : ToolStripMenuItem
    {
        public ToolStripRadioMenuItem()
        {
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            if (Checked && Owner != null)
            {
                foreach (ToolStripItem item in Owner.Items)
                {
                    ToolStripRadioMenuItem radioItem = item as ToolStripRadioMenuItem;
                    if (radioItem != null && radioItem != this && radioItem.Checked)
                    {
                        radioItem.Checked = false;
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // CheckOnClick would uncheck a checked item; a radio item is only unchecked by a
            // sibling.
            if (CheckOnClick && Checked)
            {
                CheckOnClick = false;
                base.OnClick(e);
                CheckOnClick = true;
                return;
            }
            base.OnClick(e);
        }
    }
}
