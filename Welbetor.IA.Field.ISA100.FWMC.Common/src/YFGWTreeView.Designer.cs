using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class YFGWTreeNode : TreeNode
    {
        private static Color unenabledColor = Color.LightGray;

        private static Color enabledColor = Color.Black;

        private bool enabled = true;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
                DrawNode();
            }
        }

        public YFGWTreeNode(String text)
            : base()
        {
            Text = text;
        }
        private void DrawNode()
        {
            if (enabled)
            {
                ForeColor = enabledColor;
            }
            else
            {
                ForeColor = unenabledColor;
            }
        }
    }

    public class YFGWTreeView : TreeView
    {
        public YFGWTreeView()
            : base()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
        }

        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0X20A;


        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if ((m.Msg == WM_MOUSEWHEEL) || (m.Msg == WM_VSCROLL))
            {
                hideAllCheckBox();
            }
        }
        private void hideAllCheckBox()
        {
            foreach (Control item in Controls)
            {
                item.Visible = false;
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            e.DrawDefault = true;
            YFGWTreeNode theNode = e.Node as YFGWTreeNode;
            if (theNode != null)
            {
                CheckBox checkCtrl = GetCheckboxByTreeNode(theNode);
                if (checkCtrl != null)
                {  
                    checkCtrl.Checked = theNode.Checked;				
                    checkCtrl.Enabled = theNode.Enabled;
                    checkCtrl.Visible = true;
                    checkCtrl.Location = new Point(theNode.Bounds.X - 14, theNode.Bounds.Y + 2);
                    checkCtrl.BringToFront();
                }
            }
        }


        private CheckBox GetCheckboxByTreeNode(TreeNode node)
        {
            CheckBox checkCtrl = null;
            foreach (Control item in Controls)
            {
                TreeNode tmpNode = item.Tag as TreeNode;
                if ((tmpNode != null) && (node == tmpNode))
                {
                    checkCtrl = item as CheckBox;
                    break;
                }
            }
            return checkCtrl;
        }

        private TreeNode GetTreeNodeByCheckBox(CheckBox checkCtrl)
        {
            return checkCtrl.Tag as TreeNode;
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            if ( e.Action != TreeViewAction.Unknown )
            {
                YFGWTreeNode theNode = e.Node as YFGWTreeNode;
                if ((theNode != null) && !theNode.Enabled)
                {
                    e.Cancel = true;
                }
            }
        }
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            SetCheckBoxVisible();
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            SetCheckBoxVisible();
        }
        private void SetCheckBoxVisible()
        {
            BeginUpdate();
            foreach (Control item in Controls)
            {
                CheckBox checkCtrl = item as CheckBox;
                if (checkCtrl != null)
                {
                    TreeNode node = GetTreeNodeByCheckBox(checkCtrl);
                    if (node != null)
                    {
                        switch (node.Level)
                        {
                            case 0:
                                break;
                            case 1:
                                checkCtrl.Visible = node.Parent.IsExpanded;
                                break;
                            case 2:
                                if (node.Parent.IsExpanded && node.Parent.Parent.IsExpanded)
                                {
                                    checkCtrl.Visible = true;
                                }
                                else
                                {
                                    checkCtrl.Visible = false;
                                }
                                break;
                            case 3:
                                if (node.Parent.IsExpanded && node.Parent.Parent.IsExpanded && node.Parent.Parent.Parent.IsExpanded)
                                {
                                    checkCtrl.Visible = true;
                                }
                                else
                                {
                                    checkCtrl.Visible = false;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            EndUpdate();
        }
    }
}
