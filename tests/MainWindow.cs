using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SmartKeyTool.Help;

namespace SmartKeyTool.Tests
{
    /// <summary>
    /// The main window as the start command runs it: the working folder is the stand-in box's, so
    /// the FTD2XX stand-in finds its port there, and the chosen bus is kept in Configure.dat.
    /// The script starts once the window has found the box.
    /// </summary>
    internal static class MainWindow
    {
        public static List<string> Run(StandInBox box, Configure.CommunicationProtocol protocol, Action<MainForm> script, Func<Form, List<string>, bool> answer = null)
        {
            string folder = Environment.CurrentDirectory;
            MainForm window = null;
            Environment.CurrentDirectory = box.Dir;
            try
            {
                new Configure().SaveCommunicationProtocol(protocol);
                bool finished = false;
                return FormRunner.Run(() => window = new MainForm(), form =>
                {
                    FormRunner.WaitUntil(() => Field<bool>(form, "findSmartKey"));
                    script((MainForm)form);
                    finished = true;
                }, (form, messages) => finished, answer);
            }
            finally
            {
                Environment.CurrentDirectory = folder;
                // The port closes as it does when the program ends.
                if (window != null)
                {
                    Field<System.IO.Ports.SerialPort>(window, "serialPort").Close();
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks the tool strip button of the main window that holds the control.
        /// </summary>
        public static void Click(Control inWindow, string toolButton)
        {
            Field<ToolStripButton>(inWindow.FindForm(), toolButton).PerformClick();
        }

        /// <summary>
        /// The node of the main window's device tree whose text ends so.
        /// </summary>
        public static TreeNode Node(Control inWindow, string node)
        {
            TreeView tree = Field<TreeView>(inWindow.FindForm(), "devicesTree");
            TreeNode found = tree.Nodes.Cast<TreeNode>().FirstOrDefault(treeNode => treeNode.Text.EndsWith(node));
            if (found == null)
            {
                throw new InvalidOperationException("no node " + node + " among " + string.Join(", ", tree.Nodes.Cast<TreeNode>().Select(treeNode => treeNode.Text)));
            }
            return found;
        }

        /// <summary>
        /// Selects that node, as a click does.
        /// </summary>
        public static void Select(Control inWindow, string node)
        {
            TreeNode found = Node(inWindow, node);
            found.TreeView.SelectedNode = found;
        }

        /// <summary>
        /// Every text the status line shows from now on.
        /// </summary>
        public static List<string> Statuses(MainForm window)
        {
            List<string> statuses = new List<string>();
            ToolStripStatusLabel label = Field<ToolStripStatusLabel>(window, "HandleStatusLabel");
            label.TextChanged += (sender, e) => statuses.Add(label.Text);
            return statuses;
        }

        /// <summary>
        /// For the DALI and RDM scan dialogs: starts the search once, and says to close the dialog
        /// when the search has ended with its message. Null for any other dialog.
        /// </summary>
        public static bool? AnswerScan(Form dialog, List<string> messages)
        {
            if (!(dialog is DaliAddressDialog) && !(dialog is DmxRdmDeivceAddressScanDialog))
            {
                return null;
            }
            Button search = dialog.Find<Button>("searchButton");
            if (dialog.Tag == null)
            {
                dialog.Tag = search;
                search.PerformClick();
            }
            return messages.Count > 0 && search.Text == "Search";
        }
    }
}
