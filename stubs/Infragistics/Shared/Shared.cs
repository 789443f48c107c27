// Stand-in for the Infragistics library (Infragistics.Shared), which can't be had here:
// the base classes of its object model, written from the project's calls (Key, Count, Exists, MoveNext).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>Base of the stand-in's object-model items.</summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }
    }

    /// <summary>An item with a key, found by that key in its collection.</summary>
    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        private string key = string.Empty;
        public virtual string Key { get { return key; } set { key = value ?? string.Empty; } }
        public override string ToString() { return Key; }
    }

    /// <summary>A list of items; the collection bases below form one line, so one collection can be cast to each.</summary>
    public abstract class DisposableObjectCollectionBase : SubObjectBase, ICollection
    {
        protected readonly List<object> InnerList = new List<object>();

        public virtual int Count { get { return InnerList.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return InnerList; } }
        public bool IsReadOnly { get { return false; } }

        public void CopyTo(Array array, int index) { ((ICollection)InnerList).CopyTo(array, index); }
        public virtual IEnumerator GetEnumerator() { return InnerList.GetEnumerator(); }

        protected object GetItem(int index) { return InnerList[index]; }
        protected virtual int InternalAdd(object item) { InnerList.Add(item); return InnerList.Count - 1; }
        protected virtual void InternalInsert(int index, object item) { InnerList.Insert(index, item); }
        protected virtual void InternalRemove(object item) { InnerList.Remove(item); }
        protected virtual void InternalRemoveAt(int index) { InnerList.RemoveAt(index); }
        protected virtual void InternalClear() { InnerList.Clear(); }
        public int IndexOf(object item) { return InnerList.IndexOf(item); }
        public bool Contains(object item) { return InnerList.Contains(item); }
    }

    /// <summary>A list of keyed items (keys compared without regard to case).</summary>
    public abstract class KeyedSubObjectsCollectionBase : DisposableObjectCollectionBase
    {
        public virtual bool Exists(string key) { return IndexOf(key) >= 0; }

        public int IndexOf(string key)
        {
            if (key == null) return -1;
            for (int i = 0; i < InnerList.Count; i++)
                if (InnerList[i] is KeyedSubObjectBase k && string.Equals(k.Key, key, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        protected object GetItem(string key)
        {
            int i = IndexOf(key);
            if (i < 0) throw new ArgumentException("Key not found: " + key, nameof(key));
            return InnerList[i];
        }
    }

    /// <summary>A keyed list whose items may be made on demand.</summary>
    public abstract class SparseCollectionBase : KeyedSubObjectsCollectionBase
    {
    }

    /// <summary>An enumerator over a list, usable through its base as the project's code does.</summary>
    public class DisposableObjectEnumeratorBase : IEnumerator, IDisposable
    {
        private readonly IEnumerator inner;
        public DisposableObjectEnumeratorBase(IEnumerable items) { inner = (items ?? new object[0]).GetEnumerator(); }
        public virtual object Current { get { return inner.Current; } }
        public virtual bool MoveNext() { return inner.MoveNext(); }
        public virtual void Reset() { inner.Reset(); }
        public void Dispose() { }
    }
}
