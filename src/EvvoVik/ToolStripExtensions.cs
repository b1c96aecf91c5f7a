/*
 * Lists every item of a tool strip, descending into drop-down items. Items inside a drop-down are
 * yielded before the item that owns them, for example Open and Save before File.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoVik
{
    public static class ToolStripExtensions
    {
        public static IEnumerable<ToolStripItem> AllItems(this ToolStrip toolStrip)
        {
            return toolStrip.Items.Flatten();
        }

        public static IEnumerable<ToolStripItem> Flatten(this ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripDropDownItem subMenu)
                    foreach (var subItem in subMenu.DropDownItems.Flatten())
                        yield return subItem;
                yield return item;
            }
        }
    }
}
