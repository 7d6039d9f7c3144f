// Stand-in for RikTheVeggie.TriStateTreeView: a TreeView with a check box per node (unchecked, checked, mixed) drawn as state images; a check spreads to the node's subtree and parents show the mix of their children.
using System.Drawing;
using System.Windows.Forms;

namespace RikTheVeggie
{
    public class TriStateTreeView : TreeView
    {
        public enum TriStateStyles { Standard }

        const int Unchecked = 0, Checked = 1, Mixed = 2;   // StateImageIndex of a node
        bool quiet;                                        // set while the control itself changes Checked

        public TriStateTreeView()
        {
            StateImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            for (int s = 0; s < 3; s++) StateImageList.Images.Add(Box(s));
        }

        public TriStateStyles TriStateStyleProperty { get; set; }

        static Bitmap Box(int state)
        {
            var b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.FillRectangle(Brushes.White, 2, 2, 12, 12);
                g.DrawRectangle(Pens.DimGray, 2, 2, 12, 12);
                if (state == Checked)
                    using (var p = new Pen(Color.Black, 2)) g.DrawLines(p, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 5) });
                if (state == Mixed) g.FillRectangle(Brushes.DimGray, 5, 5, 7, 7);
            }
            return b;
        }

        /// <summary>Gives the subtree its state images: a leaf follows Checked, a parent the mix of its children (checked only when all are).</summary>
        int Sync(TreeNode node)
        {
            int state;
            if (node.Nodes.Count == 0) state = node.Checked ? Checked : Unchecked;
            else
            {
                bool any = false, all = true;
                foreach (TreeNode child in node.Nodes)
                {
                    int s = Sync(child);
                    any |= s != Unchecked;
                    all &= s == Checked;
                }
                state = all ? Checked : any ? Mixed : Unchecked;
            }
            bool changed = node.Checked != (state == Checked);
            if (changed) SetQuietly(node, state == Checked);
            if (changed || node.StateImageIndex != state) node.StateImageIndex = state;
            return state;
        }

        void SetQuietly(TreeNode node, bool value)
        {
            bool old = quiet;
            quiet = true;
            node.Checked = value;
            quiet = old;
        }

        static TreeNode Top(TreeNode node)
        {
            while (node.Parent != null) node = node.Parent;
            return node;
        }

        void SetSubtree(TreeNode node, bool value)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked != value) SetQuietly(child, value);
                SetSubtree(child, value);
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (TreeNode node in Nodes) Sync(node);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (e.Node != null) Sync(Top(e.Node));
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (!quiet) base.OnBeforeCheck(e);
        }

        /// <summary>Every Checked change made from outside (mouse, key or code) spreads to the subtree and parents before AfterCheck is raised, once.</summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            if (quiet) return;
            SetSubtree(e.Node, e.Node.Checked);
            Sync(Top(e.Node));
            base.OnAfterCheck(e);
        }

        /// <summary>Clicking the box (or Space on the selected node) checks an unchecked or mixed node and unchecks a checked one.</summary>
        void Toggle(TreeNode node) => node.Checked = node.StateImageIndex != Checked;

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button == MouseButtons.Left && HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage) Toggle(e.Node);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedNode != null) Toggle(SelectedNode);
        }
    }
}
