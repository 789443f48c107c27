/*
 * Sets the tab order of the controls inside a container. It first makes sure that a tab scheme
 * provider exists somewhere in the container's control tree, which the recursive Exists search
 * checks.
 */
using System;
using System.Windows.Forms;
using TienIch;

namespace JALRERO.Frm
{
    public static class TabIndexProcess
    {
        public static void OderByTabIndexControlInControlContainer(this Control container, bool isAcrossFirst = true)
        {
            // A provider is added only when no descendant already is one. It is always given
            // AcrossFirst; isAcrossFirst only selects the scheme applied below.
            if (!container.Exists(typeof(TabSchemeProvider)))
            {
                new TabSchemeProvider().SetTabScheme(container, TabOrderManager.TabScheme.AcrossFirst);
            }

            TabOrderManager.TabScheme scheme = isAcrossFirst ? TabOrderManager.TabScheme.AcrossFirst : TabOrderManager.TabScheme.DownFirst;
            new TabOrderManager(container).SetTabOrder(scheme);
        }

        /// <summary>
        /// Searches the Controls tree depth-first for a control whose runtime type equals type
        /// exactly, so subclasses do not match.
        /// </summary>
        public static  bool Exists(this Control @this, Type type)
        {
            bool flag = false;
            foreach (object current in @this.Controls)
            {
                if (current.GetType() == type)
                {
                    flag = true;
                    // The loop keeps scanning after a match instead of returning, but the result
                    // is the same.
                    continue;
                }
                // The cast assumes every item in Controls is a Control; leaves with no children
                // are skipped without recursion.
                if (!((Control)current).HasChildren)
                    continue;
                if (((Control)current).Exists(type))
                {
                    flag = true;
                    continue;
                }
            }
            return flag;
        }
    }
}
