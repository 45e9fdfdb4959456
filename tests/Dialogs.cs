using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Writer.Tests
{
    /// <summary>
    /// What a user does in the program's own dialogs.
    /// </summary>
    static class Dialogs
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Double-clicks choice child of field parent in the Config dialog's tree.
        /// </summary>
        public static void DoubleClick(Form dialog, int parent, int child)
        {
            TreeView tree = Find<TreeView>(dialog, "treeView1");
            TreeNode node = tree.Nodes[parent].Nodes[child];
            tree.SelectedNode = node;
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
        }

        public static void DoubleClickAndOk(Form dialog, int parent, int child)
        {
            DoubleClick(dialog, parent, child);
            Find<Button>(dialog, "btnOK").PerformClick();
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>
        /// Types path as the file name of the (Mono) file dialog and presses Open; any other
        /// window, a message, is closed.
        /// </summary>
        public static void OpenFile(Form dialog, string path)
        {
            if (dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null)
            {
                dialog.Close();
                return;
            }
            foreach (Control c in All(dialog))
            {
                ComboBox box = c as ComboBox;
                if (box != null && c.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown)
                    box.Text = path;
            }
            foreach (Control c in All(dialog))
            {
                if (c is Button && c.Text == "Open") ((Button)c).PerformClick();
            }
        }

        public static void Cancel(Form dialog)
        {
            foreach (Control c in All(dialog))
            {
                if (c is Button && c.Text == "Cancel") ((Button)c).PerformClick();
            }
        }
    }
}
