using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TienIch
{
    /// <summary>
    /// Gives the controls of a container their TabIndex from where they stand on screen
    /// (row by row or column by column), going down into every child container.
    /// </summary>
    public class TabOrderManager
    {
        public enum TabScheme
        {
            None,
            AcrossFirst,
            DownFirst
        }

        private readonly Control container;

        public TabOrderManager(Control container)
        {
            this.container = container;
        }

        public void SetTabOrder(TabScheme scheme)
        {
            if (scheme == TabScheme.None || container == null)
                return;
            IEnumerable<Control> controls = container.Controls.Cast<Control>();
            controls = scheme == TabScheme.AcrossFirst
                ? controls.OrderBy(c => c.Top).ThenBy(c => c.Left)
                : controls.OrderBy(c => c.Left).ThenBy(c => c.Top);
            int index = 0;
            foreach (Control c in controls.ToList())
            {
                c.TabIndex = index++;
                if (c.HasChildren)
                    new TabOrderManager(c).SetTabOrder(scheme);
            }
        }
    }

    /// <summary>Extender that gives a container a tab scheme and lays its tab order out by it.</summary>
    [ProvideProperty("TabScheme", typeof(Control))]
    public class TabSchemeProvider : Component, IExtenderProvider
    {
        private readonly Hashtable schemes = new Hashtable();

        public bool CanExtend(object extendee) => extendee is Form || extendee is UserControl;

        public TabOrderManager.TabScheme GetTabScheme(Control control)
        {
            return schemes.ContainsKey(control) ? (TabOrderManager.TabScheme)schemes[control] : TabOrderManager.TabScheme.None;
        }

        public void SetTabScheme(Control control, TabOrderManager.TabScheme scheme)
        {
            schemes[control] = scheme;
            new TabOrderManager(control).SetTabOrder(scheme);
        }
    }
}
