using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DeepSound
{
    /// <summary>
    /// A folder tree: the root node holds a folder path, every other node a folder or file name below it.
    /// Files are listed only when their extension is in ExtensionFilter.
    /// </summary>
    public class TreeViewFileManager : TreeView
    {
        List<string> expandedPaths = new List<string>();
        string selectedPath;

        public TreeViewFileManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Extensions without dots separated by '|', for example "wav|cda|flac".
        /// </summary>
        public string ExtensionFilter { get; set; }

        /// <summary>
        /// Fills nodes anew with the sub-folders of path and its files that pass the filter; with testOnly it only
        /// reads the folder, so that a folder that can't be read throws.
        /// </summary>
        public void LoadFolder(string path, TreeNodeCollection nodes, bool testOnly)
        {
            DirectoryInfo folder = new DirectoryInfo(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
            DirectoryInfo[] folders = folder.GetDirectories();
            if (testOnly)
                return;
            string[] extensions = (ExtensionFilter ?? "").ToLower().Split('|');
            nodes.Clear();
            foreach (DirectoryInfo sub in folders.OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
                nodes.Add(sub.Name, sub.Name, 0, 0).Nodes.Add("");
            foreach (FileInfo file in folder.GetFiles().OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase))
            {
                string extension = file.Extension.TrimStart('.').ToLower();
                if (extension.Length > 0 && extensions.Contains(extension))
                    nodes.Add(file.Name, file.Name, extension, extension);
            }
        }

        public string GetFullPath(TreeNode node)
        {
            string path = node.Text;
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                path = parent.Text.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar + path;
            return path;
        }

        IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        TreeNode FindNode(string path)
        {
            return AllNodes(Nodes).FirstOrDefault(node => GetFullPath(node) == path);
        }

        /// <summary>
        /// Remembers the expanded folders and the selected node, for LoadState after the tree is loaded again.
        /// </summary>
        public void SaveState()
        {
            expandedPaths = AllNodes(Nodes).Where(node => node.IsExpanded).Select(GetFullPath).ToList();
            selectedPath = SelectedNode == null ? null : GetFullPath(SelectedNode);
        }

        public void LoadState(bool restoreSelectedNode)
        {
            foreach (string path in expandedPaths)
            {
                TreeNode node = FindNode(path);
                if (node != null)
                    node.Expand();
            }
            if (restoreSelectedNode && selectedPath != null)
                SetSelectedNode(selectedPath);
        }

        /// <summary>
        /// Selects the node of the given file or folder path when the tree shows it.
        /// </summary>
        public void SetSelectedNode(string path)
        {
            TreeNode node = FindNode(path);
            if (node != null)
                SelectedNode = node;
        }
    }
}
