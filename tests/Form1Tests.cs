/*
 * Tests drive Form1 through reflection on its private fields and on protected Control handlers,
 * then compare the shown tree with one fixed outline. Start turns on cross-thread checks and shows
 * the form, and AssertShown pumps messages, checks the outline and returns the source's top rows.
 * The tests compare those row objects by reference to tell a refresh that made new rows from one
 * that kept the old ones. Parallel runs are turned off for the assembly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RefreshCrashTree.Tests
{
    public class Form1Tests
    {
        // Every shown node as Form1 fills the tree: band, band node text or row Desc, colour.
        private const string Shape =
            "BOM BOMs - All Unique BOMs 0\n" +
            " BOM Desc 0 Green\n" +
            "  Material Desc 1 Blue\n" +
            "   MaterialRSPL RSPL Fuchsia\n" +
            "    MaterialRSPL Desc 3 Fuchsia\n" +
            "   ChildMaterial Child Material Blue\n" +
            "    ChildMaterial Desc 2 Blue\n" +
            "     ChildMaterialRSPL Desc 4 Fuchsia\n" +
            " BOM Desc 5 Green\n" +
            "  Material Desc 6 Blue\n" +
            "   MaterialRSPL RSPL Fuchsia\n" +
            "    MaterialRSPL Desc 8 Fuchsia\n" +
            "   ChildMaterial Child Material Blue\n" +
            "    ChildMaterial Desc 7 Blue\n" +
            "     ChildMaterialRSPL Desc 9 Fuchsia\n";

        private static T Field<T>(Form1 form, string name)
        {
            // GetField returns null for a name Form1 does not declare, so a wrong name fails here
            // with a NullReferenceException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Outline(TreeNodeCollection viewNodes)
        {
            string outline = "";
            foreach (TreeNode viewNode in viewNodes)
            {
                UltraTreeNode node = (UltraTreeNode)viewNode.Tag;
                // Each view node carries its UltraTreeNode in Tag, and the outline is built
                // depth-first by recursing into the children after the node's own line.
                outline += new string(' ', viewNode.Level) + node.BandName + " " + (node.Row == null ? node.Text : node.Row["Desc"])
                    + " " + node.Override.NodeAppearance.ForeColor.Name + (viewNode.Nodes.Count > 0 && !viewNode.IsExpanded ? " collapsed" : "")
                    + "\n" + Outline(viewNode.Nodes);
            }
            return outline;
        }

        private static List<UltraDataRow> AssertShown(Form1 form)
        {
            // Handles queued window messages first, so work posted to the UI thread is done before
            // the tree is read.
            Application.DoEvents();
            UltraTree tree = Field<UltraTree>(form, "ultraTree1");
            TreeView view = tree;
            Assert.Equal(Shape, Outline(view.Nodes));
            List<UltraDataRow> rows = Field<UltraDataSource>(form, "TreeDS").Rows.ToList();
            // The top node's children must be exactly the source's rows, as the same objects and
            // in the same order.
            Assert.Equal(rows, view.Nodes[0].Nodes.Cast<TreeNode>().Select(n => ((UltraTreeNode)n.Tag).Row));
            return rows;
        }

        private static Form1 Start()
        {
            // Using a control from another thread than its own then throws, as under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            Form1 form = new Form1();
            // No node is selected before the form is first shown.
            Assert.Empty(Field<UltraTree>(form, "ultraTree1").SelectedNodes);
            form.Show();
            return form;
        }

        [Fact]
        public void StartShowsTheFilledTree()
        {
            using (Form1 form = Start())
            {
                AssertShown(form);
            }
        }

        [Fact]
        public void RefreshFromTheContextMenuReplacesTheRows()
        {
            using (Form1 form = Start())
            {
                List<UltraDataRow> before = AssertShown(form);
                Field<ContextMenuStrip>(form, "contextMenuStrip1").Items.Cast<ToolStripItem>().Single(i => i.Text == "Refresh (F5)").PerformClick();
                // An empty intersection means no row object survived the refresh, although the
                // outline, and so every Desc, is the same as before.
                Assert.Empty(AssertShown(form).Intersect(before));
                Assert.Empty(Field<UltraTree>(form, "ultraTree1").SelectedNodes);
            }
        }

        private static void KeyUp(UltraTree tree, Keys key)
        {
            // Calls the protected OnKeyUp directly, so the tree's KeyUp handling runs without a
            // real key message.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void F5ReleaseInTheTreeReplacesTheRowsAndOtherKeysKeepThem()
        {
            using (Form1 form = Start())
            {
                List<UltraDataRow> before = AssertShown(form);
                UltraTree tree = Field<UltraTree>(form, "ultraTree1");
                // Under the top node the first child is the BOM row Desc 0.
                TreeNode bom = tree.TopNode.Nodes[0];
                tree.SelectedNode = bom;
                // A key other than F5 must keep both the same row objects and the selection.
                KeyUp(tree, Keys.Down);
                Assert.Equal(before, AssertShown(form));
                Assert.Equal(new[] { bom.Tag }, tree.SelectedNodes);
                KeyUp(tree, Keys.F5);
                Assert.Empty(AssertShown(form).Intersect(before));
                Assert.Empty(tree.SelectedNodes);
            }
        }

        private static void Click(TreeNode viewNode, int x)
        {
            // Aims x pixels right of the node's left edge, at its vertical middle, and sends a
            // press and a release with the same arguments.
            object[] args = { new MouseEventArgs(MouseButtons.Left, 1, viewNode.Bounds.X + x, viewNode.Bounds.Y + viewNode.Bounds.Height / 2, 0) };
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewNode.TreeView, args);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewNode.TreeView, args);
        }

        private static IEnumerable<string> Ticked(IEnumerable<UltraDataRow> rows)
        {
            // Lists "Desc Column" for each column whose value equals true, which excludes null and
            // non-bool values. It goes through the rows and then, recursively, the rows of each of
            // their child bands, so ticks come out in depth-first order.
            return rows.SelectMany(r => r.Band.Columns.Where(c => true.Equals(r[c.Key])).Select(c => r["Desc"] + " " + c.Key)
                .Concat(Ticked(r.Band.ChildBands.SelectMany(b => r.GetChildRows(b.Key)))));
        }

        [Fact]
        public void ClickTicksReviewedAndReplaceable()
        {
            using (Form1 form = Start())
            {
                List<UltraDataRow> rows = AssertShown(form);
                TreeNode top = Field<UltraTree>(form, "ultraTree1").TopNode, bom = top.Nodes[0], material = bom.Nodes[0];
                Click(top, 10);
                Click(bom, 10);
                Click(material, 20 + 65 + 10);
                // Going by Shape, material.Nodes[1] is the ChildMaterial band node and its
                // Nodes[0] is the row Desc 2.
                Click(material.Nodes[1].Nodes[0], 23 + 65 + 9);
                // Four clicks at fixed offsets from the nodes' left edges must leave exactly these
                // three ticks, in Ticked's order.
                Assert.Equal(new[] { "Desc 0 Reviewed", "Desc 1 Replaceable", "Desc 2 Replaceable" }, Ticked(rows));
            }
        }
    }
}
