// Stand-in for the Infragistics library (Infragistics.Win.UltraWinTree), which can't be had here:
// a tree over the WinForms TreeView; each UltraTreeNode keeps its WinForms node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// Each node wraps a WinForms TreeNode whose Tag points back at it and whose Name holds the
    /// key, so lookups and events on the TreeView map back to these nodes.
    /// </summary>
    public class UltraTreeNode : KeyedSubObjectBase
    {
        internal readonly TreeNode Node = new TreeNode();
        private readonly TreeNodesCollection nodes;

        public UltraTreeNode() { nodes = new TreeNodesCollection(Node.Nodes); Node.Tag = this; }
        public UltraTreeNode(string key, string text) : this() { Key = key; Text = text; }

        public override string Key { get { return base.Key; } set { base.Key = value; Node.Name = value; } }
        public string Text { get { return Node.Text; } set { Node.Text = value; } }
        public TreeNodesCollection Nodes { get { return nodes; } }
        public UltraTreeNode Parent { get { return Node.Parent == null ? null : (UltraTreeNode)Node.Parent.Tag; } }
        public int Index { get { return Node.Index; } }
        public bool Expanded
        {
            get { return Node.IsExpanded; }
            set { if (value) Node.Expand(); else Node.Collapse(); }
        }
        public bool Selected
        {
            get { return Node.IsSelected; }
            // Setting false does nothing here, unlike Infragistics, which removes the node from
            // the selection. The TreeView's single selection is also ActiveNode, while
            // Infragistics keeps the active node and the selected nodes apart.
            set { if (value && Node.TreeView != null) Node.TreeView.SelectedNode = Node; }
        }
        /// <summary>
        /// This is only a stored flag and the WinForms node stays on screen, whereas Infragistics
        /// hides a node set to not visible.
        /// </summary>
        public bool Visible { get; set; } = true;
        public void ExpandAll() { Node.ExpandAll(); }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection inner;
        internal TreeNodesCollection(TreeNodeCollection inner) { this.inner = inner; }

        public int Count { get { return inner.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)inner[index].Tag; } }
        public UltraTreeNode this[string key] { get { int i = inner.IndexOfKey(key); return i < 0 ? null : this[i]; } }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
        public UltraTreeNode Add(string key) { return Add(new UltraTreeNode(key, key)); }
        public UltraTreeNode Add(UltraTreeNode node) { inner.Add(node.Node); return node; }
        public void AddRange(UltraTreeNode[] nodes) { foreach (var n in nodes) Add(n); }
        public void Remove(UltraTreeNode node) { inner.Remove(node.Node); }
        public void RemoveAt(int index) { inner.RemoveAt(index); }
        public void Clear() { inner.Clear(); }
        public bool Exists(string key) { return inner.ContainsKey(key); }
        public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode n in inner) yield return (UltraTreeNode)n.Tag; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraTree : UltraControlBase
    {
        private readonly TreeView view = new TreeView { HideSelection = false };
        private readonly TreeNodesCollection nodes;

        public UltraTree()
        {
            nodes = new TreeNodesCollection(view.Nodes);
            HostControl(view);
            view.AfterSelect += (s, e) => AfterActivate?.Invoke(this, new NodeEventArgs(ActiveNode));
        }

        protected override System.Drawing.Size DefaultSize { get { return new System.Drawing.Size(150, 200); } }
        public TreeNodesCollection Nodes { get { return nodes; } }
        public UltraTreeNode ActiveNode
        {
            get { return view.SelectedNode == null ? null : (UltraTreeNode)view.SelectedNode.Tag; }
            set { view.SelectedNode = value == null ? null : value.Node; }
        }
        public UltraTreeNode GetNodeByKey(string key)
        {
            TreeNode[] found = view.Nodes.Find(key, true);
            return found.Length == 0 ? null : (UltraTreeNode)found[0].Tag;
        }
        public void ExpandAll() { view.ExpandAll(); }
        public void CollapseAll() { view.CollapseAll(); }
        public event AfterNodeSelectEventHandler AfterActivate;
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }
    public delegate void AfterNodeSelectEventHandler(object sender, NodeEventArgs e);
}
