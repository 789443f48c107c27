// Stand-in for the Infragistics library (Infragistics.Win value lists), which can't be had here:
// lists of (data value, display text) pairs used by combo editors and grid columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>What a grid column or editor asks of a list of values: text for a value and value for a text.</summary>
    public interface IValueList
    {
        string GetText(object dataValue, ref int index);
        object GetValue(string text, ref int index);
        int ItemCount { get; }
    }

    public class ValueListItem : KeyedSubObjectBase
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

        private string displayText;
        public object DataValue { get; set; }
        public string DisplayText { get { return displayText ?? (DataValue == null ? string.Empty : DataValue.ToString()); } set { displayText = value; } }
        /// <summary>The bound list object the item was made from, when the list came from a data source.</summary>
        public object ListObject { get; set; }
        public CheckState CheckState { get; set; }
        private Appearance appearance;
        public AppearanceBase Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value as Appearance ?? new Appearance(); } }
        public int Index { get; internal set; } = -1;
        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : KeyedSubObjectsCollectionBase, IEnumerable<ValueListItem>
    {
        /// <summary>Raised after the items change, so editors showing them reload.</summary>
        internal event EventHandler Changed;

        public ValueListItem this[int index] { get { return (ValueListItem)GetItem(index); } }

        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public ValueListItem Add(ValueListItem item)
        {
            item.Index = InternalAdd(item);
            OnChanged();
            return item;
        }
        public void AddRange(ValueListItem[] items)
        {
            foreach (var item in items) item.Index = InternalAdd(item);
            OnChanged();
        }
        public void Insert(int index, ValueListItem item) { InternalInsert(index, item); Renumber(); OnChanged(); }
        public void Remove(ValueListItem item) { InternalRemove(item); Renumber(); OnChanged(); }
        public void RemoveAt(int index) { InternalRemoveAt(index); Renumber(); OnChanged(); }
        public void Clear() { InternalClear(); OnChanged(); }
        public ValueListItem[] All { get { var a = new ValueListItem[Count]; CopyTo(a, 0); return a; } }

        IEnumerator<ValueListItem> IEnumerable<ValueListItem>.GetEnumerator()
        {
            foreach (ValueListItem i in InnerList) yield return i;
        }

        /// <summary>
        /// The first item whose data value equals the value (numbers compared by value); else the first whose text code
        /// denotes the number value, or whose number the text value denotes ("05" for 5).
        /// </summary>
        internal int IndexOfValue(object dataValue)
        {
            for (int i = 0; i < Count; i++)
                if (SameValue(this[i].DataValue, dataValue)) return i;
            for (int i = 0; i < Count; i++)
                if (SameNumber(this[i].DataValue, dataValue) || SameNumber(dataValue, this[i].DataValue)) return i;
            return -1;
        }

        internal int IndexOfText(string text)
        {
            for (int i = 0; i < Count; i++)
                if (string.Equals(this[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }

        internal static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
            }
            return string.Equals(a.ToString(), b.ToString(), StringComparison.Ordinal);
        }

        /// <summary>Whether the text code denotes the number ("05" and 5).</summary>
        private static bool SameNumber(object code, object number)
        {
            TypeCode type = Convert.GetTypeCode(number);
            double n;
            return code is string && type >= TypeCode.SByte && type <= TypeCode.Decimal
                && double.TryParse((string)code, NumberStyles.Float, CultureInfo.InvariantCulture, out n) && n == Convert.ToDouble(number);
        }

        private void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public enum ValueListDisplayStyle { Default = 0, DisplayText, DataValue, Picture, DisplayTextAndPicture }
    public enum ValueListSortStyle { None = 0, Ascending, Descending }

    public class ValueList : KeyedSubObjectBase, IValueList
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        public ValueList() { }
        public ValueList(int id) { }

        public ValueListItemsCollection ValueListItems { get { return items; } }
        public ValueListItem SelectedItem { get; set; }
        public int SelectedIndex
        {
            get { return SelectedItem == null ? -1 : items.IndexOf(SelectedItem); }
            set { SelectedItem = value >= 0 && value < items.Count ? items[value] : null; }
        }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// SortStyle is only stored in this stub, and the items stay in the order they were added
        /// or inserted, whereas Infragistics sorts the list's items by it.
        /// </summary>
        public ValueListSortStyle SortStyle { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        private Appearance appearance;
        public AppearanceBase Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value as Appearance; } }

        public ValueListItem FindByDataValue(object dataValue)
        {
            int i = items.IndexOfValue(dataValue);
            return i < 0 ? null : items[i];
        }

        public string GetText(object dataValue, ref int index)
        {
            index = items.IndexOfValue(dataValue);
            return index < 0 ? null : items[index].DisplayText;
        }

        public object GetValue(string text, ref int index)
        {
            index = items.IndexOfText(text);
            return index < 0 ? null : items[index].DataValue;
        }

        public int ItemCount { get { return items.Count; } }
        public ValueList Clone()
        {
            var copy = new ValueList { Key = Key, DisplayStyle = DisplayStyle, SortStyle = SortStyle };
            foreach (ValueListItem i in items)
                copy.ValueListItems.Add(new ValueListItem(i.DataValue, i.DisplayText) { Tag = i.Tag, ListObject = i.ListObject });
            return copy;
        }
    }

    public class ValueListsCollection : KeyedSubObjectsCollectionBase
    {
        public ValueList this[int index] { get { return (ValueList)GetItem(index); } }
        public ValueList this[string key] { get { return (ValueList)GetItem(key); } }
        public ValueList Add(string key) { var v = new ValueList { Key = key }; InternalAdd(v); return v; }
        public int Add(ValueList valueList) { return InternalAdd(valueList); }
        public void Clear() { InternalClear(); }
    }
}
