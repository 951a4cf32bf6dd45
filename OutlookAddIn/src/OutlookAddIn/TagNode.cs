/*
 * Models a tree of tags in which each node holds its name, a slash-joined path from the root, its
 * parent and its children. CreateChild links a new node both ways, HasChild and GetChild look up
 * direct children by exact name, and GetAllHierarchicalValue walks the subtree collecting paths.
 */
using System.Collections.Generic;

namespace OutlookAddIn
{
    public class TagNode
    {
        private string _Name;
        public string Name
        {
            get => _Name;
            set => _Name = value;
        }

        private string _FullName;
        public string FullName
        {
            get => _FullName;
            set => _FullName = value;
        }

        private TagNode _ParentTagNode;
        public TagNode ParentTagNode
        {
            get => _ParentTagNode;
            set => _ParentTagNode = value;
        }

        private List<TagNode> _ChildrenTagNode;
        public List<TagNode> ChildrenTagNode
        {
            get => _ChildrenTagNode;
            set => _ChildrenTagNode = value;
        }

        public TagNode()
        {
            _ChildrenTagNode = new List<TagNode>();
        }
        public TagNode(string p_name, TagNode p_parent)
        {
            _Name = p_name;
            _ParentTagNode = p_parent;
            _ChildrenTagNode = new List<TagNode>();
            // The path is fixed here from the parent's path at that moment, so a parent "a" gives
            // child "b" the path "a/b". Later renames do not update it.
            _FullName = p_parent != null ? p_parent._FullName + "/" + p_name : p_name;
        }

        internal bool HasChild(string currentTag)
        {
            foreach (TagNode currentTagNodeChild in ChildrenTagNode)
                if (currentTagNodeChild.Name == currentTag)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the first child with a matching name, or null if there is none.
        /// </summary>
        internal TagNode GetChild(string currentTag)
        {
            foreach (TagNode currentTagNodeChild in ChildrenTagNode)
                if (currentTagNodeChild.Name == currentTag)
                    return currentTagNodeChild;
            return null;
        }

        internal TagNode CreateChild(string currentTag)
        {
            TagNode newTagNode = new TagNode(currentTag, this);
            _ChildrenTagNode.Add(newTagNode);
            return newTagNode;
        }

        internal void DeleteChild(string currentTag)
        {
            // If no child matches, this passes null to Remove, which removes nothing.
            var tagToDelete = GetChild(currentTag);
            ChildrenTagNode.Remove(tagToDelete);
        }

        public List<string> GetAllHierarchicalValue()
        {
            var values = new List<string>();
            // Drops the first eight characters of each path. Substring throws if a path is shorter
            // than eight characters.
            values.Add(this.FullName.Substring(8));
            foreach (var child in this.ChildrenTagNode)
            {
                // Recursion visits nodes in pre-order: each node comes before its children.
                values.AddRange(child.GetAllHierarchicalValue());
            }
            return values;
        }

    }
}
