using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Common.CBO;

namespace MyRepositoryClient.Controls
{
    /// <summary>
    /// A TreeView of categories and albums that keeps its selected node across a reload of its
    /// nodes and scrolls while something is dragged near its top or bottom edge.
    /// </summary>
    public class AdvancedTreeView : TreeView
    {
        #region Fields

        /// <summary>
        /// The height of the band at the top and at the bottom in which a drag scrolls, in pixels.
        /// </summary>
        private const int DragScrollMargin = 20;

        private Type savedItemType;
        private uint savedItemId;

        #endregion

        #region Constructors

        public AdvancedTreeView()
        {
        }

        public AdvancedTreeView(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Remembers which node to select after the nodes are reloaded. With no type, the
        /// selected node's item is remembered (nothing when no category or album is selected);
        /// with a type and an id, that item is, such as a newly created category or album.
        /// </summary>
        public void SaveState(Type selectedCBOType, uint selectedItemId)
        {
            savedItemType = null;
            savedItemId = 0;
            if (selectedCBOType != null)
            {
                savedItemType = selectedCBOType;
                savedItemId = selectedItemId;
            }
            else if (SelectedNode != null)
            {
                uint id;
                if (TryGetItemId(SelectedNode.Tag, out id))
                {
                    savedItemType = SelectedNode.Tag.GetType();
                    savedItemId = id;
                }
            }
        }

        /// <summary>
        /// Selects the node remembered by SaveState, searching the given nodes and their children.
        /// </summary>
        public void LoadState(TreeNodeCollection nodes)
        {
            if (savedItemType == null)
            {
                return;
            }
            TreeNode node = FindNode(nodes);
            if (node != null)
            {
                SelectedNode = node;
                node.EnsureVisible();
            }
        }

        /// <summary>
        /// Scrolls one node up or down when the mouse is near the top or bottom edge; called while
        /// something is dragged over the tree.
        /// </summary>
        public void DragScroll()
        {
            Point point = PointToClient(Control.MousePosition);
            TreeNode node = GetNodeAt(point);
            if (node == null)
            {
                return;
            }
            if (point.Y < DragScrollMargin)
            {
                if (node.PrevVisibleNode != null)
                {
                    node.PrevVisibleNode.EnsureVisible();
                }
            }
            else if (point.Y > ClientSize.Height - DragScrollMargin)
            {
                if (node.NextVisibleNode != null)
                {
                    node.NextVisibleNode.EnsureVisible();
                }
            }
        }

        private TreeNode FindNode(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                uint id;
                if (node.Tag != null && node.Tag.GetType() == savedItemType &&
                    TryGetItemId(node.Tag, out id) && id == savedItemId)
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static bool TryGetItemId(object item, out uint id)
        {
            if (item is CategoryItem)
            {
                id = ((CategoryItem)item).Id;
                return true;
            }
            if (item is AlbumItem)
            {
                id = ((AlbumItem)item).Id;
                return true;
            }
            id = 0;
            return false;
        }

        #endregion
    }
}
