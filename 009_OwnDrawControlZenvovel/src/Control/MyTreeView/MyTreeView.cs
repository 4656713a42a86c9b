/*
 * Binds a TreeView to the vertical scroll bar by counting visible nodes, walked in NextVisibleNode
 * order from the first root. Total, First and the First setter each rebuild that list when read or
 * set. Expanding or collapsing a node triggers a refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyTreeView
{
    /// <summary>
    /// 可绑定自绘垂直滚动条的树
    /// </summary>
    public class MyTreeView : TreeView
    {
    }

    /// <summary>
    /// 树按展开后可见的节点滚动
    /// </summary>
    class TreeViewScrollHandle : ScrollHandle
    {
        private TreeView tree;

        public TreeViewScrollHandle(System.Windows.Forms.Control control, MyScrollV.MyScrollV scroll) : base(control, scroll)
        {
            tree = (TreeView)control;
            tree.AfterExpand += delegate { RefreshScroll(); };
            tree.AfterCollapse += delegate { RefreshScroll(); };
        }

        private List<TreeNode> VisibleNodes()
        {
            List<TreeNode> list = new List<TreeNode>();
            // NextVisibleNode steps into expanded children and on to following nodes, skipping
            // collapsed subtrees. An empty tree yields an empty list.
            for (TreeNode node = tree.Nodes.Count > 0 ? tree.Nodes[0] : null; node != null; node = node.NextVisibleNode)
            {
                list.Add(node);
            }
            return list;
        }

        protected override int Total { get { return VisibleNodes().Count; } }
        protected override int Page { get { return tree.VisibleCount; } }
        protected override int First
        {
            // A missing top node, or one not found in the list, maps to 0.
            get { return tree.TopNode == null ? 0 : Math.Max(VisibleNodes().IndexOf(tree.TopNode), 0); }
            // When reached through SetFirst, value is clamped to 0..Total - Page and is written
            // only if it differs from the current index.
            set { tree.TopNode = VisibleNodes()[value]; }
        }
    }
}
