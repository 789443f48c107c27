// Stand-in for the Infragistics library (Infragistics.Win.UltraWinEditors.UltraComboEditor), which can't be had here:
// a combo box over a value list, filled from Items or from a DataSource with Display/ValueMember.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : EditorButtonControlBase
    {
        private readonly ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, FormattingEnabled = false };
        private ValueList valueList = new ValueList();
        private object dataSource;
        private string displayMember = string.Empty, valueMember = string.Empty;
        private DropDownStyle dropDownStyle;
        private AutoCompleteMode autoCompleteMode;
        private bool filling, boundItems;
        private object lastValue;

        public UltraComboEditor()
        {
            HostControl(box);
            HookItems();
            box.SelectedIndexChanged += (s, e) => { if (!filling) { SelectionChanged?.Invoke(this, EventArgs.Empty); RaiseValueChanged(); } };
            box.TextChanged += (s, e) => { if (!filling) { base.Text = box.Text; RaiseValueChanged(); } };
            box.SelectionChangeCommitted += (s, e) => SelectionChangeCommitted?.Invoke(this, e);
            box.DropDown += (s, e) => BeforeDropDown?.Invoke(this, new CancelEventArgs());
            box.DropDownClosed += (s, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangeCommitted;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;

        /// <summary>The value list behind the items.</summary>
        public ValueList ValueList
        {
            get { return valueList; }
            set { valueList = value ?? new ValueList(); HookItems(); FillBox(); }
        }

        public ValueListItemsCollection Items { get { return valueList.ValueListItems; } }

        private void HookItems()
        {
            valueList.ValueListItems.Changed -= ItemsChanged;
            valueList.ValueListItems.Changed += ItemsChanged;
        }

        private void ItemsChanged(object sender, EventArgs e) { FillBox(); }

        public object DataSource { get { return dataSource; } set { dataSource = value; FillFromDataSource(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; FillFromDataSource(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; FillFromDataSource(); } }
        public string DataMember { get; set; }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            DataMember = dataMember;
            DataSource = dataSource;
        }

        /// <summary>Makes one item per row of the data source: value from ValueMember, text from DisplayMember.</summary>
        private void FillFromDataSource()
        {
            if (dataSource == null) { if (boundItems) { boundItems = false; Items.Clear(); } return; }
            IList list = ListBindingHelper.GetList(dataSource, DataMember) as IList;
            if (list == null) return;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
            PropertyDescriptor vp = valueMember.Length > 0 ? props.Find(valueMember, true) : null;
            PropertyDescriptor dp = displayMember.Length > 0 ? props.Find(displayMember, true) : null;
            object keep = Value;
            var items = new ValueListItem[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                object row = list[i];
                object v = vp != null ? vp.GetValue(row) : row;
                object d = dp != null ? dp.GetValue(row) : (vp != null ? v : row);
                items[i] = new ValueListItem(v, d == null ? string.Empty : d.ToString()) { ListObject = row };
            }
            filling = true;
            boundItems = true;
            Items.Clear();
            Items.AddRange(items);
            filling = false;
            FillBox();
            if (keep != null) Value = keep;
        }

        private void FillBox()
        {
            bool was = filling;
            filling = true;
            box.BeginUpdate();
            box.Items.Clear();
            foreach (ValueListItem item in Items) box.Items.Add(item);
            box.EndUpdate();
            filling = was;
        }

        public int SelectedIndex
        {
            get { return box.SelectedIndex; }
            set { box.SelectedIndex = value >= -1 && value < box.Items.Count ? value : -1; if (value == -1) box.SelectedIndex = -1; }
        }

        public ValueListItem SelectedItem
        {
            get { return box.SelectedItem as ValueListItem; }
            set { box.SelectedItem = value; }
        }

        /// <summary>The selected item's data value; with no item selected, the typed text (or null).</summary>
        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem;
                if (item != null) return item.DataValue;
                if (string.IsNullOrEmpty(box.Text)) return null;
                int i = Items.IndexOfText(box.Text);
                return i >= 0 ? Items[i].DataValue : (object)box.Text;
            }
            set
            {
                int i = Items.IndexOfValue(value);
                if (i >= 0) { box.SelectedIndex = i; return; }
                box.SelectedIndex = -1;
                if (box.DropDownStyle != ComboBoxStyle.DropDownList)
                    box.Text = value == null || value is DBNull ? string.Empty : value.ToString();
                RaiseValueChanged();
            }
        }

        /// <summary>The value, under the names some screens use for it.</summary>
        public object EditValue { get { return Value; } set { Value = value; } }
        public object SelectedValue { get { return Value; } set { Value = value; } }

        /// <summary>Empties the list and the text.</summary>
        public void Clear()
        {
            Items.Clear();
            box.Text = string.Empty;
            RaiseValueChanged();
        }

        public override string Text
        {
            get { return box.Text; }
            set
            {
                int i = Items.IndexOfText(value);
                if (i >= 0) box.SelectedIndex = i;
                else if (box.DropDownStyle != ComboBoxStyle.DropDownList) box.Text = value ?? string.Empty;
                else box.SelectedIndex = -1;
            }
        }

        private void RaiseValueChanged()
        {
            object v = Value;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; box.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>Suggests items while typing; SuggestAppend/Append also complete the text.</summary>
        public AutoCompleteMode AutoCompleteMode
        {
            get { return autoCompleteMode; }
            set
            {
                autoCompleteMode = value;
                box.AutoCompleteSource = AutoCompleteSource.ListItems;
                box.AutoCompleteMode = value == AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend
                    : System.Windows.Forms.AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// AutoSuggestFilterMode, LimitToList, NullText, NullTextAppearance, SortStyle and
        /// HasMRUList are only stored in this stub and never read. Unlike Infragistics, it never
        /// sorts the items, never shows the null text when the value is empty, never limits the
        /// text to list entries and keeps no recently used list.
        /// </summary>
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public int DropDownWidth { get { return box.DropDownWidth; } set { if (value > 0) box.DropDownWidth = value; } }
        public int MaxDropDownItems { get { return box.MaxDropDownItems; } set { if (value > 0) box.MaxDropDownItems = value; } }
        public bool AlwaysInEditMode { get; set; }
        public bool ReadOnly { get; set; }
        public bool LimitToList { get; set; }
        public string NullText { get; set; }
        public AppearanceBase NullTextAppearance { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public bool HasMRUList { get; set; }
        public bool IsInEditMode { get { return box.Focused; } }
        public bool DroppedDown { get { return box.DroppedDown; } set { box.DroppedDown = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public void SelectAll() { box.SelectAll(); }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); box.Font = Font; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (BackColor.A == 255) box.BackColor = BackColor; }
    }
}
