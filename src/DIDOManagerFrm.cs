/*
 * Edits the IO card configuration held by an XIOCardMgr: a tree lists each card with its DI and DO
 * points as children, and the property grid edits the selected node's object. Every add, delete or
 * edited value goes to the manager first, then LoadTree rebuilds the whole tree from
 * Instance.Items and reselects the object it is given. Instance must be set before any button or
 * grid event, and user decides whether editing is possible at all.
 */
using Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XIOCard
{
    /// <summary>
    /// 组件参数界面：IO卡及其输入输出点的树，所选项的属性，增删按钮
    /// </summary>
    public partial class DIDOManagerFrm : Form
    {
        IUser _user;
        XIOCardMgr _instance;
        public DIDOManagerFrm()
        {
            InitializeComponent();
            // Runs the setter so the grid and all four buttons start disabled until a user is
            // given.
            user = null;
        }
        /// <summary>
        /// With no user the window only shows; with a user the grid and the buttons are on.
        /// </summary>
        public IUser user
        {
            get { return _user; }
            set
            {
                _user = value;
                bool edit = value != null;
                propertyGrid1.Enabled = edit;
                btnAddCard.Enabled = btnAddDI.Enabled = btnAddDO.Enabled = btnDelete.Enabled = edit;
            }
        }
        public XIOCardMgr Instance
        {
            get { return _instance; }
            set
            {
                _instance = value;
                // Rebuilds at once, so the value must already hold its Items; nothing is selected
                // afterwards.
                LoadTree(null);
            }
        }
        /// <summary>
        /// The card of the selected node, or of the selected point.
        /// </summary>
        XIOCard SelectedCard
        {
            get
            {
                var node = treeView1.SelectedNode;
                // The tree has two levels: a point node's Parent is its card node, and a card node
                // has no Parent and stands for itself.
                return node == null ? null : (node.Parent ?? node).Tag as XIOCard;
            }
        }
        /// <summary>
        /// Rebuilds the tree and selects the node that shows select.
        /// </summary>
        void LoadTree(object select)
        {
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            foreach (var card in Instance.Items)
            {
                var cardNode = new TreeNode(card.Name) { Tag = card };
                treeView1.Nodes.Add(cardNode);
                AddNodes(cardNode, "DI: ", card.DIList);
                AddNodes(cardNode, "DO: ", card.DOList);
                foreach (TreeNode node in cardNode.Nodes)
                {
                    // Reselection compares by reference, so select must be the very object held in
                    // Items, not an equal copy; null selects nothing.
                    if (node.Tag == select) treeView1.SelectedNode = node;
                }
                if (card == select) treeView1.SelectedNode = cardNode;
            }
            treeView1.ExpandAll();
            treeView1.EndUpdate();
        }
        void AddNodes(TreeNode cardNode, string kind, List<XDIDO> points)
        {
            foreach (var point in points)
            {
                cardNode.Nodes.Add(new TreeNode(kind + point.Name) { Tag = point });
            }
        }
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            propertyGrid1.SelectedObject = e.Node.Tag;
        }
        /// <summary>
        /// A changed value is saved at once: a point through its card, a card itself.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            var card = SelectedCard;
            var point = treeView1.SelectedNode.Tag as XDIDO;
            // A point found in the card's DIList is saved as an input, any other point as an
            // output.
            if (point == null)
                Instance.Update(card);
            else if (card.DIList.Contains(point))
                Instance.UpdataDI(card, point);
            else
                Instance.UpdataDO(card, point);
            // Passing the edited object keeps it selected after the rebuild, so the grid goes on
            // showing it and a renamed node shows its new name.
            LoadTree(treeView1.SelectedNode.Tag);
        }
        private void btnAddCard_Click(object sender, EventArgs e)
        {
            // Named from the count, e.g. with two cards the new one is IO卡3; Update adds it
            // because its fresh ID matches no stored card, then saves.
            var card = new XIOCard() { Name = "IO卡" + (Instance.Items.Count + 1) };
            Instance.Update(card);
            LoadTree(card);
        }
        private void btnAddDI_Click(object sender, EventArgs e)
        {
            var card = SelectedCard;
            if (card == null) return;
            // Selects whatever AddDI returns; e.g. a card holding two inputs gets DI3, and since
            // SelectedCard also works on a point node the new input goes on that point's card.
            LoadTree(Instance.AddDI(card, new XDIDO() { Name = "DI" + (card.DIList.Count + 1) }));
        }
        private void btnAddDO_Click(object sender, EventArgs e)
        {
            var card = SelectedCard;
            if (card == null) return;
            LoadTree(Instance.AddDO(card, new XDIDO() { Name = "DO" + (card.DOList.Count + 1) }));
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var card = SelectedCard;
            var point = treeView1.SelectedNode?.Tag as XDIDO;
            if (point == null) return;
            if (card.DIList.Contains(point))
                Instance.DeleteDI(card, point.ID);
            else
                Instance.DeleteDO(card, point.ID);
            // The point's node is gone after the delete, so its card is reselected instead.
            LoadTree(card);
        }
    }
}
