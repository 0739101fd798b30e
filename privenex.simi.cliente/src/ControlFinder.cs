/*
 * Finds the control that should take focus after a given one, searching only the focusable
 * controls inside a fixed root. TabEnumerable flattens the root's tree into candidate leaves, and
 * FindNextControl picks the lowest TabIndex above the current control's, wrapping to the lowest
 * overall when none is higher. TabIndex values are compared as raw numbers across all containers,
 * not per parent.
 */
namespace privenex.simi.cliente
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class ControlFinder
    {
        private Control rootControl;

        public ControlFinder(Control rootControl)
        {
            this.rootControl = rootControl;
        }

        private IEnumerable<Control> ControlAncestors(Control control)
        {
            while (control.Parent != null)
            {
                yield return control.Parent;
                control = control.Parent;
            }
        }

        public Control FindNextControl(Control control)
        {
            // ControlAncestors yields only parents, so passing the root itself also throws.
            if (!ControlAncestors(control).Any(c => c == rootControl))
            {
                throw new ArgumentException("Control is not descendant of root control", "control");
            }

            // Example: current TabIndex 3 with candidates 1, 4 and 7 gives 4; with candidates 1, 2
            // and 3 the wrap-around set is used and 1 is returned. With no candidates at all,
            // First throws.
            var result = TabEnumerable(rootControl).Where(r => r.TabIndex > control.TabIndex);
            if (!result.Any())
            {
                result = TabEnumerable(rootControl).Where(r => r.TabIndex <= control.TabIndex);
            }
            return result.OrderBy(r => r.TabIndex).First();
        }

        private IEnumerable<Control> TabEnumerable(Control parent)
        {
            foreach (Control x in parent.Controls)
            {
                // Campo and CampoCombobox count as single stops: they are yielded if focusable and
                // never searched for children.
                if (x is cliente.Campo || x is cliente.CampoCombobox)
                {
                    if (x.CanFocus && x.TabStop && x.Enabled && x.Visible)
                    {
                        yield return x;
                        continue;
                    }
                }
                else if (x is TabControl)
                {
                    // Only the selected page is searched, so controls on the other tabs are
                    // skipped.
                    TabControl tabControl = ((TabControl)x);

                    foreach (Control control in TabEnumerable(tabControl.SelectedTab))
                    {
                        yield return control;
                    }
                    continue;
                }
                else if (x.HasChildren)
                {
                    foreach (Control child in TabEnumerable(x))
                    {
                        yield return child;
                    }
                    continue;
                }
                else if (x.CanFocus && x.TabStop && x.Enabled && x.Visible)
                {
                    yield return x;
                    continue;
                }
            }
        }
    }
}
