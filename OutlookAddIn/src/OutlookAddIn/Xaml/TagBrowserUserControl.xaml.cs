/*
 * Builds a WPF tree from the saved tag schema and turns a click on a node into a
 * SelectedTagChanged event that carries that node's FullName. ResetGraph reads the schema file
 * again on each call, so the tree shows what was last saved, not any tree held in memory.
 * ControlPanel calls ResetGraph after each schema change and handles the event to open the tag's
 * search folder.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace OutlookAddIn.Xaml
{
    /// <summary>
    /// The tag tree as an expanded WPF tree; selecting a node reports its FullName.
    /// </summary>
    public partial class TagBrowserUserControl : UserControl
    {
        public delegate void SelectedTagChangedEventHandler(object sender, SelectedTagChangedEventArgs e);

        public event SelectedTagChangedEventHandler SelectedTagChanged;

        public TagBrowserUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drops every item and rebuilds from a new GetNodeSchema read, so the tree matches the
        /// file right after RebuildNodeSchema. With no saved schema, only the bare "TagRoot" item
        /// is shown.
        /// </summary>
        public void ResetGraph()
        {
            treeViewTag.Items.Clear();
            treeViewTag.Items.Add(CreateItem(TagHelper.GetNodeSchema()));
        }

        private TreeViewItem CreateItem(TagNode p_tagNode)
        {
            // Header shows only the short name, while Tag holds the FullName that the event sends
            // on.
            TreeViewItem item = new TreeViewItem { Header = p_tagNode.Name, Tag = p_tagNode.FullName, IsExpanded = true };
            foreach (TagNode child in p_tagNode.ChildrenTagNode)
                item.Items.Add(CreateItem(child));
            return item;
        }

        private void treeViewTag_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Clearing the tree selects nothing.
            TreeViewItem item = e.NewValue as TreeViewItem;
            if (item != null)
                SelectedTagChanged?.Invoke(this, new SelectedTagChangedEventArgs(item.Tag as string));
        }
    }

    public class SelectedTagChangedEventArgs : EventArgs
    {
        private string _FullName;

        public SelectedTagChangedEventArgs(string p_fullName)
        {
            _FullName = p_fullName;
        }

        /// <summary>
        /// The node's FullName: "TagRoot" for the root, "TagRoot/Work/Project" for a tag.
        /// </summary>
        public string Tag()
        {
            return _FullName;
        }
    }
}
