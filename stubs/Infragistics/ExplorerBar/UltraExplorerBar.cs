// Stand-in for the Infragistics library (Infragistics.Win.UltraWinExplorerBar), which can't be had here:
// a vertical list of groups, each a header that folds a panel of item buttons; clicking an item raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarViewStyle { Default = 0, Standard, XP, Office2003, Office2007, VisualStudio2005, Windows7 }
    public enum UltraExplorerBarStyle { Default = 0, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum GroupStyle { Default = 0, LargeImages, SmallImages, LargeImagesWithText, SmallImagesWithText, ControlContainer }
    public enum ItemStyle { Default = 0, Button, Label, StateButton, Separator }
    public enum ScrollbarStyle { Default = 0, Automatic, Never, Always }
    public enum AutoScrollStyle { Default = 0, None, BringActiveControlIntoView, BringGroupIntoView }
    public enum NavigationPaneExpansionMode { Default = 0, None, OnButtonClick, OnButtonClickOrSizeChanged, OnSizeChanged }
    public enum ItemDragStyle { Default = 0, None, WithinGroup, WithinAndAcrossGroups }

    public class UltraExplorerBarItemAppearances
    {
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase ActiveAppearance { get; set; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        public AppearanceBase CheckedAppearance { get; set; } = new Appearance();
    }

    public class UltraExplorerBarGroupAppearances
    {
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveHeaderAppearance { get; set; } = new Appearance();
        public AppearanceBase ItemAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase NavigationPaneCollapsedGroupAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase NavigationPaneExpansionButtonAppearance { get; set; } = new Appearance();
    }

    public abstract class UltraExplorerBarSettingsBase
    {
        public ShowInkButton ShowInkButton { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public DefaultableBoolean UseMnemonics { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
    }

    public class UltraExplorerBarGroupSettings : UltraExplorerBarSettingsBase
    {
        public UltraExplorerBarGroupAppearances AppearancesSmall { get; } = new UltraExplorerBarGroupAppearances();
        public UltraExplorerBarGroupAppearances AppearancesLarge { get; } = new UltraExplorerBarGroupAppearances();
        public string NavigationPaneCollapsedGroupAreaText { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public GroupStyle Style { get; set; }
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
    }

    public class UltraExplorerBarItemSettings : UltraExplorerBarSettingsBase
    {
        public UltraExplorerBarItemAppearances AppearancesSmall { get; } = new UltraExplorerBarItemAppearances();
        public UltraExplorerBarItemAppearances AppearancesLarge { get; } = new UltraExplorerBarItemAppearances();
        public ItemStyle Style { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public ItemDragStyle AllowDragCopy { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
    }

    public class UltraExplorerBarItem : KeyedSubObjectBase
    {
        private string text = string.Empty;
        private bool visible = true;

        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }

        public string Text { get { return text; } set { text = value ?? string.Empty; Group?.Changed(); } }
        public string ToolTipText { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Group?.Changed(); } }
        public bool Enabled { get; set; } = true;
        public UltraExplorerBarGroup Group { get; internal set; }
        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
    }

    public class UltraExplorerBarItemsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup owner;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup owner) { this.owner = owner; }

        public UltraExplorerBarItem this[int index] { get { return (UltraExplorerBarItem)GetItem(index); } }
        public UltraExplorerBarItem this[string key] { get { return (UltraExplorerBarItem)GetItem(key); } }
        public UltraExplorerBarItem Add(UltraExplorerBarItem item) { item.Group = owner; InternalAdd(item); owner.Changed(); return item; }
        public UltraExplorerBarItem Add(string key, string text) { return Add(new UltraExplorerBarItem(key) { Text = text }); }
        public UltraExplorerBarItem Add(string key) { return Add(key, key); }
        public void AddRange(UltraExplorerBarItem[] items) { foreach (var i in items) { i.Group = owner; InternalAdd(i); } owner.Changed(); }
        public void Remove(UltraExplorerBarItem item) { InternalRemove(item); item.Group = null; owner.Changed(); }
        public void Clear() { InternalClear(); owner.Changed(); }
        public int IndexOf(UltraExplorerBarItem item) { return base.IndexOf(item); }
        IEnumerator<UltraExplorerBarItem> IEnumerable<UltraExplorerBarItem>.GetEnumerator() { foreach (UltraExplorerBarItem i in InnerList) yield return i; }
    }

    public class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        private string text = string.Empty;
        private bool expanded = true, visible = true;

        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public UltraExplorerBarGroup(string key) : this() { Key = key; }

        internal UltraExplorerBar ExplorerBar { get; set; }
        public UltraExplorerBarItemsCollection Items { get; private set; }
        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public string Text { get { return text; } set { text = value ?? string.Empty; Changed(); } }
        public string ToolTipText { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public int Index { get { return ExplorerBar == null ? -1 : ExplorerBar.Groups.IndexOf(this); } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                Changed();
                ExplorerBar?.OnGroupExpandedChanged(this);
            }
        }

        internal void Changed() { ExplorerBar?.Rebuild(); }
    }

    public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollectionBase, IEnumerable<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar owner;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar owner) { this.owner = owner; }

        public UltraExplorerBarGroup this[int index] { get { return (UltraExplorerBarGroup)GetItem(index); } }
        public UltraExplorerBarGroup this[string key] { get { return (UltraExplorerBarGroup)GetItem(key); } }
        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group) { group.ExplorerBar = owner; InternalAdd(group); owner.Rebuild(); return group; }
        public UltraExplorerBarGroup Add(string key, string text) { return Add(new UltraExplorerBarGroup(key) { Text = text }); }
        public UltraExplorerBarGroup Add(string key) { return Add(key, key); }
        public void AddRange(UltraExplorerBarGroup[] groups) { foreach (var g in groups) { g.ExplorerBar = owner; InternalAdd(g); } owner.Rebuild(); }
        public void Remove(UltraExplorerBarGroup group) { InternalRemove(group); group.ExplorerBar = null; owner.Rebuild(); }
        public void Clear() { InternalClear(); owner.Rebuild(); }
        public int IndexOf(UltraExplorerBarGroup group) { return base.IndexOf(group); }
        IEnumerator<UltraExplorerBarGroup> IEnumerable<UltraExplorerBarGroup>.GetEnumerator() { foreach (UltraExplorerBarGroup g in InnerList) yield return g; }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; private set; }
    }
    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);
    public delegate void GroupCollapsedEventHandler(object sender, GroupEventArgs e);

    public class UltraExplorerBar : UltraControlBase
    {
        private readonly Panel area = new Panel { AutoScroll = true };
        private readonly ToolTip toolTip = new ToolTip();
        private bool building;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            HostControl(area);
            area.Resize += (s, e) => LayoutGroups();
        }

        protected override Size DefaultSize { get { return new Size(200, 400); } }

        public UltraExplorerBarGroupsCollection Groups { get; private set; }
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public AutoScrollStyle AutoScrollStyle { get; set; }
        public int ColumnSpacing { get; set; }
        public int GroupSpacing { get; set; } = 4;
        public int NavigationCurrentGroupAreaMinHeight { get; set; }
        public bool NavigationOverflowButtonAreaVisible { get; set; }
        public NavigationPaneExpansionMode NavigationPaneExpansionMode { get; set; }
        public ScrollbarStyle Scrollbars { get; set; }
        /// <summary>
        /// ViewStyle and Style change nothing in this stub. Groups always show as flat header
        /// buttons over wrapped item panels. In the library these settings switch the control
        /// between looks such as an explorer bar, a listbar or an Outlook-style navigation pane.
        /// </summary>
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event GroupExpandedEventHandler GroupExpanded;
        public event GroupCollapsedEventHandler GroupCollapsed;

        internal void OnGroupExpandedChanged(UltraExplorerBarGroup group)
        {
            if (group.Expanded) GroupExpanded?.Invoke(this, new GroupEventArgs(group));
            else GroupCollapsed?.Invoke(this, new GroupEventArgs(group));
        }

        public void PerformItemClick(UltraExplorerBarItem item) { ItemClick?.Invoke(this, new ItemEventArgs(item)); }

        protected override void OnEndInit() { Rebuild(); }

        /// <summary>Remakes the header buttons and item panels of the visible groups.</summary>
        internal void Rebuild()
        {
            if (Initializing || building) return;
            building = true;
            area.SuspendLayout();
            foreach (Control c in area.Controls.Cast<Control>().ToList()) c.Dispose();
            area.Controls.Clear();
            foreach (UltraExplorerBarGroup g in Groups)
            {
                if (!g.Visible) continue;
                var header = new Button { Text = (g.Expanded ? "▼ " : "► ") + g.Text, TextAlign = ContentAlignment.MiddleLeft, Tag = g, FlatStyle = FlatStyle.Flat, Height = Font.Height + 10 };
                header.Font = new Font(Font, FontStyle.Bold);
                header.Click += (s, e) => { var grp = (UltraExplorerBarGroup)((Control)s).Tag; grp.Expanded = !grp.Expanded; };
                if (!string.IsNullOrEmpty(g.ToolTipText)) toolTip.SetToolTip(header, g.ToolTipText);
                area.Controls.Add(header);
                if (!g.Expanded) continue;
                var items = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = true, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Tag = g };
                foreach (UltraExplorerBarItem item in g.Items)
                {
                    if (!item.Visible) continue;
                    // The image comes only from the item's own Settings. The ItemSettings of the
                    // group and of the bar are never consulted, unlike Infragistics, where they
                    // supply defaults that an item inherits when it leaves a setting unset.
                    Image img = item.Settings.AppearancesSmall.Appearance.ResolveImage(ImageListSmall)
                        ?? item.Settings.AppearancesLarge.Appearance.ResolveImage(ImageListLarge);
                    int width = item.Settings.MaxWidth > 0 ? item.Settings.MaxWidth : 0;
                    var b = new Button { Text = item.Text, Tag = item, FlatStyle = FlatStyle.Flat, Image = img, AutoSize = width == 0 };
                    b.FlatAppearance.BorderSize = 0;
                    if (width > 0)
                    {
                        b.TextImageRelation = TextImageRelation.ImageAboveText;
                        b.Size = new Size(width, (img == null ? 0 : img.Height) + Font.Height * 3 + 8);
                    }
                    else b.TextImageRelation = TextImageRelation.ImageBeforeText;
                    // Item.Enabled is never copied to the button. A disabled item therefore still
                    // raises ItemClick here, unlike Infragistics, where a disabled item can't be
                    // clicked.
                    b.Click += (s, e) => PerformItemClick((UltraExplorerBarItem)((Control)s).Tag);
                    if (!string.IsNullOrEmpty(item.ToolTipText)) toolTip.SetToolTip(b, item.ToolTipText);
                    items.Controls.Add(b);
                }
                area.Controls.Add(items);
            }
            area.ResumeLayout();
            building = false;
            LayoutGroups();
        }

        private void LayoutGroups()
        {
            int y = area.AutoScrollPosition.Y, w = area.ClientSize.Width;
            foreach (Control c in area.Controls)
            {
                if (c is FlowLayoutPanel f) { f.MaximumSize = new Size(w, 0); f.MinimumSize = new Size(w, 0); }
                c.SetBounds(0, y, w, c.Height);
                y += c.Height + (c is FlowLayoutPanel ? GroupSpacing : 0);
            }
        }
    }
}
