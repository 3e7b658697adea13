/*
 * A folder tree that loads lazily. Expanding a node throws away its children and lists the folder
 * named by the node's FullPath afresh, sorted by name. Folders that have subfolders get a blank
 * placeholder child, so the control shows an expand button before their contents are read. The
 * mouse, select and collapse handlers are hooked up but do nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace BackUpAnyWhere
{
    public class FolderTreeView : TreeView
    {
        TreeNode currentNode;

        public FolderTreeView()
        {
            this.MouseEnter += new EventHandler(FolderTreeView_MouseEnter);
            AfterSelect += new TreeViewEventHandler(FolderTreeView_AfterSelect);
            AfterCollapse += new TreeViewEventHandler(FolderTreeView_AfterCollapse);
            AfterExpand += new TreeViewEventHandler(FolderTreeView_AfterExpand);
        }

        void FolderTreeView_MouseEnter(object sender, EventArgs e)
        {
        }
        void FolderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

  

        void FolderTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
        }

        void FolderTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Clearing first removes the placeholder and any stale listing, so folders added or
            // removed since the last expand appear.
            currentNode = e.Node;
            RemoveChildNodes(currentNode);
            PopulateTreeView(currentNode.FullPath, currentNode);
        }

        private static void PopulateTreeView(String directoryValue, TreeNode parentNode)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(directoryValue);
                List<String> directoryList = new List<String>();
                foreach (DirectoryInfo d in directory.GetDirectories())
                {
                    directoryList.Add(d.Name);
                }
                directoryList.Sort();
                foreach (String s in directoryList)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Text = s;
                    try
                    {
                        // The path comes from the parent's FullPath, which joins node texts with
                        // the tree's PathSeparator, so node texts from the root down must form a
                        // real path. A child whose subfolders cannot be read throws here and is
                        // left out of the tree.
                        if (HasSubFolders(parentNode.FullPath + "\\" + s))
                        {
                            parentNode.Nodes.Add(childNode);
                            childNode.Nodes.Add("");
                        }
                        else
                            parentNode.Nodes.Add(childNode);
                    }
                    catch (System.UnauthorizedAccessException)
                    {

                    }
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                // Only access denial is caught; other listing errors, such as a missing folder,
                // pass up to the expand handler.
                parentNode.Nodes.Add("- Access denied -");
            }

        }


        public static Boolean HasSubFolders(String directoryValue)
        {
            DirectoryInfo directory = new DirectoryInfo(directoryValue);
            // Throws UnauthorizedAccessException for an unreadable folder, which PopulateTreeView
            // catches.
            if (directory.GetDirectories().Length > 0)
                return true;
            return false;
        }

        private void RemoveChildNodes(TreeNode parentNode)
        {
            parentNode.Nodes.Clear();
        }
    }
}
