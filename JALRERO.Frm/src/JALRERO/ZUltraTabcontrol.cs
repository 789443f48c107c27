/*
 * Wraps an Infragistics tab control so that adding a UserControl whose type already has a tab
 * reselects that tab instead of adding another. Otherwise the control is docked inside a filling
 * panel, placed on a new tab, and that tab is made selected and active. The tab page's Name, set
 * to the control's type name, is what links the add path to the existence check.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Windows.Forms;

namespace JALRERO
{
    public class ZUltraTabcontrol
    {
        public ZUltraTabcontrol(UltraTabControl ultraTabControl1)
        {
            this.UltraTabControl = ultraTabControl1;
        }

        UltraTabControl UltraTabControl { get; set; }

        /// <summary>
        /// call UserControl
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        public void AddTabControl(UserControl frm, string text, string key, object tag = null)
        {
            // Tabs are matched by the runtime type name, not by the key argument, so two instances
            // of the same class share one tab; key is only stored on the tab.
            string key2 = frm.GetType().Name;

            if (CheckTabExists(key2))
                return;

            UltraTab tabCreater;

            UltraPanel pan = new UltraPanel()
            {
                Dock = DockStyle.Fill,
            };
            frm.Dock = DockStyle.Fill;
            pan.ClientArea.Controls.Add(frm);

            tabCreater = new UltraTab();
            tabCreater.Text = text;
            tabCreater.Key = key;
            tabCreater.Tag = tag;

            this.UltraTabControl.Tabs.Add(tabCreater);

            // CheckTabExists compares against this Name, so it must be set for the duplicate check
            // to find the tab later.
            tabCreater.TabPage.Name = key2;
            tabCreater.TabPage.Controls.Add(pan);

            // The tab just added is last in Tabs, so Count - 1 indexes it.
            this.UltraTabControl.SelectedTab = this.UltraTabControl.Tabs[this.UltraTabControl.Tabs.Count - 1];
            this.UltraTabControl.Tabs[this.UltraTabControl.Tabs.Count - 1].Selected = true;
            this.UltraTabControl.ActiveTab = this.UltraTabControl.Tabs[this.UltraTabControl.Tabs.Count - 1];
        }

        /// <summary>
        /// check tab Exists and select it
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool CheckTabExists(string name)
        {
            // A null control or an empty tab list yields false, which lets AddTabControl go on to
            // create a tab.
            if (this.UltraTabControl != null)
            {
                if (UltraTabControl.Tabs.Count > 0)
                {
                    foreach (UltraTab tab in UltraTabControl.Tabs)
                    {
                        // Plain string equality, so the match is case-sensitive.
                        if (tab.TabPage.Name == name)
                        {
                            UltraTabControl.SelectedTab = tab;
                            UltraTabControl.Tabs[tab.Index].Selected = true;
                            UltraTabControl.ActiveTab = tab;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
