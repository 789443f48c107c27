/*
 * Builds a tree of nsPhongBan records and shows it as a drop-down inside a text editor. BuildTree
 * fills a node recursively from a flat list linked by parent id. Clear_Tree empties the tree, and
 * SetActiveNode finds a node by key and selects it. Load_ComboTrucThuoc attaches the tree to the
 * editor's drop-down button and closes the drop-down when the tree is double-clicked.
 */
using JALRERO.Core.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using JALRERO.Frm;
using System.Runtime.CompilerServices;

namespace JALRERO.Frm.Utils
{
    public static class UITreeView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BuildTree(this Infragistics.Win.UltraWinTree.UltraTree utDmpb, string idParent, List<nsPhongBan> items, ref UltraTreeNode parentNode)
        {
            // Only records whose phong_ban_id equals idParent and whose amnd_state is "1" become
            // children, ordered by ten. Each new node, keyed by ID, is filled by recursing with
            // its own ID as the parent, so the subtree is built depth-first.
            foreach (var child in items.Where(e => e.phong_ban_id == idParent
                    && e.amnd_state == "1")
                    .OrderBy(x => x.ten))
            {
                var childNode = new UltraTreeNode(child.ID, child.ten);
                parentNode.Nodes.Add(childNode);
                BuildTree(utDmpb, child.ID, items, ref childNode);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear_Tree(this Infragistics.Win.UltraWinTree.UltraTree utDmpb)
        {
            try
            {
                if (utDmpb != null)
                {
                    // Removing index 0 until Count is zero empties the top level, and child nodes
                    // go with their parents; any exception is shown in a message box, not
                    // rethrown.
                    while (utDmpb.Nodes.Count > 0)
                    {
                        utDmpb.Nodes.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException_MessageBox(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetActiveNode(this UltraTree ultraTree, TreeNodesCollection nodes, string key)
        {
            // Depth-first search by exact Key match: a matching node becomes active, selected and
            // expanded, and the loop at its level stops; otherwise its children are searched.
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Key.Equals(key))
                {
                    ultraTree.ActiveNode = node;
                    node.Selected = true;
                    node.Expanded = true;
                    break;
                }
                else
                {
                    SetActiveNode(ultraTree, node.Nodes, key);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load_ComboTrucThuoc(this UltraTextEditor cbTrucThuoc, UltraTree ut_PhongBan)
        {
            ut_PhongBan.Width = cbTrucThuoc.Width;
            ut_PhongBan.Height = 200;
            ut_PhongBan.Location = new System.Drawing.Point(cbTrucThuoc.Location.X + cbTrucThuoc.Height, cbTrucThuoc.Location.Y);

            var dropDown = new DropDownEditorButton();
            dropDown.Control = ut_PhongBan;
            dropDown.Key = "Drop";

            // Removes every earlier button keyed "Drop" so repeated calls leave only one. After
            // RemoveAt, the index steps back so the item that shifted into that slot is checked
            // too: [A, Drop, Drop] loses index 1 twice and ends as [A].
            int index = 0;
            while (index < cbTrucThuoc.ButtonsRight.Count)
            {
                if (cbTrucThuoc.ButtonsRight[index].Key == "Drop")
                {
                    cbTrucThuoc.ButtonsRight.RemoveAt(index);
                    index--;
                }
                index++;
            }

            cbTrucThuoc.ButtonsRight.Add(dropDown);
            cbTrucThuoc.Controls.Add(ut_PhongBan);

            // Double-clicking the tree closes the editor's drop-down.
            ut_PhongBan.DoubleClick += (s, e) =>
            {
                ut_PhongBan_DoubleClick(cbTrucThuoc, ut_PhongBan, new EventArgs());
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ut_PhongBan_DoubleClick(UltraTextEditor cbTrucThuoc, object sender, EventArgs e)
        {
            cbTrucThuoc.CloseEditorButtonDropDowns();
        }

    }
}
