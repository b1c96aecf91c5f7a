/*
 * Walks every descendant of a control depth first, yielding each child before its own children and
 * leaving out the starting control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoVik
{
    public static class ControlExtensions
    {
        public static IEnumerable<Control> AllControls(this Control control)
        {
            foreach (Control c in control.Controls)
            {
                yield return c;
                foreach (Control child in c.AllControls())
                    yield return child;
            }
        }
    }
}
