// Stand-in for the Infragistics library (Infragistics.Win.UltraWinTabControl / UltraWinTabs), which can't be had here:
// a tab control: a WinForms TabControl serves as the header strip, each tab shows its UltraTabPageControl below it,
// and the shared page's controls move to the selected page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { Default = 0, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TabStyle { Default = 0, Flat, PropertyPage, StateButtons, VisualStudio, Office2003, Office2007Ribbon, Excel, Wizard }
    public enum TabCloseButtonVisibility { Default = 0, Never, Always, WhenSelected, WhenSelectedOrHotTracked }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default = 0, Flat, PropertyPage, StateButtons, VisualStudio, Office2003, Office2007Ribbon, Excel, Wizard }
    public enum UltraTabControlAction { ActivateFirstTab = 0, ActivateLastTab, ActivateNextTab, ActivatePreviousTab, SelectActiveTab, SelectFirstTab, SelectLastTab, SelectNextTab, SelectPreviousTab }

    /// <summary>The page that shows one tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTabPageControl() { Dock = DockStyle.None; }
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>The page whose controls every tab shows.</summary>
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    public class UltraTab : KeyedSubObjectBase
    {
        private string text = string.Empty;
        private bool visible = true, enabled = true;
        private UltraTabPageControl tabPage;

        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; this.text = text ?? string.Empty; }

        internal UltraTabControlBase Control { get; set; }
        public string Text { get { return text; } set { text = value ?? string.Empty; Control?.RefreshHeaders(); } }
        public bool Visible { get { return visible; } set { visible = value; Control?.RefreshHeaders(); } }
        /// <summary>
        /// Enabled is used only by PerformAction. A disabled tab still shows on the strip and can
        /// be picked with the mouse, unlike Infragistics, which blocks selecting a disabled tab.
        /// </summary>
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        /// <summary>
        /// These tab appearances are stored only and never painted, unlike Infragistics, which
        /// draws each tab with them.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase ActiveAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedAppearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }

        public UltraTabPageControl TabPage
        {
            get
            {
                if (tabPage == null) TabPage = new UltraTabPageControl();
                return tabPage;
            }
            set
            {
                tabPage = value;
                if (value != null) { value.Tab = this; Control?.AttachPage(value); }
            }
        }

        public int Index { get { return Control == null ? -1 : Control.Tabs.IndexOf(this); } }
        public int VisibleIndex { get { return Control == null ? -1 : Control.Tabs.Cast<UltraTab>().Where(t => t.Visible).ToList().IndexOf(this); } }

        public bool Selected
        {
            get { return Control != null && Control.SelectedTab == this; }
            set { if (value && Control != null) Control.SelectedTab = this; }
        }

        public bool Active
        {
            get { return Control != null && Control.ActiveTab == this; }
            set { if (value && Control != null) Control.ActiveTab = this; }
        }
    }

    public class UltraTabsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraTab>
    {
        private readonly UltraTabControlBase owner;
        internal UltraTabsCollection(UltraTabControlBase owner) { this.owner = owner; }

        public UltraTab this[int index] { get { return (UltraTab)GetItem(index); } }
        public UltraTab this[string key] { get { return (UltraTab)GetItem(key); } }

        public UltraTab Add() { return Add(new UltraTab()); }
        public UltraTab Add(string key) { return Add(new UltraTab(key, key)); }
        public UltraTab Add(string key, string text) { return Add(new UltraTab(key, text)); }
        public UltraTab Add(UltraTab tab)
        {
            tab.Control = owner;
            InternalAdd(tab);
            owner.AttachPage(tab.TabPage);
            owner.OnTabsChanged();
            return tab;
        }
        public void AddRange(UltraTab[] tabs) { foreach (UltraTab t in tabs) Add(t); }
        public void Remove(UltraTab tab)
        {
            InternalRemove(tab);
            owner.DetachPage(tab);
            tab.Control = null;
            owner.OnTabsChanged();
        }
        public void RemoveAt(int index) { Remove(this[index]); }
        public void Clear() { foreach (UltraTab t in this.ToList()) Remove(t); }
        public int IndexOf(UltraTab tab) { return base.IndexOf(tab); }
        IEnumerator<UltraTab> IEnumerable<UltraTab>.GetEnumerator() { foreach (UltraTab t in InnerList) yield return t; }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previous, UltraTab tab) { PreviousSelectedTab = previous; Tab = tab; }
        public UltraTab Tab { get; private set; }
        public UltraTab PreviousSelectedTab { get; private set; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab previous, UltraTab tab) { PreviousActiveTab = previous; Tab = tab; }
        public UltraTab Tab { get; private set; }
        public UltraTab PreviousActiveTab { get; private set; }
    }
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    public class UltraTabControlKeyActionMapping : KeyActionMappingBase
    {
        public UltraTabControlKeyActionMapping(Keys keyCode, UltraTabControlAction actionCode, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
            : base(keyCode, specialKeysRequired, specialKeysDisallowed) { Action = actionCode; }
        public UltraTabControlAction Action { get; private set; }
        public override object ActionCode { get { return Action; } }
    }

    /// <summary>The tab control's keys: arrows move between tabs (while the code leaves them in the table).</summary>
    public class UltraTabControlKeyActionMappings : KeyActionMappingsBase, IEnumerable<UltraTabControlKeyActionMapping>
    {
        public UltraTabControlKeyActionMappings()
        {
            Add(new UltraTabControlKeyActionMapping(Keys.Left, UltraTabControlAction.SelectPreviousTab, SpecialKeys.All, 0));
            Add(new UltraTabControlKeyActionMapping(Keys.Right, UltraTabControlAction.SelectNextTab, SpecialKeys.All, 0));
            Add(new UltraTabControlKeyActionMapping(Keys.Home, UltraTabControlAction.SelectFirstTab, SpecialKeys.All, 0));
            Add(new UltraTabControlKeyActionMapping(Keys.End, UltraTabControlAction.SelectLastTab, SpecialKeys.All, 0));
            Add(new UltraTabControlKeyActionMapping(Keys.Tab, UltraTabControlAction.SelectNextTab, SpecialKeys.ShiftAlt, SpecialKeys.Ctrl));
        }
        IEnumerator<UltraTabControlKeyActionMapping> IEnumerable<UltraTabControlKeyActionMapping>.GetEnumerator()
        {
            foreach (UltraTabControlKeyActionMapping m in this) yield return m;
        }
    }

    public class SharedControlsCollection : List<Control>
    {
    }

    public abstract class UltraTabControlBase : UltraControlBase
    {
        private readonly UltraTabsCollection tabs;
        private readonly TabControl strip = new TabControl { TabStop = false, Dock = DockStyle.None };
        private readonly UltraTabControlKeyActionMappings keyActionMappings = new UltraTabControlKeyActionMappings();
        private UltraTab selectedTab, activeTab;
        private UltraTabSharedControlsPage sharedPage;
        private bool syncing;

        protected UltraTabControlBase()
        {
            tabs = new UltraTabsCollection(this);
            Controls.Add(strip);
            strip.SelectedIndexChanged += (s, e) => { if (!syncing && strip.SelectedTab != null) SelectedTab = (UltraTab)strip.SelectedTab.Tag; };
            strip.KeyDown += StripKeyDown;
        }

        protected override Size DefaultSize { get { return new Size(300, 200); } }

        public UltraTabsCollection Tabs { get { return tabs; } }
        public UltraTabControlKeyActionMappings KeyActionMappings { get { return keyActionMappings; } }
        public SharedControlsCollection SharedControls { get; } = new SharedControlsCollection();
        /// <summary>
        /// These appearances, Style, CloseButtonVisibility, the AutoSelect settings and the tab
        /// widths are stored only and not used for painting or behaviour, unlike Infragistics,
        /// which honours them.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase TabHeaderAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase ClientAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveTabAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedTabAppearance { get; set; } = new Appearance();
        /// <summary>
        /// Only BottomLeft and BottomRight move the strip to the bottom. The left and right
        /// orientations still show it on top, unlike Infragistics, which puts the tabs along that
        /// side.
        /// </summary>
        public TabOrientation TabOrientation { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public int AutoSelectDelay { get; set; }
        public bool AutoSelect { get; set; }
        public int MinTabWidth { get; set; }
        public int MaxTabWidth { get; set; }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedPage; }
            set { sharedPage = value; if (value != null && value.Parent != this) Controls.Add(value); if (value != null) value.Visible = false; ShowSelectedPage(); }
        }

        public UltraTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab || (value != null && value.Control != this)) return;
                var changing = new SelectedTabChangingEventArgs(value);
                SelectedTabChanging?.Invoke(this, changing);
                if (changing.Cancel) { SyncStrip(); return; }
                UltraTab previous = selectedTab;
                selectedTab = value;
                if (activeTab != value) SetActive(value);
                ShowSelectedPage();
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, value));
            }
        }

        public UltraTab ActiveTab
        {
            get { return activeTab; }
            set { SetActive(value); SelectedTab = value; }
        }

        private void SetActive(UltraTab value)
        {
            if (value == activeTab) return;
            UltraTab previous = activeTab;
            activeTab = value;
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(previous, value));
        }

        public bool PerformAction(UltraTabControlAction action)
        {
            List<UltraTab> visible = tabs.Cast<UltraTab>().Where(t => t.Visible && t.Enabled).ToList();
            if (visible.Count == 0) return false;
            int a = activeTab == null ? -1 : visible.IndexOf(activeTab);
            int s = selectedTab == null ? -1 : visible.IndexOf(selectedTab);
            switch (action)
            {
                case UltraTabControlAction.ActivateFirstTab: SetActive(visible[0]); break;
                case UltraTabControlAction.ActivateLastTab: SetActive(visible[visible.Count - 1]); break;
                case UltraTabControlAction.ActivateNextTab: if (a + 1 >= visible.Count) return false; SetActive(visible[a + 1]); break;
                case UltraTabControlAction.ActivatePreviousTab: if (a <= 0) return false; SetActive(visible[a - 1]); break;
                case UltraTabControlAction.SelectActiveTab: SelectedTab = activeTab; break;
                case UltraTabControlAction.SelectFirstTab: SelectedTab = visible[0]; break;
                case UltraTabControlAction.SelectLastTab: SelectedTab = visible[visible.Count - 1]; break;
                case UltraTabControlAction.SelectNextTab: if (s + 1 >= visible.Count) return false; SelectedTab = visible[s + 1]; break;
                case UltraTabControlAction.SelectPreviousTab: if (s <= 0) return false; SelectedTab = visible[s - 1]; break;
            }
            return true;
        }

        /// <summary>Arrow keys on the strip do what the key table still maps; removed mappings do nothing.</summary>
        private void StripKeyDown(object sender, KeyEventArgs e)
        {
            ArrayList actions = keyActionMappings.GetActions(e.KeyData);
            e.Handled = true;
            e.SuppressKeyPress = true;
            foreach (UltraTabControlAction action in actions) if (PerformAction(action)) break;
        }

        internal void AttachPage(UltraTabPageControl page)
        {
            if (page.Parent != this) Controls.Add(page);
            page.Visible = page.Tab != null && page.Tab == selectedTab;
            PerformLayout();
        }

        internal void DetachPage(UltraTab tab)
        {
            if (selectedTab == tab) SelectedTab = tabs.Cast<UltraTab>().FirstOrDefault(t => t.Visible);
        }

        internal void OnTabsChanged()
        {
            RefreshHeaders();
            if (selectedTab == null && !Initializing) SelectedTab = tabs.Cast<UltraTab>().FirstOrDefault(t => t.Visible);
        }

        /// <summary>The designer's EndInit shows the first tab as the initial state: no change events while the form is built.</summary>
        protected override void OnEndInit()
        {
            if (selectedTab == null) { selectedTab = activeTab = tabs.Cast<UltraTab>().FirstOrDefault(t => t.Visible); ShowSelectedPage(); }
            RefreshHeaders();
        }

        /// <summary>Rebuilds the header strip from the visible tabs.</summary>
        internal void RefreshHeaders()
        {
            syncing = true;
            strip.TabPages.Clear();
            foreach (UltraTab t in tabs)
                if (t.Visible) strip.TabPages.Add(new TabPage(t.Text) { Tag = t, ToolTipText = t.ToolTipText ?? string.Empty });
            syncing = false;
            if (selectedTab != null && !selectedTab.Visible) SelectedTab = tabs.Cast<UltraTab>().FirstOrDefault(t => t.Visible);
            SyncStrip();
            PerformLayout();
        }

        private void SyncStrip()
        {
            syncing = true;
            foreach (TabPage p in strip.TabPages) if (p.Tag == selectedTab) strip.SelectedTab = p;
            syncing = false;
        }

        private void ShowSelectedPage()
        {
            SyncStrip();
            foreach (UltraTab t in tabs) if (t.TabPage != null) t.TabPage.Visible = t == selectedTab;
            if (selectedTab != null && sharedPage != null)
            {
                foreach (Control c in sharedPage.Controls.Cast<Control>().Concat(SharedControls).Distinct().ToList())
                    if (c.Parent != selectedTab.TabPage) selectedTab.TabPage.Controls.Add(c);
                foreach (UltraTab t in tabs)
                    if (t != selectedTab)
                        foreach (Control c in SharedControls) if (c.Parent == t.TabPage) selectedTab.TabPage.Controls.Add(c);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = strip.TabPages.Count == 0 ? 0 : Math.Max(strip.ItemSize.Height, strip.Font.Height + 8) + 4;
            bool bottom = TabOrientation == TabOrientation.BottomLeft || TabOrientation == TabOrientation.BottomRight;
            strip.Alignment = bottom ? TabAlignment.Bottom : TabAlignment.Top;
            strip.SetBounds(0, bottom ? Height - h : 0, Width, h);
            Rectangle content = new Rectangle(0, bottom ? 0 : h, Width, Math.Max(0, Height - h));
            foreach (Control c in Controls)
                if (c is UltraTabPageControl) c.Bounds = content;
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); strip.Font = Font; PerformLayout(); }
    }

    public class UltraTabControl : UltraTabControlBase
    {
    }
}
